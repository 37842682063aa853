/// <summary>
/// Pairs a settable word with a read-only score.
/// </summary>
class ScoredWord {
  string word;
  string sortKey;
  int score;

  public string Word { get; set; }
  public int Score { get; }
}
