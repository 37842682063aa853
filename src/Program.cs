/*
 * Program entry: sets up crash reporting, holds a named mutex so only one instance runs, and
 * checks for a required file beside the executable. It then loads both word lists, creates the
 * board file if it is missing, loads the board and runs the main form. Failures inside Main, and
 * unhandled exceptions elsewhere, go to ReportError.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

static partial class Program {
  static GameData gameData;
  static IEnumerable<string> validGuesses;
  static IEnumerable<string> answerWords;
  static Mutex instanceMutex;
  const string AppGuid = "a341967c-90ab-4728-8774-f35d4903471c";
  internal const string AppTitle = "Wordle Anytime!";
  const string ErrorLogFileName = "WordleAnytimeError_TIMESTAMP.txt";

  [STAThread]
  static void Main() {
    Application.EnableVisualStyles();
    Application.SetCompatibleTextRenderingDefault(false);
    // ThreadException catches UI-thread exceptions under Application.Run; UnhandledException
    // catches the rest.
    AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
    Application.ThreadException += OnThreadException;
    // createdNew stays false if the Mutex constructor throws, so the finally block then releases
    // nothing.
    bool createdNew = false;
    try {
      instanceMutex = new Mutex(true, string.Format(EmbeddedStringTable.GetString(25098), EmbeddedStringTable.GetString(25089)), out createdNew);
      // createdNew is false when another process already holds the mutex, so this instance shows a
      // message and exits.
      if (!createdNew) {
        WindowInterop.ShowMessage(string.Format(EmbeddedStringTable.GetString(25210), EmbeddedStringTable.GetString(28769)), EmbeddedStringTable.GetString(28769), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      } else if (!File.Exists(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), EmbeddedStringTable.GetString(25154)))) {
        WindowInterop.ShowMessage(EmbeddedStringTable.GetString(25168), EmbeddedStringTable.GetString(28769), MessageBoxButtons.OK, MessageBoxIcon.Hand);
      } else {
        string boardPath = Path.Combine(Application.StartupPath, EmbeddedStringTable.GetString(31686));
        // Both lists are split on Environment.NewLine, and blank lines are dropped.
        ValidGuesses = TextLoader.ReadText(EmbeddedStringTable.GetString(25332)).Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        AnswerWords = TextLoader.ReadText(EmbeddedStringTable.GetString(25386)).Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        // A first run writes a fresh board, which is then read back through the same Load path as
        // an existing one.
        if (!File.Exists(boardPath)) {
          GameData.CreateNew(boardPath, ValidGuesses, AnswerWords);
        }
        GameData = GameData.Load(boardPath, ValidGuesses, AnswerWords);
        ToolStripManager.RenderMode = ToolStripManagerRenderMode.System;
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new WordleAnytime.MainFrm());
      }
    }
    catch (Exception ex) {
      ReportError(ex);
    }
    finally {
      // Only the process that created and owns the mutex releases it, on Main's thread.
      if (createdNew && instanceMutex != null) {
        instanceMutex.ReleaseMutex();
      }
    }
  }

  static Program() {
    BuildVersion = Application.ProductVersion;
    // BuildTime is the last write time of the assembly file.
    BuildTime = File.GetLastWriteTime(typeof(Program).Assembly.Location);
  }

  static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e) {
    ReportError((Exception)e.ExceptionObject);
  }

  static void OnThreadException(object sender, ThreadExceptionEventArgs e) {
    ReportError(e.Exception);
  }

  /// <summary>
  /// Writes the build, system and exception details to a report file beside the exe, then tells
  /// the player where it is.
  /// </summary>
  static void ReportError(Exception ex) {
    // Replaces the placeholder with the local time to the second, so failures at different seconds
    // get separate files.
    string path = Path.Combine(Application.StartupPath, ErrorLogFileName.Replace("TIMESTAMP", DateTime.Now.ToString("yyyyMMdd-HHmmss")));
    var report = new StringBuilder();
    report.AppendLine(AppTitle);
    report.AppendLine("Version: " + BuildVersion);
    report.AppendLine("Built: " + BuildTime);
    // All of SystemInfo's properties are static, so GetValue takes null; the first read runs its
    // static constructor.
    foreach (var property in typeof(SystemInfo).GetProperties()) {
      report.AppendLine(property.Name + ": " + property.GetValue(null));
    }
    report.AppendLine(ex.ToString());
    File.WriteAllText(path, report.ToString());
    WindowInterop.ShowMessage(AppTitle + " has failed. The error report is in " + path, AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
  }

  internal static DateTime BuildTime { get; }
  internal static string BuildVersion { get; }
  internal static GameData GameData { get; private set; }
  internal static IEnumerable<string> ValidGuesses { get; private set; }
  internal static IEnumerable<string> AnswerWords { get; private set; }
}
