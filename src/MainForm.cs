using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.IO;

using Microsoft.DirectX.AudioVideoPlayback;
using Microsoft.Win32;
using Timer = System.Windows.Forms.Timer;

namespace Paplaya {
	public partial class MainForm : Form {

		[StructLayout(LayoutKind.Sequential)]
		private class KeyboardHookStruct {
			public int vkCode;
			public int scanCode;
			public int flags;
			public int time;
			public int dwExtraInfo;
		}


		private const int WM_KEYDOWN = 0x100;
		private const int WM_KEYUP = 0x101;

		private const int WH_KEYBOARD_LL = 13;

		private delegate int HookProc(int nCode, int wParam, IntPtr lParam);

		[DllImport("user32.dll",CharSet=CharSet.Auto, SetLastError=true, CallingConvention=CallingConvention.StdCall)]
		private static extern int SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, int dwThreadId);

		[DllImport("user32.dll",CharSet=CharSet.Auto, SetLastError=true, CallingConvention=CallingConvention.StdCall)]
		private static extern int UnhookWindowsHookEx(int idHook);

		[DllImport("user32.dll",CharSet=CharSet.Auto, CallingConvention=CallingConvention.StdCall)]
		private static extern int CallNextHookEx(int idHook, int nCode, int wParam, IntPtr lParam);


		private static List<char> charCodexMap = new List<char>(new char[] { 
			'2',  '3',  '6',  '8',  '9',  'W',  'E',  'R',  'T',  'Y',  'P',  'A',  'D', 
			'F',  'G',  'H',  'J',  'K',  'L',  'Z',  'X',  'C',  'N',  'M' 
		});

		private static string paplayaPlaylistDirectory = Path.Combine(Application.UserAppDataPath, "Paplaya");
		private static string paplayaPlaylistPath = Path.Combine(paplayaPlaylistDirectory, "playlist.txt");

		private int windowsKeyHookID = 0;
		/// <summary>
		/// Kept in a field so the delegate stays alive while native code holds the hook. A delegate
		/// held only by a local could be collected and the hook would then call freed memory.
		/// </summary>
		private HookProc WindowsKeyHookProc;
		private delegate void WindowKeyHandlingDelegate();

		public static RegistryKey paplayaKey = null;

		private MethodInvoker nextDelegate;
		private MethodInvoker prevDelegate;
		private MethodInvoker pauseDelegate;
		private MethodInvoker loudDelegate;
		private MethodInvoker softDelegate;

		private bool isPressingWindowsKey = false;
		public static bool isRegistered = false;
		public static bool isExpired = false;

		private int demoDaysLeft = 15;

		private int timerCount = 0;
		private Timer myTimer = new Timer();
		/// <summary>
		/// Volume is in hundredths of a decibel, from -10000 (silent) up to 0 (full). The bounds
		/// checks use ==, so the start value and the 200 step must land exactly on both ends: -400
		/// + 2*200 = 0 and -400 - 48*200 = -10000.
		/// </summary>
		private int volume = -400;
		private bool isPlaying = false;
		/// <summary>
		/// The initial -1 wraps to the last item the first time play is pressed.
		/// </summary>
		private int currentSongIndex = -1;
		private Audio song = null;

		public MainForm() {
			InitializeComponent();
		}

