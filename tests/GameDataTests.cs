/*
 * Tests creating, saving, reloading and playing a board. NewBoard makes a board with CreateNew in
 * a temporary file, rewrites the file's second line to fix the answer, then loads it. Reload reads
 * the same file again through the board's private save path, so a test can compare a board in
 * memory with its saved copy.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class GameDataTests {
  static readonly string[] ValidGuesses = Words(25332);
  static readonly string[] AnswerWords = Words(25386);

  // Loaded the way Main loads them.
  static string[] Words(int id) {
    // Lines are split on the platform's line ending and blank lines are dropped, so a resource
    // whose lines end another way would stay in one piece.
    return TextLoader.ReadText(EmbeddedStringTable.GetString(id)).Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
  }

  // A new board from CreateNew, with its answer set in the file.
  internal static GameData NewBoard(string answer) {
    string path = Path.GetTempFileName();
    GameData.CreateNew(path, ValidGuesses, AnswerWords);
    // The file is split and joined on the same character, so every line except the answer line is
    // written back unchanged.
    string[] lines = File.ReadAllText(path).Split('\n');
    // The second line holds the answer as an index into AnswerWords. A word not in that list would
    // give -1.
    lines[1] = Array.IndexOf(AnswerWords, answer).ToString();
    File.WriteAllText(path, string.Join("\n", lines));
    return GameData.Load(path, ValidGuesses, AnswerWords);
  }

  static GameData Reload(GameData board) {
    // The save path is a private field, read by reflection so the reload opens the exact file this
    // board writes.
    return GameData.Load((string)typeof(GameData).GetField("savePath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(board), ValidGuesses, AnswerWords);
  }

  [Fact]
  public void BoardIsSavedAndLoadedBack() {
    GameData board = NewBoard("beach");
    board.Guess("beach");
    board.NewGame();
    // The guess just needs to differ from the new answer, so the second game stays open and counts
    // as neither a win nor a loss.
    board.Guess(board.Answer == "crane" ? "slate" : "crane");
    board.HardMode = board.SoundOn = true;
    board.Save();
    GameData loaded = Reload(board);
    Assert.Equal(board.Answer, loaded.Answer);
    Assert.Equal(new[] { true, false, false, true }, new[] { loaded.HardMode, loaded.DarkMode, loaded.ShowHints, loaded.SoundOn });
    // The first game was won in one guess, which is why Counts[0] is 1 and the losses stay at 0.
    Assert.Equal(new[] { 1, 0, 1, 1, 1 }, new[] { loaded.WinCount, loaded.LossCount, loaded.CurrentStreak, loaded.MaxStreak, loaded.Statistics.Counts[0] });
    Assert.Equal(board.Rows.Select(row => row.Word), loaded.Rows.Select(row => row.Word));
    Assert.Equal(1, loaded.CurrentRow);
    string path = Path.GetTempFileName();
    // A file with this header and a second line of "0" is expected to make Load throw
    // InvalidDataException.
    File.WriteAllText(path, GameData.BoardName + " 2\n0");
    Assert.Throws<InvalidDataException>(() => GameData.Load(path, ValidGuesses, AnswerWords));
  }

  [Fact]
  public void DoubledLetterIsPresentOnlyOnce() {
    var row = new GuessRow("geese", "sheep");
    // The expected states match "geese" scored against "sheep". The E at index 2 is Correct and
    // takes one E of the answer, the E at index 1 takes the other E and is Present, so the E at
    // index 4 is Absent. The S is Present.
    Assert.Equal(new[] { TileState.Absent, TileState.Present, TileState.Correct, TileState.Present, TileState.Absent }, row.Tiles.Select(tile => tile.State).ToArray());
  }

  [Fact]
  public void WinningGuessEndsTheGame() {
    GameData board = NewBoard("beach");
    board.Guess("crane");
    GameMessage message = board.Guess("beach");
    Assert.True(board.IsGameOver);
    Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { board.WinCount, board.CurrentStreak, board.MaxStreak, board.Statistics.Counts[1] });
    // CRANE against BEACH gives C present, R absent, A correct, N absent and E present, which is
    // the first row of squares. The second row is all correct.
    Assert.Equal(Program.AppTitle + " 2/6\n\U0001F7E8\u2B1B\U0001F7E9\u2B1B\U0001F7E8\n\U0001F7E9\U0001F7E9\U0001F7E9\U0001F7E9\U0001F7E9", board.ShareText);
    Assert.Equal(board.ShareText, message.Footer);
  }

  [Fact]
  public void NewGameStartsAfreshAndSixWrongGuessesLose() {
    GameData board = NewBoard("beach");
    board.Guess("beach");
    board.NewGame();
    // The saved copy must not be over, and the board in memory must have no rows and no share
    // text.
    Assert.False(Reload(board).IsGameOver || board.Rows.Any() || board.ShareText != null);
    GameMessage message = null;
    // Six wrong words are taken from the answer list so that each one is accepted as a guess.
    foreach (string word in AnswerWords.Where(word => word != board.Answer).Take(6)) {
      message = board.Guess(word);
    }
    Assert.True(board.IsGameOver);
    // The loss resets the current streak to 0, but the maximum streak keeps the earlier 1.
    Assert.Equal(new[] { 1, 0, 1 }, new[] { board.LossCount, board.CurrentStreak, board.MaxStreak });
    Assert.Contains(board.Answer.ToUpper(), message.Detail);
    Assert.StartsWith(Program.AppTitle + " X/6\n", board.ShareText);
  }

  [Fact]
  public void RefusedGuessesChangeNothing() {
    GameData board = NewBoard("beach");
    board.HardMode = true;
    board.Guess("crane");
    Assert.Equal("Not enough letters", board.Guess("crab").Status);
    Assert.Equal("Not in word list", board.Guess("xyzzy").Status);
    // After CRANE, A is correct at letter 3. CLEAN puts E there, so hard mode refuses it.
    Assert.Equal("Letter 3 must be A", board.Guess("clean").Status);
    // STARE keeps A at letter 3 and uses E, but it leaves out C, which CRANE showed is present.
    Assert.Equal("Guess must use C", board.Guess("stare").Status);
    Assert.Equal(1, board.AttemptCount);
  }
}
