/*
 * Builds an on-screen keyboard of labels in three rows, with Enter at the start of the bottom row.
 * Pressing the mouse on a key raises KeyPressed with that key's character, '\r' for Enter.
 * ColorKey finds a letter's key by its upper-case text and recolours it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

class KeyboardPanel : UserControl {
  public event EventHandler<KeyPressEventArgs> KeyPressed;

  Label label1;
  static readonly Color panelColor = Color.Transparent;
  IContainer components;
  Label label2;
  Label label3;
  Label label4;
  Label label5;
  Label label6;
  Label label7;
  Label label8;
  Label label9;
  Label label10;
  Label label11;
  Label label12;
  Label label13;
  Label label14;
  Label label15;
  Label label16;
  Label label17;
  Label label18;
  Label label19;
  Label label20;
  Label label21;
  Label label22;
  Label label23;
  Label label24;
  Label label25;
  Label label26;
  Label label27;

  /// <summary>
  /// Lays out label1 as the Enter key and label2 to label27 as the letters in three QWERTY rows.
  /// </summary>
  public KeyboardPanel() {
    // The '\r' at the start of the third row becomes the wider Enter key.
    string[] rows = { "qwertyuiop", "asdfghjkl", "\rzxcvbnm" };
    for (int row = 0; row < rows.Length; row++) {
      // The middle row is indented by 17 px; rows are 44 px apart, and keys are 32 px wide with a
      // 2 px gap.
      int x = row == 1 ? 17 : 0;
      foreach (char key in rows[row]) {
        var label = new Label {
          Text = key == '\r' ? "Enter" : char.ToUpper(key).ToString(),
          Bounds = new Rectangle(x, row * 44, key == '\r' ? 49 : 32, 40),
          BorderStyle = BorderStyle.FixedSingle,
          TextAlign = ContentAlignment.MiddleCenter,
          BackColor = panelColor
        };
        // Each foreach pass gets a fresh key variable, so every label reports its own character.
        label.MouseDown += (sender, e) => KeyPressed?.Invoke(this, new KeyPressEventArgs(key));
        Controls.Add(label);
        // The field number is the key's position in the letter string plus 2, so 'q' goes to
        // label2 and 'm' to label27. '\r' is not in that string, so -1 + 2 gives label1.
        GetType().GetField("label" + ("qwertyuiopasdfghjklzxcvbnm".IndexOf(key) + 2), BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this, label);
        x += label.Width + 2;
      }
    }
    Size = new Size(340, 128);
  }

  /// <summary>
  /// Colours a letter's key, or returns it to the plain key colour when color is empty.
  /// </summary>
  public void ColorKey(char letter, Color color) {
    // First throws when no key's text matches, for example for a character that is not a letter.
    Control key = Controls.Cast<Control>().First(label => label.Text == char.ToUpper(letter).ToString());
    // An empty colour restores the transparent back colour and the default text colour.
    key.BackColor = color.IsEmpty ? panelColor : color;
    key.ForeColor = color.IsEmpty ? Color.Empty : Color.White;
  }
}