		private void MainForm_Load(object sender, EventArgs e) {

			try {
				Registry.CurrentUser.CreateSubKey("Software").CreateSubKey("Galrenix").CreateSubKey("Paplaya");
				paplayaKey = Registry.CurrentUser.OpenSubKey("Software").OpenSubKey("Galrenix").OpenSubKey("Paplaya", true);
				object registration = paplayaKey.GetValue("registration"), pirateday = paplayaKey.GetValue("pirateday");

				if (registration == null || !CheckRegistration(registration.ToString()))
				{
					// create the pirateday key if it doesn't exist
					if (pirateday == null)
					{
						DateTime day = DateTime.Now.AddDays(15);
						paplayaKey.SetValue("pirateday", day.ToFileTime());
					}
					else
					{
						// The end date is stored with ToFileTime as a long and read back through
						// its string form. Ceiling rounds a partial day up, so 14.2 days left
						// shows as 15. Any exception here is printed and leaves demoDaysLeft at 15
						// while the player stays unregistered.
						demoDaysLeft = (int) Math.Ceiling(DateTime.FromFileTime(long.Parse(pirateday.ToString())).Subtract(DateTime.Now).TotalDays);

						// reset the end date if it lies too far ahead
						if (demoDaysLeft > 16)
						{
							DateTime day = DateTime.Now.AddDays(15);
							paplayaKey.SetValue("pirateday", day.ToFileTime());
						}
					}
				}
				else
				{
					isRegistered = true;
				}

			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}

			if (isRegistered)
			{
				registrationLabel.Text = "Thank you for buying Paplaya!";
				registrationLabel.BackColor = System.Drawing.Color.LightGoldenrodYellow;
				registrationButton.Text = "Visit Galrenix";		
			}
			else if (demoDaysLeft < 1)
			{
				isExpired = true;
				registrationLabel.Text = "The demo period has ended.  Please buy Paplaya.";
			}
			else
			{
				registrationLabel.Text = "" + demoDaysLeft + " days of demo usage left.";
			}
			
			playButton.Select();

			// load the saved playlist
			if (File.Exists(paplayaPlaylistPath))
			{
				String[] paths = File.ReadAllLines(paplayaPlaylistPath);
				foreach (String path in paths)
				{
					songListView.Items.Add(new ListViewItem(path));
				}
			}
			songListView.Width = this.Width - 40;
			songListView.Height = this.Height - 115;
			Console.WriteLine("Width = " + songListView.Width + " Height = " + songListView.Height);

			nextDelegate = new MethodInvoker(SkipToNextSong);
			prevDelegate = new MethodInvoker(SkipToPreviousSong);
			pauseDelegate = new MethodInvoker(PlayOrPauseSong);
			loudDelegate = new MethodInvoker(IncreaseVolume);
			softDelegate = new MethodInvoker(DecreaseVolume);

			// Create an instance of HookProc.
			WindowsKeyHookProc = new HookProc(HandleWindowsKey);

			// A low-level hook is global, so it takes no module handle and no thread id. Failure
			// throws out of Load, so the timer is never started.
			windowsKeyHookID = SetWindowsHookEx(WH_KEYBOARD_LL, WindowsKeyHookProc, (IntPtr) 0, 0);
			//If the SetWindowsHookEx function fails.
			if(windowsKeyHookID == 0){
				int errorCode = Marshal.GetLastWin32Error();
				throw new System.ComponentModel.Win32Exception(errorCode);
			}

			// tick every second to detect the end of a song
			myTimer.Interval = 1000;
			myTimer.Tick += new EventHandler(HandleTimer);
			myTimer.Start();
		}

		private void MainForm_Closing(object sender, FormClosingEventArgs e) {
			myTimer.Stop();
			// Removes the global hook so key presses stop reaching this form once it closes.
			UnhookWindowsHookEx(windowsKeyHookID);
		}

		/// <summary>
		/// Each character's position in charCodexMap is a base-24 digit, least significant first.
		/// Decimal is needed because a 16-character key reaches 24^15, about 5.0e20, beyond the
		/// range of long. The test runs after every character, not only after the last one.
		/// </summary>
		public static bool CheckRegistration(String registration) {
			if (registration == null || registration.Length != 16)
			{
				return false;
			}

			decimal sum = 0;
			for (int k = 0; k < registration.Length; k++)
			{
				if (!charCodexMap.Contains(registration[k]))
				{
					return false;
				}

				if (k == 0)
				{
					sum = charCodexMap.IndexOf(registration[k]);
				}
				else
				{
					decimal scale = charCodexMap.Count;
					for (int j = 1; j < k; j++)
					{
						scale *= charCodexMap.Count;
					}
					sum += scale * charCodexMap.IndexOf(registration[k]);
				}

				Console.WriteLine(sum);

				if (sum != 0 && decimal.Remainder(sum, 1583994) == 0)  return true;
			}

			return false;
		}

