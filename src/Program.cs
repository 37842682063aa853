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
    // Hook both handlers before any startup work so that failures from here on are reported.
    AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
    Application.ThreadException += OnThreadException;
    // Stays false unless this process created the mutex, so the finally block releases only a
    // mutex this process owns.
    bool createdNew = false;
    try {
      // Requests initial ownership; createdNew is false when another running copy already holds
      // this name.
      instanceMutex = new Mutex(true, string.Format(EmbeddedStringTable.GetString(25098), EmbeddedStringTable.GetString(25089)), out createdNew);
      // Another copy is running: tell the player and exit without loading anything.
      if (!createdNew) {
        WindowInterop.ShowMessage(string.Format(EmbeddedStringTable.GetString(25210), EmbeddedStringTable.GetString(28769)), EmbeddedStringTable.GetString(28769), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      } else if (!File.Exists(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), EmbeddedStringTable.GetString(25154)))) {
        WindowInterop.ShowMessage(EmbeddedStringTable.GetString(25168), EmbeddedStringTable.GetString(28769), MessageBoxButtons.OK, MessageBoxIcon.Hand);
      } else {
        string boardPath = Path.Combine(Application.StartupPath, EmbeddedStringTable.GetString(31686));
        // First run: create the board file before loading it.
        if (!File.Exists(boardPath)) {
          GameData.CreateNew(boardPath, ValidGuesses, AnswerWords);
        }
        // One word per line; blank lines are dropped.
        ValidGuesses = TextLoader.ReadText(EmbeddedStringTable.GetString(25332)).Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        AnswerWords = TextLoader.ReadText(EmbeddedStringTable.GetString(25386)).Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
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
      // ReleaseMutex throws unless the calling thread owns the mutex; Main acquired it on this
      // thread.
      if (createdNew && instanceMutex != null) {
        instanceMutex.ReleaseMutex();
      }
    }
  }

  internal static DateTime BuildTime { get; }
  internal static string BuildVersion { get; }
  internal static GameData GameData { get; private set; }
  internal static IEnumerable<string> ValidGuesses { get; private set; }
  internal static IEnumerable<string> AnswerWords { get; private set; }
}
