/// <summary>
/// A tile's scoring state; a letter's best state is the highest.
/// </summary>
enum TileState {
  Empty,
  Absent,
  Present,
  Correct
}
