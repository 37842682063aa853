using System.Collections.Generic;

/// <summary>
/// One guess row; its Tiles list can be replaced only inside this class.
/// </summary>
class GuessRow {
  List<Tile> tiles;

  public List<Tile> Tiles { get; private set; }
  public string Word { get; }
}
