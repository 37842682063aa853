/*
 * Gathers user32 entry points with their callback signatures (hooks, timers, window text and
 * placement, messages and dialogs), static slots for an owner window and an installed hook, and a
 * message-box wrapper. MainFrm calls only ShowMessage, to announce the end of a game.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

internal class WindowInterop
{
	public enum StepIndex
	{
		First,
		Second,
		Third,
		Fourth,
		Fifth,
		Sixth,
		Seventh,
		Eighth,
		Ninth,
		Tenth
	}

	/// <summary>
	/// Sequential layout keeps the fields in declared order whenever the struct crosses to native
	/// code.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct EventRecord
	{	
		public IntPtr Handle;

		public IntPtr WParam;

		public IntPtr LParam;

		public uint Time;

		public IntPtr Extra;
	}

	private static IWin32Window ownerWindow;

	private static HookProcedure hookCallback;

	private static IntPtr hookHandle;

	public const int RetryLimit = 12;

	public delegate IntPtr HookProcedure(int code, IntPtr wParam, IntPtr lParam);

	/// <summary>
	/// Matches the callback parameter of SetTimer below.
	/// </summary>
	public delegate void TimerCallback(IntPtr hWnd, uint msg, UIntPtr eventId, uint time);

	[DllImport("user32.dll", EntryPoint="GetWindowRect")]
	private static extern bool GetWindowRect(IntPtr hWnd, ref Rectangle rect);

	[DllImport("user32.dll", EntryPoint="MoveWindow")]
	private static extern int MoveWindow(IntPtr hWnd, int x, int y, int width, int height, bool repaint);

	[DllImport("user32.dll", EntryPoint="SetTimer")]
	public static extern UIntPtr SetTimer(IntPtr hWnd, UIntPtr eventId, uint elapse, TimerCallback callback);

	[DllImport("user32.dll", EntryPoint="SendMessage")]
	public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

	/// <summary>
	/// Whatever delegate is handed here must stay referenced until UnhookWindowsHookEx, since
	/// native code keeps only a function pointer and the collector may otherwise free it.
	/// </summary>
	[DllImport("user32.dll", EntryPoint="SetWindowsHookEx")]
	public static extern IntPtr SetWindowsHookEx(int hookType, HookProcedure callback, IntPtr module, int threadId);

	[DllImport("user32.dll", EntryPoint="UnhookWindowsHookEx")]
	public static extern int UnhookWindowsHookEx(IntPtr hook);

	[DllImport("user32.dll", EntryPoint="CallNextHookEx")]
	public static extern IntPtr CallNextHookEx(IntPtr hook, int code, IntPtr wParam, IntPtr lParam);

	[DllImport("user32.dll", EntryPoint="GetWindowTextLength")]
	public static extern int GetWindowTextLength(IntPtr hWnd);

	[DllImport("user32.dll", EntryPoint="GetWindowText")]
	public static extern int GetWindowText(IntPtr hWnd, StringBuilder text, int maxCount);

	[DllImport("user32.dll", EntryPoint="EndDialog")]
	public static extern int EndDialog(IntPtr hDlg, IntPtr result);

	/// <summary>
	/// Passes straight through to MessageBox.Show and returns the button the user chose.
	/// </summary>
	public static DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
	{
		return MessageBox.Show(text, caption, buttons, icon);
	}
}
