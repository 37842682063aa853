using System.Collections.Generic;

/// <summary>
/// Wins counted by the number of guesses they took; Counts[0] holds the wins in one guess.
/// </summary>
class Statistics {
  public Statistics(IEnumerable<int> results) {
    Counts = new int[6];
    foreach (int result in results) {
      if (result > 0) {
        Counts[result - 1]++;
      }
    }
  }

  public int[] Counts { get; }
}
