/*
 * Drives the window and the program as a user would. One test puts a known board into Program,
 * clicks the on-screen keys by calling their mouse handler, and reads the first grid row. The
 * other starts the program as a separate process and waits for it to write its board file.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class MainFrmTests {
  static object Field(object owner, string name) {
    return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
  }

  [Fact]
  public void WordTypedOnTheKeyboardIsScoredOnTheGrid() {
    // The board has to be set before the form is built, so the form shows this board.
    typeof(Program).GetProperty("GameData", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, GameDataTests.NewBoard("beach"));
    using (var form = new WordleAnytime.MainFrm()) {
      var keyboard = (KeyboardPanel)Field(form, "keyboardPanel");
      foreach (string key in new[] { "C", "R", "A", "N", "E", "Enter" }) {
        Control label = keyboard.Controls.Cast<Control>().First(control => control.Text == key);
        // OnMouseDown is protected, so it is invoked by reflection to act as a left click on the
        // label whose text is the key.
        typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(label, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
      }
      // The test takes the first five grid controls to be the first row.
      Control[] cells = ((Panel)Field(form, "gridPanel")).Controls.Cast<Control>().Take(5).ToArray();
      Assert.Equal("CRANE", string.Concat(cells.Select(cell => cell.Text)));
      // With BEACH as the answer, C and E are present, A is correct, and R and N are absent.
      Assert.Equal(new[] { Color.Goldenrod, Color.Gray, Color.Green, Color.Gray, Color.Goldenrod }, cells.Select(cell => cell.BackColor).ToArray());
    }
  }

  [Fact]
  public void FirstStartCreatesTheBoard() {
    string boardPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, EmbeddedStringTable.GetString(31686));
    // The file is deleted first so that the run counts as a first start.
    File.Delete(boardPath);
    using (Process program = Process.Start("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Program.exe") + "\"")) {
      // The test polls up to 100 times, 100 ms apart, so it waits about 10 seconds at most before
      // killing the process.
      for (int wait = 0; wait < 100 && !File.Exists(boardPath); wait++) {
        Thread.Sleep(100);
      }
      program.Kill();
    }
    Assert.True(File.Exists(boardPath));
  }
}