		/// <summary>
		/// Runs for every key press on the desktop. Returning 1 swallows the key, and anything not
		/// handled goes on to CallNextHookEx. Work is queued with BeginInvoke so the hook returns
		/// quickly.
		/// </summary>
		private int HandleWindowsKey(int nCode, int wParam, IntPtr lParam) {

			if(nCode >= 0){
				if(wParam == WM_KEYDOWN || wParam == WM_KEYUP) {
					KeyboardHookStruct hookStruct = (KeyboardHookStruct) Marshal.PtrToStructure(lParam, typeof(KeyboardHookStruct));
					Keys key = (Keys) hookStruct.vkCode;

					//Swallow the Windows key, remembering whether it is held down
					if(key == Keys.LWin){ 
						if (wParam == WM_KEYDOWN)
						{
							isPressingWindowsKey = true;
						}
						else
						{
							isPressingWindowsKey = false;
						}
						return 1;
					}

					//Additional abilities if pressing Windows key (like Windows Key + Left Arrow = Skip Backwards)
					if(isPressingWindowsKey && wParam == WM_KEYDOWN){
						if(key == Keys.Right){
							this.BeginInvoke(nextDelegate);
						}else if(key == Keys.Left){
							this.BeginInvoke(prevDelegate);
						}else if(key == Keys.Up){
							this.BeginInvoke(loudDelegate);
						}else if(key == Keys.Down){
							this.BeginInvoke(softDelegate);
						}else if(key == Keys.Space){
							this.BeginInvoke(pauseDelegate);
						}else{
							return CallNextHookEx(windowsKeyHookID, nCode, wParam, lParam);
						}

						return 1;
					}
				}
			}
			return CallNextHookEx(windowsKeyHookID, nCode, wParam, lParam);
		}

		private void HandleTimer(object o, EventArgs e) {
			// timerCount stops at 3, so after start-up this block only does the comparison. At the
			// second tick the start-up help is hidden unless the trial has expired.
			if(timerCount <= 2){ //Only check for help if applicable
				timerCount++;
				if(timerCount == 2){
					//after the start-up delay do not show the help anymore
					helpDisplay.Image = Paplaya.Properties.Resources.help;

					if (!isExpired)
					{
						helpDisplay.Visible = false;
						registrationButton.Visible = false;
						registrationLabel.Visible = false;
					}
				}
			}


			if (song != null) //Play next song if song is over
			{
				// The end of a song is found by polling once a second, so the next song can start
				// up to a second late.
				if (song.CurrentPosition == song.Duration && isPlaying)
				{
					SkipToNextSong();
				} 

			}
			
		
		}

		private void SkipToPreviousSong() {
			if (song == null || isExpired)
				return;
			song.Stop();
			song.Dispose();
			song = null;
			isPlaying = false;
			currentSongIndex--;
			PlayOrPauseSong();
		}

		private void SkipToNextSong() {
			if (song == null || isExpired)
				return;
			song.Stop();
			song.Dispose();
			song = null;
			isPlaying = false;
			if (randomButton.Checked)
			{
				Random rand = new Random();
				// Next always returns a value below Count, so the shuffle pick is always in range.
				currentSongIndex = rand.Next(songListView.Items.Count);
			}
			else
			{
				currentSongIndex++;
			}
			PlayOrPauseSong();
		}

		private void IncreaseVolume() {
			if (volume == 0 || isExpired)
				return;
			volume += 200;
			if (song != null)
				song.Volume = volume;
		}
		private void DecreaseVolume() {
			if (volume == -10000 || isExpired)
				return;
			volume -= 200;
			if (song != null)
				song.Volume = volume;
		}

		private void PlayOrPauseSong() {
			if (isExpired)
				return;
			try {
				if (song == null) {
					isPlaying = false;
					
					//reset colors
					foreach (ListViewItem it in songListView.Items)
					{
						// Red marks a file that failed to open, and that mark survives the reset.
						if (it.BackColor != System.Drawing.Color.Red)
						{
							it.BackColor = System.Drawing.Color.LightGoldenrodYellow;
						}
					}

					for (int count = 0; count < songListView.Items.Count; count++)
					{
						// wrap to beginning
						if (songListView.Items.Count <= currentSongIndex)
						{
							currentSongIndex = 0;

							// if repeat is off, stop
							if (!repeatButton.Checked)
							{
								playButton.Image = Paplaya.Properties.Resources.play;
								return;
							}
						}

						// wrap to end
						if (currentSongIndex < 0) currentSongIndex = songListView.Items.Count - 1;

						try
						{
							song = new Audio(songListView.Items[currentSongIndex].Text, false);
							song.Volume = volume;
							songListView.Items[currentSongIndex].BackColor = System.Drawing.Color.LightBlue;
							break;
						}
						catch (Exception)
						{
							// A failed file is marked red and the loop tries the next song.
							if (song != null)
							{
								song.Dispose();
								song = null;
							}
							songListView.Items[currentSongIndex].BackColor = System.Drawing.Color.Red;
							currentSongIndex++;
						}
					}

					// An empty playlist leaves song null, and play does nothing.
					if (song == null) //Nothing playable
						return;
				}
				if (isPlaying) {
					song.Pause();
					playButton.Image = Paplaya.Properties.Resources.play;
					isPlaying =  false;
				} else {
					song.Play();
					playButton.Image = Paplaya.Properties.Resources.pause;
					isPlaying = true;
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message + "\n" + ex.StackTrace);
			}
		}

