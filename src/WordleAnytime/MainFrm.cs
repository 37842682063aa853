using System.ComponentModel;
using System.Windows.Forms;

namespace WordleAnytime
{
	public class MainFrm : Form
	{
		/// <summary>
		/// {0} takes the won count and {1} the lost count; keep both placeholders when rewording.
		/// </summary>
		private const string StatsFormat = "Won: {0}    Lost: {1}";

		private bool gameOver;

		private bool suppressEvents;

		private IContainer components;

		private ToolStrip toolStrip1;

		private ToolStripButton toolStripButton1;

		private TextBox textBox1;

		private Button button1;

		private ToolStripButton toolStripButton2;

		private ToolStripButton toolStripButton3;

		private ToolStripDropDownButton toolStripDropDownButton1;

		private ToolStripMenuItem toolStripMenuItem1;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripMenuItem toolStripMenuItem2;

		private ToolStripMenuItem toolStripMenuItem3;

		private ToolStripMenuItem toolStripMenuItem4;

		private StatusStrip statusStrip1;

		private ToolStripStatusLabel toolStripStatusLabel1;

		private ToolStripStatusLabel toolStripStatusLabel2;

		private ToolStripStatusLabel toolStripStatusLabel3;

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
		/// Thirty cells make the letter grid: six guesses of five letters each, 6 × 5 = 30. A
		/// longer word or more guesses needs more labels here.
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
	}
}
