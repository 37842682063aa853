using System;
using System.IO;
using System.Linq;
using Xunit;

public class GameDataTests {
  static readonly string[] ValidGuesses = Words(25332);
  static readonly string[] AnswerWords = Words(25386);

  // Loaded the way Main loads them.
  static string[] Words(int id) {
    return TextLoader.ReadText(EmbeddedStringTable.GetString(id)).Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
  }

  [Fact]
  public void BoardIsSavedAndLoadedBack() {
    string path = Path.GetTempFileName();
    GameData.CreateNew(path, ValidGuesses, AnswerWords);
    GameData board = GameData.Load(path, ValidGuesses, AnswerWords);
    board.HardMode = board.SoundOn = true;
    board.Save();
    GameData loaded = GameData.Load(path, ValidGuesses, AnswerWords);
    Assert.Equal(board.Answer, loaded.Answer);
    Assert.Equal(new[] { true, false, false, true }, new[] { loaded.HardMode, loaded.DarkMode, loaded.ShowHints, loaded.SoundOn });
    File.WriteAllText(path, "x" + File.ReadAllText(path));
    Assert.Throws<InvalidDataException>(() => GameData.Load(path, ValidGuesses, AnswerWords));
  }

  [Fact]
  public void DoubledLetterIsPresentOnlyOnce() {
    var row = new GuessRow("geese", "sheep");
    Assert.Equal(new[] { TileState.Absent, TileState.Present, TileState.Correct, TileState.Present, TileState.Absent }, row.Tiles.Select(tile => tile.State).ToArray());
  }
}
