using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Microsoft.Win32;
using Xunit;

// One form and one registry at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Paplaya.Tests {
	/// <summary>
	/// Starts MainForm as Program does, with no registry values and no playlist of the user's, and
	/// puts the user's back afterwards.
	/// </summary>
	public abstract class PlayerTest : IDisposable {

		protected static readonly Color Idle = Color.LightGoldenrodYellow, Playing = Color.LightBlue, Failed = Color.Red;

		protected MainForm form;
		protected RegistryKey paplayaKey = Registry.CurrentUser.CreateSubKey("Software").CreateSubKey("Galrenix").CreateSubKey("Paplaya");
		protected string playlistPath = (string) typeof(MainForm).GetField("paplayaPlaylistPath", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		protected string musicDirectory = Path.Combine(Path.GetTempPath(), "paplaya-test-" + Guid.NewGuid().ToString("N"));
		private object savedRegistration, savedPirateday;
		private byte[] savedPlaylist;

		protected PlayerTest() {
			savedRegistration = paplayaKey.GetValue("registration");
			savedPirateday = paplayaKey.GetValue("pirateday");
			paplayaKey.DeleteValue("registration", false);
			paplayaKey.DeleteValue("pirateday", false);
			if (File.Exists(playlistPath))
			{
				savedPlaylist = File.ReadAllBytes(playlistPath);
				File.Delete(playlistPath);
			}
			Directory.CreateDirectory(musicDirectory);
			MainForm.isExpired = false;
		}

		public void Dispose() {
			try
			{
				if (form != null)
				{
					form.Close();
					form.Dispose();
				}
			}
			finally
			{
				Restore("registration", savedRegistration);
				Restore("pirateday", savedPirateday);
				if (savedPlaylist != null)
					File.WriteAllBytes(playlistPath, savedPlaylist);
				else
					File.Delete(playlistPath);
				Directory.Delete(musicDirectory, true);
				MainForm.isExpired = false;
			}
		}

		private void Restore(string name, object value) {
			if (value != null)
				paplayaKey.SetValue(name, value);
			else
				paplayaKey.DeleteValue(name, false);
		}

		/// <summary>
		/// Saves the playlist, then creates and shows the form, which runs Load.
		/// </summary>
		protected void Start(params string[] playlist) {
			if (playlist.Length > 0)
			{
				Directory.CreateDirectory(Path.GetDirectoryName(playlistPath));
				File.WriteAllLines(playlistPath, playlist);
			}
			form = new MainForm();
			form.Show();
			Pump(100);
		}

		/// <summary>
		/// A silent wav file of the given length in the test's own folder.
		/// </summary>
		protected string Song(string name, int seconds = 60) {
			string path = Path.Combine(musicDirectory, name);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			int size = 8000 * seconds;
			using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
			{
				writer.Write(Encoding.ASCII.GetBytes("RIFF"));
				writer.Write(36 + size);
				writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
				// 16-byte format: PCM, mono, 8000 samples a second of one byte each
				writer.Write(16);
				writer.Write(0x10001);
				writer.Write(8000);
				writer.Write(8000);
				writer.Write(0x80001);
				writer.Write(Encoding.ASCII.GetBytes("data"));
				writer.Write(size);
				writer.Write(new byte[size]);
			}
			return path;
		}

		/// <summary>
		/// Runs the message loop until the condition holds or the time is up.
		/// </summary>
		protected static void Pump(int milliseconds, Func<bool> until = null) {
			Stopwatch clock = Stopwatch.StartNew();
			while (clock.ElapsedMilliseconds < milliseconds && (until == null || !until()))
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		/// <summary>
		/// Hands the next form that opens to the answer, from a timer, as a user answers a modal dialog.
		/// </summary>
		protected void Answer(Action<Form> answer) {
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += (sender, e) => {
				foreach (Form open in Application.OpenForms)
				{
					if (open != form && open.Visible)
					{
						timer.Dispose();
						answer(open);
						return;
					}
				}
			};
			timer.Start();
		}

		protected T Find<T>(string name) where T : Control {
			return (T) form.Controls[name];
		}

		protected ListView List {
			get { return Find<ListView>("songListView"); }
		}

		protected object Field(string name) {
			return typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		/// <summary>
		/// The colour of each song in the list: light blue plays, red failed to open.
		/// </summary>
		protected Color[] Colors {
			get { return List.Items.Cast<ListViewItem>().Select(item => item.BackColor).ToArray(); }
		}

		protected string[] Songs {
			get { return List.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray(); }
		}

		/// <summary>
		/// Drags the data onto the list and drops it there, at a point on the screen.
		/// </summary>
		protected void Drop(DataObject data, Point screenPoint) {
			DragEventArgs drag = new DragEventArgs(data, 0, screenPoint.X, screenPoint.Y, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
			Raise(List, "OnDragEnter", drag);
			Raise(List, "OnDragDrop", drag);
		}

		protected void Drop(params string[] paths) {
			Drop(new DataObject(DataFormats.FileDrop, paths), Point.Empty);
		}

		protected void DoubleClick(int index) {
			Rectangle bounds = List.Items[index].Bounds;
			Raise(List, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, bounds.X + 2, bounds.Y + 2, 0));
		}

		/// <summary>
		/// Raises an event on a control as Windows Forms does, through its protected On... method.
		/// </summary>
		protected static void Raise(Control control, string method, EventArgs args) {
			control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
		}

		/// <summary>
		/// Presses a key, with the Windows key held or not, through the hook procedure that the
		/// user32 stand-in was handed.
		/// </summary>
		protected void Hotkey(Keys key, bool windowsKeyHeld = true) {
			Delegate hook = (Delegate) Field("WindowsKeyHookProc");
			Keys[] keys = windowsKeyHeld ? new Keys[] { Keys.LWin, key, key, Keys.LWin } : new Keys[] { key, key };
			int[] messages = windowsKeyHeld ? new int[] { 0x100, 0x100, 0x101, 0x101 } : new int[] { 0x100, 0x101 };
			IntPtr hookStruct = Marshal.AllocHGlobal(20);
			for (int k = 0; k < keys.Length; k++)
			{
				Marshal.WriteInt32(hookStruct, (int) keys[k]);
				hook.DynamicInvoke(0, messages[k], hookStruct);
			}
			Marshal.FreeHGlobal(hookStruct);
			Pump(100);
		}
	}
}
