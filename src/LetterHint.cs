/// <summary>
/// Holds a row, column, hint state and length, each read-only outside.
/// </summary>
class LetterHint {
  int row;
  int column;
  HintState status;
  int length;

  public int Row { get; private set; }
  public int Column { get; private set; }
  public HintState Status { get; private set; }
  public int Length { get; private set; }
}
