/*
 * A Windows Forms window for a word game played on six rows of five letter tiles, with the whole
 * grid, on-screen keyboard, toolbar and status bar built in code. Keys typed on the form or
 * clicked on the keyboard panel both reach Key_Press, which edits the current row in place and on
 * Enter hands the word to Program.GameData.Guess. Game state is held by Program.GameData; after
 * each guess, option change or new game, ShowBoard redraws tile colours, key hints, theme and
 * statistics from it and moves the typing position when the data's current row changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Windows.Forms;

namespace WordleAnytime
{
	public class MainFrm : Form
	{
		private const string StatsFormat = "Won: {0}    Lost: {1}";

		/// <summary>
		/// Copied from GameData.IsGameOver in ShowBoard; while true, Key_Press ignores every key.
		/// </summary>
		private bool gameOver;

		private bool suppressEvents;

		private IContainer components;

		private ToolStrip toolStrip1;

		private ToolStripButton newGameButton;

		private TextBox textBox1;

		private Button button1;

		private ToolStripButton shareButton;

		private ToolStripButton toolStripButton3;

		private ToolStripDropDownButton optionsButton;

		private ToolStripMenuItem hardModeMenuItem;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripMenuItem darkModeMenuItem;

		private ToolStripMenuItem showHintsMenuItem;

		private ToolStripMenuItem soundMenuItem;

		private StatusStrip statusStrip1;

		private ToolStripStatusLabel statsLabel;

		private ToolStripStatusLabel streakLabel;

		private ToolStripStatusLabel statusLabel;

		private ToolStripMenuItem toolStripMenuItem5;

		private ToolStripSeparator toolStripSeparator2;

		private Panel panel1;

		private Label label1;

		private Label label2;

		private Label label3;

		private Label label4;

		private Label label5;

		private Label label6;

		private Label label7;

		private Label label8;

		private ToolStripMenuItem toolStripMenuItem6;

		private ToolStripMenuItem toolStripMenuItem7;

		private ToolStripMenuItem toolStripMenuItem8;

		private ToolStripMenuItem toolStripMenuItem9;

		private ToolStripMenuItem toolStripMenuItem10;

		private ToolStripSeparator toolStripSeparator3;

		private KeyboardPanel keyboardPanel;

		private ToolStripMenuItem toolStripMenuItem11;

		private ToolStripMenuItem toolStripMenuItem12;

		private ToolStripButton toolStripButton4;

		private Panel panel2;

		private LinkLabel linkLabel1;

		private Panel gridPanel;

		/// <summary>
		/// These thirty fields are filled by reflection on their names in InitializeComponent, so
		/// renaming one makes GetField return null and the constructor throw.
		/// </summary>
		private Label cellLabel1;

		private Label cellLabel2;

		private Label cellLabel3;

		private Label cellLabel4;

		private Label cellLabel5;

		private Label cellLabel6;

		private Label cellLabel7;

		private Label cellLabel8;

		private Label cellLabel9;

		private Label cellLabel10;

		private Label cellLabel11;

		private Label cellLabel12;

		private Label cellLabel13;

		private Label cellLabel14;

		private Label cellLabel15;

		private Label cellLabel16;

		private Label cellLabel17;

		private Label cellLabel18;

		private Label cellLabel19;

		private Label cellLabel20;

		private Label cellLabel21;

		private Label cellLabel22;

		private Label cellLabel23;

		private Label cellLabel24;

		private Label cellLabel25;

		private Label cellLabel26;

		private Label cellLabel27;

		private Label cellLabel28;

		private Label cellLabel29;

		private Label cellLabel30;

		/// <summary>
		/// The cell that the next letter goes into.
		/// </summary>
		private CellPosition position;

		/// <summary>
		/// Back colours of the tile states: Empty keeps the grid's colour, then grey, yellow and green.
		/// </summary>
		private static readonly Color[] stateColors = { Color.Empty, Color.Gray, Color.Goldenrod, Color.Green };

		public MainFrm()
		{
			InitializeComponent();
			// Needs the controls built first; draws any rows GameData already holds.
			ShowBoard(null);
		}

		/// <summary>
		/// Cells are added to gridPanel in order, so Controls[i] is cell i at row i / 5 and column
		/// i % 5, which Key_Press and ShowBoard index by; cell 13 sits at x 162, y 108, row 2,
		/// column 3. Setting Checked from GameData does not raise Click, so Option_Click does not
		/// run here. KeyPreview lets the form see physical keys before a focused child does.
		/// </summary>
		private void InitializeComponent()
		{
			newGameButton = new ToolStripButton("New game");
			newGameButton.Click += NewGame_Click;
			shareButton = new ToolStripButton("Share");
			shareButton.Click += Share_Click;
			hardModeMenuItem = new ToolStripMenuItem("Hard mode");
			darkModeMenuItem = new ToolStripMenuItem("Dark mode");
			showHintsMenuItem = new ToolStripMenuItem("Show hints");
			soundMenuItem = new ToolStripMenuItem("Sound");
			optionsButton = new ToolStripDropDownButton("Options");
			optionsButton.DropDownItems.AddRange(new ToolStripItem[] { hardModeMenuItem, darkModeMenuItem, showHintsMenuItem, soundMenuItem });
			foreach (ToolStripMenuItem item in optionsButton.DropDownItems)
			{
				item.CheckOnClick = true;
				item.Click += Option_Click;
			}
			hardModeMenuItem.Checked = Program.GameData.HardMode;
			darkModeMenuItem.Checked = Program.GameData.DarkMode;
			showHintsMenuItem.Checked = Program.GameData.ShowHints;
			soundMenuItem.Checked = Program.GameData.SoundOn;
			toolStrip1 = new ToolStrip();
			toolStrip1.Items.AddRange(new ToolStripItem[] { newGameButton, shareButton, optionsButton });
			statsLabel = new ToolStripStatusLabel();
			streakLabel = new ToolStripStatusLabel();
			statusLabel = new ToolStripStatusLabel();
			statusStrip1 = new StatusStrip();
			statusStrip1.Items.AddRange(new ToolStripItem[] { statsLabel, streakLabel, statusLabel });
			gridPanel = new Panel { Bounds = new Rectangle(205, 35, 270, 324) };
			for (int cell = 0; cell < 30; cell++)
			{
				Label label = new Label { Bounds = new Rectangle(cell % 5 * 54, cell / 5 * 54, 50, 50), BorderStyle = BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 20, FontStyle.Bold) };
				gridPanel.Controls.Add(label);
				GetType().GetField("cellLabel" + (cell + 1), BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this, label);
			}
			keyboardPanel = new KeyboardPanel { Location = new Point(170, 370) };
			keyboardPanel.KeyPressed += Key_Press;
			KeyPress += Key_Press;
			KeyPreview = true;
			Text = Program.AppTitle;
			ClientSize = new Size(680, 530);
			Controls.AddRange(new Control[] { gridPanel, keyboardPanel, toolStrip1, statusStrip1 });
		}

		/// <summary>
		/// Letters fill the current row, Backspace clears its last letter and Enter submits it.
		/// </summary>
		private void Key_Press(object sender, KeyPressEventArgs e)
		{
			// Lowercasing lets upper- and lower-case keys pass the same range test below.
			char key = char.ToLower(e.KeyChar);
			if (gameOver)
			{
				return;
			}
			// At column 0 Backspace does nothing, so it never reaches back into a submitted row.
			if (key == '\b' && position.Column > 0)
			{
				position.Column--;
				// Row 2, column 3 clears cell 2 * 5 + 3 = 13.
				gridPanel.Controls[position.Row * 5 + position.Column].Text = "";
			}
			else if (key >= 'a' && key <= 'z' && position.Column < 5)
			{
				// Once five letters are in, further letters are ignored until Backspace or Enter.
				gridPanel.Controls[position.Row * 5 + position.Column].Text = char.ToUpper(key).ToString();
				position.Column++;
			}
			else if (key == '\r')
			{
				// Reads only the filled cells, so a short row yields a short word; row 1 holding
				// three letters reads cells 5, 6 and 7. Labels hold capitals, hence the ToLower.
				string word = string.Concat(Enumerable.Range(position.Row * 5, position.Column).Select(cell => gridPanel.Controls[cell].Text)).ToLower();
				GameMessage message = Program.GameData.Guess(word);
				// Updates gameOver before the sound and message-box checks below read it.
				ShowBoard(message.Status);
				// Plays the asterisk when the game ends and a beep when Guess returned a status
				// text; other guesses are silent.
				if (Program.GameData.SoundOn && (gameOver || message.Status != null))
				{
					(gameOver ? SystemSounds.Asterisk : SystemSounds.Beep).Play();
				}
				if (gameOver)
				{
					// Shown after the redraw, so the final colours are visible behind the box.
					WindowInterop.ShowMessage(message.Detail + Environment.NewLine + Environment.NewLine + message.Footer, message.Headline, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		/// <summary>
		/// CheckOnClick has already toggled the clicked item, so reading all four items captures
		/// the new settings before saving and redrawing.
		/// </summary>
		private void Option_Click(object sender, EventArgs e)
		{
			Program.GameData.HardMode = hardModeMenuItem.Checked;
			Program.GameData.DarkMode = darkModeMenuItem.Checked;
			Program.GameData.ShowHints = showHintsMenuItem.Checked;
			Program.GameData.SoundOn = soundMenuItem.Checked;
			Program.GameData.Save();
			ShowBoard(null);
		}

		private void NewGame_Click(object sender, EventArgs e)
		{
			Program.GameData.NewGame();
			// ShowBoard writes letters only for rows present in GameData.Rows, so old letters must
			// be cleared here.
			foreach (Control cell in gridPanel.Controls)
			{
				cell.Text = "";
			}
			ShowBoard(null);
		}

		private void Share_Click(object sender, EventArgs e)
		{
			Clipboard.SetText(Program.GameData.ShareText);
		}

		/// <summary>
		/// Shows the board from GameData: the guessed rows in their colours, the hints, the options'
		/// colours and the status bar.
		/// </summary>
		private void ShowBoard(string status)
		{
			GameData data = Program.GameData;
			gameOver = data.IsGameOver;
			// Both buttons stay disabled until the game ends.
			newGameButton.Enabled = shareButton.Enabled = gameOver;
			// Keeping the column when the row is unchanged leaves a rejected guess in place for
			// editing; a new row starts at column 0.
			if (position.Row != data.CurrentRow)
			{
				position.Row = data.CurrentRow;
				position.Column = 0;
			}
			BackColor = data.DarkMode ? Color.FromArgb(32, 32, 32) : SystemColors.Control;
			ForeColor = data.DarkMode ? Color.WhiteSmoke : SystemColors.ControlText;
			for (int cell = 0; cell < 30; cell++)
			{
				// Null for rows not yet guessed.
				GuessRow row = data.Rows.ElementAtOrDefault(cell / 5);
				// A default Tile has state 0, which maps to Color.Empty, leaving untyped and
				// unguessed cells in the grid's colour.
				Tile tile = row == null ? new Tile() : row.Tiles[cell % 5];
				if (row != null)
				{
					// Rows not yet guessed keep whatever letters were typed into them.
					gridPanel.Controls[cell].Text = char.ToUpper(tile.Letter).ToString();
				}
				gridPanel.Controls[cell].BackColor = stateColors[(int)tile.State];
				gridPanel.Controls[cell].ForeColor = row == null ? Color.Empty : Color.White;
			}
			for (char letter = 'a'; letter <= 'z'; letter++)
			{
				// Max compares the enum's underlying values, so a letter grey in one row and green
				// in another shows green; DefaultIfEmpty gives unused letters state 0 and so no
				// colour.
				TileState best = data.Rows.SelectMany(row => row.Tiles).Where(tile => tile.Letter == letter).Select(tile => tile.State).DefaultIfEmpty().Max();
				// With hints off every key is reset to the default colour.
				keyboardPanel.ColorKey(letter, data.ShowHints ? stateColors[(int)best] : Color.Empty);
			}
			statsLabel.Text = string.Format(StatsFormat, data.WinCount, data.LossCount);
			streakLabel.Text = "Streak: " + data.CurrentStreak + "  Best: " + data.MaxStreak + "  Wins by guesses: " + string.Join(" ", data.Statistics.Counts);
			// Every caller except Key_Press passes null, which clears the label.
			statusLabel.Text = status;
		}
	}
}
