/// <summary>
/// One scored letter: its character and its settable tile state.
/// </summary>
class Tile {
  char letter;
  TileState state;

  public char Letter { get; set; }
  public TileState State { get; set; }
}
