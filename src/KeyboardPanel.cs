using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// On-screen keyboard made of labels; KeyPressed reports presses using KeyPressEventArgs, the
/// argument type physical keystrokes use.
/// </summary>
class KeyboardPanel : UserControl {
  public event EventHandler<KeyPressEventArgs> KeyPressed;

  Label label1;
  static readonly Color panelColor;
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
}
