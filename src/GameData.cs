using System.Collections.Generic;

/// <summary>
/// Holds one board's state, options and statistics.
/// </summary>
class GameData {
  IEnumerable<GuessRow> rows;

  public const string BoardName = "WABoard";
  const int FormatVersion = 1;
  int attemptCount;
  int currentRow;
  bool isGameOver;
  string answer;
  bool hardMode;
  bool darkMode;
  bool showHints;
  bool soundOn;
  int currentStreak;
  int maxStreak;
  Statistics statistics;
  List<int> results;
  IEnumerable<string> validGuesses;
  IEnumerable<string> answerWords;
  string shareText;
  int answerIndex;
  string savePath;
  string savedText;

  /// <summary>
  /// Rows, attempt count, current row, the game-over flag and share text can be set only within
  /// GameData.
  /// </summary>
  public IEnumerable<GuessRow> Rows { get; private set; }
  public string Answer { get; }
  public int WinCount { get; }
  public int LossCount { get; }
  public int CurrentStreak { get; }
  public int MaxStreak { get; }
  public int AttemptCount { get; private set; }
  public int CurrentRow { get; private set; }
  /// <summary>
  /// The options and Statistics are publicly settable.
  /// </summary>
  public bool HardMode { get; set; }
  public bool DarkMode { get; set; }
  public bool ShowHints { get; set; }
  public bool SoundOn { get; set; }
  public bool IsGameOver { get; private set; }
  public Statistics Statistics { get; set; }
  public string ShareText { get; private set; }
}
