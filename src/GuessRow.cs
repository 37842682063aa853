using System.Collections.Generic;

/// <summary>
/// One guess row; its Tiles list can be replaced only inside this class.
/// </summary>
class GuessRow {
  List<Tile> tiles;

  public List<Tile> Tiles { get; private set; }
  public string Word { get; }

  /// <summary>
  /// Scores the guess: a letter in its place is Correct, another is Present while the answer still
  /// has an unmatched copy of it, the rest Absent.
  /// </summary>
  public GuessRow(string guess, string answer) {
    Word = guess;
    Tiles = new List<Tile>();
    var unmatched = new List<char>();
    for (int i = 0; i < guess.Length; i++) {
      bool correct = guess[i] == answer[i];
      Tiles.Add(new Tile { Letter = guess[i], State = correct ? TileState.Correct : TileState.Absent });
      if (!correct) {
        unmatched.Add(answer[i]);
      }
    }
    foreach (Tile tile in Tiles) {
      if (tile.State == TileState.Absent && unmatched.Remove(tile.Letter)) {
        tile.State = TileState.Present;
      }
    }
  }
}