		// Button handlers

		private void prevButton_Click(object sender, EventArgs e) {
			SkipToPreviousSong();
		}

		private void nextButton_Click(object sender, EventArgs e) {
			SkipToNextSong();
		}

		private void loudButton_Click(object sender, EventArgs e) {
			IncreaseVolume();
		}

		private void softButton_Click(object sender, EventArgs e) {
			DecreaseVolume();
		}

		private void playButton_Click(object sender, EventArgs e) {
			PlayOrPauseSong();
		}


		private void songListView_DragDrop(object sender, DragEventArgs e) {
			// items moved inside the playlist
			if (e.Effect == DragDropEffects.Move) {

				// nothing to do with zero items
				if (songListView.Items.Count == 0)
					return;

				ListViewItem currSong = null;

				// if there is a song playing, track it
				if (song != null)
					currSong = songListView.Items[currentSongIndex];

				// get the drop location and the item there
				Point clientPoint = songListView.PointToClient(new Point(e.X, e.Y));
				ListViewItem dragToItem = songListView.GetItemAt(clientPoint.X, clientPoint.Y);

				// get the items that are being moved
				ListViewItem[] items = new ListViewItem[songListView.SelectedItems.Count];

				// copy them to array
				songListView.SelectedItems.CopyTo(items, 0);

				// all items that are selected (ctrl-clicked) are moved to index of target item
				for (int k = 0; k < items.Length; k++)
				{
					ListViewItem item = items[k];
					if (dragToItem == null || dragToItem != item)
					{
						songListView.Items.Remove(item);
						if (dragToItem == null)
						{
							songListView.Items.Add(item);
						}
						else
						{
							// The item was already removed, so dragToItem.Index is the target's
							// position after the removal. Items dropped on empty space go to the
							// end.
							songListView.Items.Insert(dragToItem.Index, item);
						}
						item.Selected = false;
					}

				}

				// make sure currentSongIndex reflects the correct item
				if (currSong != null)
				{
					currentSongIndex = songListView.Items.IndexOf(currSong);
				}

			}
			// files dropped
			else
			{
				String[] paths = (String[])e.Data.GetData(DataFormats.FileDrop);

				// treat directories and root paths
				foreach (String path in paths) {
					AddFileOrPath(path);
				}
			}

			// save playlist
			SavePlaylist();
		}

		private void SavePlaylist() {

			// create dir if it doesn't exist
			if (!Directory.Exists(paplayaPlaylistDirectory))
			{
				Directory.CreateDirectory(paplayaPlaylistDirectory);
			}

			// put in list
			List<String> list = new List<String>();
			foreach (ListViewItem item in songListView.Items)
			{
				list.Add(item.Text);
			}

			// write lines
			File.WriteAllLines(paplayaPlaylistPath, list.ToArray());
		}

		// Adds an audio file, or every audio file below a directory
		private void AddFileOrPath(String filename) {

			// handle directory recursively, adding files
			if (Directory.Exists(filename))
			{
				String[] files = Directory.GetFiles(filename);

				foreach (String oneFile in files)
				{
					AddFileOrPath(oneFile);
				}

				String[] dirs = Directory.GetDirectories(filename);

				foreach (String oneDir in dirs)
				{
					AddFileOrPath(oneDir);
				}

				return;
			}

			// See if it's already in the playlist
			foreach (ListViewItem item in songListView.Items)
			{
				// A path that is already listed is skipped, using an exact text match.
				if (item.Text == filename)
				{
					return;
				}
			}

			if (filename.EndsWith(".mp3", StringComparison.CurrentCultureIgnoreCase) ||
			    filename.EndsWith(".wma", StringComparison.CurrentCultureIgnoreCase) ||
			    filename.EndsWith(".wav", StringComparison.CurrentCultureIgnoreCase) ||
				  filename.EndsWith(".au", StringComparison.CurrentCultureIgnoreCase) ||
				  filename.EndsWith(".aif", StringComparison.CurrentCultureIgnoreCase) ||
				  filename.EndsWith(".aiff", StringComparison.CurrentCultureIgnoreCase) ||
				  filename.EndsWith(".snd", StringComparison.CurrentCultureIgnoreCase)
			    )
			{
				// if there are selected indices, add it there.  Else add it to the end
				if (songListView.SelectedIndices.Count > 0)
				{
					// A new file goes in before the first selected item, otherwise at the end. The
					// extension check ignores case. An insert at or before the current song moves
					// currentSongIndex with it.
					int index = songListView.SelectedIndices[0];
					songListView.Items.Insert(index, new ListViewItem(filename));
					if (index <= currentSongIndex)
					{
						currentSongIndex++;
					}
				}
				else
				{
					songListView.Items.Add(new ListViewItem(filename));
				}
			}
		}

