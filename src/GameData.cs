/*
 * Holds one game board and keeps it in a newline-separated text file: a header, the answer index,
 * four option flags, two streaks, the past results, then one guessed word per line. Load parses
 * that layout and replays each saved word through AddRow, which scores it against the answer and
 * recomputes the counters, end state and share text. Guess checks a word, adds a row, records the
 * result when the game ends, then calls Save. Save writes only when the text has changed.
 * CreateNew and NewGame both end in Save, so the file exists before Load is called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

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

  public IEnumerable<GuessRow> Rows { get; private set; }
  /// <summary>
  /// Looks the word up by position on each read, so answerIndex must be set before any row is
  /// scored.
  /// </summary>
  public string Answer { get { return answerWords.ElementAt(answerIndex); } }
  /// <summary>
  /// Each result is the number of guesses that won (1 to 6) or 0 for a loss, so "3 0 5" counts two
  /// wins.
  /// </summary>
  public int WinCount { get { return results.Count(result => result > 0); } }
  public int LossCount { get { return results.Count(result => result == 0); } }
  public int CurrentStreak { get { return currentStreak; } }
  public int MaxStreak { get { return maxStreak; } }
  public int AttemptCount { get; private set; }
  public int CurrentRow { get; private set; }
  public bool HardMode { get; set; }
  public bool DarkMode { get; set; }
  public bool ShowHints { get; set; }
  public bool SoundOn { get; set; }
  public bool IsGameOver { get; private set; }
  public Statistics Statistics { get; set; }
  public string ShareText { get; private set; }

  static readonly Random random = new Random();

  /// <summary>
  /// The constructor is private, so a board is made only through CreateNew or Load.
  /// </summary>
  GameData(string path, IEnumerable<string> validGuesses, IEnumerable<string> answerWords) {
    savePath = path;
    this.validGuesses = validGuesses;
    this.answerWords = answerWords;
    results = new List<int>();
    Rows = new List<GuessRow>();
  }

  /// <summary>
  /// Writes a new board: a random answer, no guesses, options off, no statistics.
  /// </summary>
  public static void CreateNew(string path, IEnumerable<string> validGuesses, IEnumerable<string> answerWords) {
    new GameData(path, validGuesses, answerWords).NewGame();
  }

  /// <summary>
  /// Reads a board written by Save; a file of another name or version is refused.
  /// </summary>
  public static GameData Load(string path, IEnumerable<string> validGuesses, IEnumerable<string> answerWords) {
    string text = File.ReadAllText(path);
    string[] lines = text.Split('\n');
    // Load splits on '\n' alone, which matches the separator Save joins with.
    if (lines[0] != BoardName + " " + FormatVersion) {
      throw new InvalidDataException("Not a board file: " + path);
    }
    // answerIndex is set here, before the AddRow loop below, because each replayed row is scored
    // against Answer.
    var data = new GameData(path, validGuesses, answerWords) {
      savedText = text,
      answerIndex = int.Parse(lines[1]),
      HardMode = bool.Parse(lines[2]),
      DarkMode = bool.Parse(lines[3]),
      ShowHints = bool.Parse(lines[4]),
      SoundOn = bool.Parse(lines[5]),
      currentStreak = int.Parse(lines[6]),
      maxStreak = int.Parse(lines[7])
    };
    // Empty entries are dropped, so an empty results line gives no results, and "4 0 6" gives 4, 0
    // and 6.
    data.results.AddRange(lines[8].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse));
    data.Statistics = new Statistics(data.results);
    // Every line after the first nine is a guess; replaying them sets AttemptCount, IsGameOver and
    // ShareText again.
    foreach (string word in lines.Skip(9)) {
      data.AddRow(word);
    }
    return data;
  }

  /// <summary>
  /// Writes the board to its file, unless it is unchanged since last read or written.
  /// </summary>
  public void Save() {
    // The order of these nine entries matches the indices Load reads; booleans are written as True
    // or False, which bool.Parse accepts.
    var lines = new List<object> { BoardName + " " + FormatVersion, answerIndex, HardMode, DarkMode, ShowHints, SoundOn, currentStreak, maxStreak, string.Join(" ", results) };
    lines.AddRange(Rows.Select(row => row.Word));
    string text = string.Join("\n", lines);
    // savedText is null on a new instance, so the first Save always writes.
    if (text != savedText) {
      File.WriteAllText(savePath, text);
      savedText = text;
    }
  }

  /// <summary>
  /// Plays a guess and saves the board; a refused guess changes nothing and returns only a Status.
  /// </summary>
  public GameMessage Guess(string word) {
    // Only short words are refused here; any word found in either list passes the next check.
    if (word.Length < 5) {
      return new GameMessage(null, null, "Not enough letters", null);
    }
    if (!validGuesses.Contains(word) && !answerWords.Contains(word)) {
      return new GameMessage(null, null, "Not in word list", null);
    }
    // In hard mode every earlier row limits the guess. A Correct tile fixes its letter in the same
    // column, and a Present tile's letter must appear somewhere in the word. For example, a
    // Correct 'a' in column 2 refuses any guess without 'a' as its third letter.
    foreach (GuessRow row in HardMode ? Rows : new GuessRow[0]) {
      for (int column = 0; column < 5; column++) {
        Tile tile = row.Tiles[column];
        if (tile.State == TileState.Correct && word[column] != tile.Letter) {
          return new GameMessage(null, null, "Letter " + (column + 1) + " must be " + char.ToUpper(tile.Letter), null);
        }
        if (tile.State == TileState.Present && !word.Contains(tile.Letter)) {
          return new GameMessage(null, null, "Guess must use " + char.ToUpper(tile.Letter), null);
        }
      }
    }
    // A refused guess returns before this point, so it never reaches the board or Save.
    AddRow(word);
    var message = new GameMessage(null, null, null, null);
    if (IsGameOver) {
      // The game also ends on the sixth miss, so a win is checked by comparing against the answer.
      bool won = word == Answer;
      // A win on the fourth guess appends 4; a loss appends 0.
      results.Add(won ? AttemptCount : 0);
      // A loss sets the streak back to 0, while maxStreak keeps the highest value reached.
      currentStreak = won ? currentStreak + 1 : 0;
      maxStreak = Math.Max(maxStreak, currentStreak);
      Statistics = new Statistics(results);
      message = won
        ? new GameMessage("You won!", "Solved in " + AttemptCount + " guesses.", "You won!", ShareText)
        : new GameMessage("Game over", "The word was " + Answer.ToUpper() + ".", "Game over", ShareText);
    }
    Save();
    return message;
  }

  /// <summary>
  /// Starts the next game with a new random answer.
  /// </summary>
  public void NewGame() {
    // Next returns an index from 0 to count minus 1.
    answerIndex = random.Next(answerWords.Count());
    Rows = new List<GuessRow>();
    AttemptCount = CurrentRow = 0;
    IsGameOver = false;
    ShareText = null;
    Save();
  }

  void AddRow(string word) {
    // Builds a new list with the old rows plus the newly scored row, and assigns it to Rows
    // instead of changing the old list.
    Rows = new List<GuessRow>(Rows) { new GuessRow(word, Answer) };
    AttemptCount = Rows.Count();
    CurrentRow = AttemptCount;
    // The game ends on an exact match or on the sixth row, whichever comes first.
    IsGameOver = word == Answer || AttemptCount == 6;
    if (IsGameOver) {
      // The first line is the title, then the guess count or X, then "/6". Each row adds a line
      // made by indexing a four-entry table with each tile's state value, so a state whose value
      // is 0 adds nothing.
      ShareText = Program.AppTitle + " " + (word == Answer ? AttemptCount.ToString() : "X") + "/6\n"
        + string.Join("\n", Rows.Select(row => string.Concat(row.Tiles.Select(tile => new[] { "", "\u2B1B", "\U0001F7E8", "\U0001F7E9" }[(int)tile.State]))));
    }
  }
}