		// basically a setup for drag drop of files

		private void songListView_DragEnter(object sender, DragEventArgs e) {
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
				// File drops are copies. Anything else comes from ItemDrag inside the list and is
				// treated as a move, which DragDrop uses to tell the two apart.
				e.Effect = DragDropEffects.Copy;
			}
			else {
				e.Effect = DragDropEffects.Move;
			}
		}

		private void openButton_Click(object sender, EventArgs e) {
			OpenFileDialog fileDialog = new OpenFileDialog( );
			fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
			fileDialog.Multiselect = true;
			fileDialog.Filter = "Audio Files (mp3, wma, wav, au, aif, aiff, snd)|*.mp3;*.wma;*.wav;*.au;*.aif;*.aiff;*.snd";
			if (fileDialog.ShowDialog( ) == DialogResult.OK) {
				foreach (String filename in fileDialog.FileNames) {
					AddFileOrPath(filename);
				}
				SavePlaylist();
			}
		}


		private void MainForm_Resize(object sender, EventArgs e) {
			// The same margins are used in Load. With ClientSize 432x294, the list fills the form
			// below the button row.
			songListView.Width = this.Width - 40;
			songListView.Height = this.Height - 115;
			helpDisplay.Size = songListView.Size;

		}

		private void myToolTip_Draw(object sender, DrawToolTipEventArgs e) {
			e.DrawBackground();
			// These strings must match the tooltip texts set in the designer, or the plain text is
			// drawn instead.
			if (e.ToolTipText == "next")
				e.Graphics.DrawImage(Paplaya.Properties.Resources.tooltip_next, new System.Drawing.PointF(2, 2));
			else if (e.ToolTipText == "prev")
				e.Graphics.DrawImage(Paplaya.Properties.Resources.tooltip_prev, new System.Drawing.PointF(2, 2));
			else if (e.ToolTipText == "play")
				e.Graphics.DrawImage(Paplaya.Properties.Resources.tooltip_play, new System.Drawing.PointF(2, 2));
			else if (e.ToolTipText == "loud")
				e.Graphics.DrawImage(Paplaya.Properties.Resources.tooltip_loud, new System.Drawing.PointF(2, 2));
			else if (e.ToolTipText == "soft")
				e.Graphics.DrawImage(Paplaya.Properties.Resources.tooltip_soft, new System.Drawing.PointF(2, 2));
			else
				e.DrawText();
			e.DrawBorder();
		}

		private void myToolTip_Popup(object sender, PopupEventArgs e) {
			if (e.AssociatedControl == nextButton)
				e.ToolTipSize = Paplaya.Properties.Resources.tooltip_next.Size;
			else if (e.AssociatedControl == prevButton)
				e.ToolTipSize = Paplaya.Properties.Resources.tooltip_prev.Size;
			else if (e.AssociatedControl == playButton)
				e.ToolTipSize = Paplaya.Properties.Resources.tooltip_play.Size;
			else if (e.AssociatedControl == loudButton)
				e.ToolTipSize = Paplaya.Properties.Resources.tooltip_loud.Size;
			else if (e.AssociatedControl == softButton)
				e.ToolTipSize = Paplaya.Properties.Resources.tooltip_soft.Size;
			else
				return;
			// The images are drawn at offset (2, 2) and get a margin around them. For example, a
			// 100x40 image becomes a 136x55 tooltip.
			e.ToolTipSize = new System.Drawing.Size((int)(e.ToolTipSize.Width * 1.36), e.ToolTipSize.Height + 15);
		}

		private void helpButton_Click(object sender, EventArgs e) {
			if (isExpired)
				return;
			if (timerCount >= 2) { //Can toggle help if timer is finished
				// Controls are enabled or disabled from the visibility before the toggle: when
				// help is showing, the controls become usable and help hides. helpDisplay.Visible
				// must therefore change last.
				songListView.Enabled = helpDisplay.Visible; //cannot be selected while the help menu is up
				openButton.Enabled = helpDisplay.Visible; //cannot be selected while the help menu is up
				nextButton.Enabled = helpDisplay.Visible; //cannot be selected while the help menu is up
				prevButton.Enabled = helpDisplay.Visible; //cannot be selected while the help menu is up
				loudButton.Enabled = helpDisplay.Visible; //cannot be selected while the help menu is up
				softButton.Enabled = helpDisplay.Visible; //cannot be selected while the help menu is up
				playButton.Enabled = helpDisplay.Visible; //cannot be selected while the help menu is up
				randomButton.Enabled = helpDisplay.Visible;
				repeatButton.Enabled = helpDisplay.Visible;
				registrationButton.Visible = !helpDisplay.Visible;
				registrationLabel.Visible = !helpDisplay.Visible;
				helpDisplay.Visible = !helpDisplay.Visible;
			}
		}

		private void helpDisplay_Click(object sender, EventArgs e) {
			if (isExpired)
				return;

			// Only registered users can close the start-up help before the second timer tick.
			if (timerCount < 2 && isRegistered) //Registered users can hide the start-up help early
			{
				helpDisplay.Visible = false;
				registrationButton.Visible = false;
				registrationLabel.Visible = false;
			}
			else
				helpButton_Click(sender, e); //Ability to bring up help display if clicked... but timer disables it
		}

		private void songListView_MouseDoubleClick(object sender, MouseEventArgs e) {
			ListViewItem item = songListView.GetItemAt(e.X, e.Y);
			if (item == null) //clicked on nothing
				return;

			if (song != null) //A song was playing... stop it
			{
				// Double-clicking the current song toggles pause instead of restarting it.
				if (currentSongIndex == songListView.Items.IndexOf(item))
				{
					PlayOrPauseSong();
					return;
				}
				else
				{
					song.Stop();
					song.Dispose();
					song = null;
				}
			}
			isPlaying = false;
			currentSongIndex = songListView.Items.IndexOf(item);
			PlayOrPauseSong();
		}

		private void songListView_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Delete)
			{
				if (songListView.SelectedIndices.Count > 0)
				{
					if (song != null)
					{
						// check whether or not the current song is selected
						if (songListView.SelectedIndices.Contains(currentSongIndex))
						{
							song.Stop();
							song.Dispose();
							song = null;
							isPlaying = false;
							playButton.Image = Paplaya.Properties.Resources.play;
						}
					}

					// remove from the end so the remaining indices stay valid
					for (int j = songListView.Items.Count - 1; j >=0; j--)
					{
						if (songListView.SelectedIndices.Contains(j))
						{
							// Removing an item at or before the current one keeps currentSongIndex
							// on the same song. If the current song itself is deleted, the index
							// moves to the item before it. For example, with current 3 and items 1
							// and 3 deleted, the index becomes 1.
							if (j <= currentSongIndex)
							{
								currentSongIndex--;
							}

							songListView.Items.RemoveAt(j);
						}
					}

					SavePlaylist();
				}
			}
		}

		private void songListView_ItemDrag(object sender, ItemDragEventArgs e) {
			songListView.DoDragDrop(e.Item, DragDropEffects.Move);
		}

		private void registrationButton_Click(object sender, EventArgs e) {
			if (isRegistered)
			{
				try {
					Process.Start("http://www.galrenix.com");
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.Message);
				}
			}
			else
			{
				try {
					Process.Start("http://www.galrenix.com/software/paplaya/buy");
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.Message);
				}
				RegistrationDialog regDialog = new RegistrationDialog();
				regDialog.ShowDialog();
				// isRegistered is checked again after the modal dialog closes. The label only
				// changes if the key was accepted while the dialog was open.
				if (isRegistered)
				{
					registrationLabel.Text = "Thank you for buying Paplaya!";
					registrationLabel.BackColor = System.Drawing.Color.LightGoldenrodYellow;
					registrationButton.Text = "Visit Galrenix";
				}
				
			}
		}
	}
}
