/*
 * Drives MainForm as a user would, through the helpers of PlayerTest. Each test calls Start, which
 * writes the given playlist file and shows a fresh form, and then clicks buttons, raises list
 * events or feeds keys to the keyboard hook. Results are read back from the list's texts,
 * background colours and private fields, where song holds the open Audio or null. Start must come
 * first, because Find, List and Field all read the form it sets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.DirectX.AudioVideoPlayback;
using Xunit;

namespace Paplaya.Tests {
	/// <summary>
	/// One test for each feature, driven through the form as a user drives it.
	/// </summary>
	public class FeatureTests : PlayerTest {

		[Fact]
		public void StartShowsTheTrialAndHidesTheHelpAfterTwoTicks() {
			Start();
			Assert.Equal("15 days of demo usage left.", Find<Label>("registrationLabel").Text);
			Assert.True(Find<Button>("helpDisplay").Visible);

			// Pump keeps the message loop running for up to five seconds, so the form's timer can
			// tick and hide both the help and the trial label.
			Pump(5000, () => !Find<Button>("helpDisplay").Visible);
			Assert.False(Find<Button>("helpDisplay").Visible);
			Assert.False(Find<Label>("registrationLabel").Visible);
		}

		[Fact]
		public void ThePlaylistIsSavedAndLoadedAtTheNextStart() {
			string one = Song("one.wav"), two = Song("two.wav");
			Start(one);
			Drop(two);
			form.Close();
			form.Dispose();

			// Start with no songs leaves the playlist file as the first form left it, so both
			// songs must come back from what that form saved.
			Start();
			Assert.Equal(new string[] { one, two }, Songs);
		}

		[Fact]
		public void OpenAddsTheChosenSongs() {
			string one = Song("one.wav"), two = Song("two.wav");
			Start();
			// Answer is armed before the click because the file dialog is modal; its timer types
			// both quoted paths into the empty name box and presses Open.
			Answer(dialog => {
				Control[] controls = dialog.Controls.Cast<Control>().ToArray();
				controls.First(control => control is ComboBox && control.Text == "").Text = "\"" + one + "\" \"" + two + "\"";
				((Button) controls.First(control => control.Text == "Open")).PerformClick();
			});
			Find<Button>("openButton").PerformClick();

			Assert.Equal(new string[] { one, two }, Songs);
		}

		[Fact]
		public void DroppedAudioFilesAndFoldersGoBeforeTheSelectionOnce() {
			string listed = Song("listed.wav");
			Start(listed);
			string deep = Song(Path.Combine("folder", "sub", "deep.MP3")), loose = Song("loose.au");
			// The folder holds a nested .MP3 and a text file. Only the audio comes in, before the
			// selected item 0, and listed, dropped again, stays once at the end.
			File.WriteAllText(Path.Combine(musicDirectory, "folder", "notes.txt"), "");
			List.Items[0].Selected = true;
			Drop(Path.Combine(musicDirectory, "folder"), loose, listed);

			Assert.Equal(new string[] { deep, loose, listed }, Songs);
		}

		[Fact]
		public void DraggingASongMovesItAndThePlayingSongStaysTracked() {
			string one = Song("one.wav"), two = Song("two.wav"), three = Song("three.wav");
			Start(one, two, three);
			DoubleClick(0);
			List.Items[0].Selected = true;
			// Dropping one on the third item's bounds gives two, one, three; Next then lights
			// index 2, which shows the playing index followed one from 0 to 1.
			Drop(new DataObject(List.Items[0]), List.PointToScreen(List.Items[2].Bounds.Location + new Size(2, 2)));
			Assert.Equal(new string[] { two, one, three }, Songs);

			Find<Button>("nextButton").PerformClick();
			Assert.Equal(new Color[] { Idle, Idle, Playing }, Colors);
		}

		[Fact]
		public void DeleteRemovesTheSelectedSongsAndStopsThePlayingOne() {
			string[] songs = { Song("0.wav"), Song("1.wav"), Song("2.wav"), Song("3.wav"), Song("4.wav") };
			Start(songs);
			// Song 3 plays and songs 1 and 3 go, so song 2 sits at index 1, which Play then
			// lights; the file on disk already holds the shorter list.
			DoubleClick(3);
			List.Items[1].Selected = true;
			List.Items[3].Selected = true;
			Raise(List, "OnKeyDown", new KeyEventArgs(Keys.Delete));
			Assert.Equal(new string[] { songs[0], songs[2], songs[4] }, Songs);
			Assert.Equal(Songs, File.ReadAllLines(playlistPath));
			Assert.Null(Field("song"));

			// the index moved to the song before the deleted one
			Find<Button>("playButton").PerformClick();
			Assert.Equal(new Color[] { Idle, Playing, Idle }, Colors);
		}

		[Fact]
		public void PlayAndDoubleClickPlayAndPause() {
			Start(Song("one.wav"), Song("two.wav"));
			Button play = Find<Button>("playButton");
			// With nothing chosen, Play lights the last item; a second click pauses, and
			// double-clicking the playing item toggles the same way.
			play.PerformClick();
			Assert.Equal(new Color[] { Idle, Playing }, Colors);
			Assert.True((bool) Field("isPlaying"));
			play.PerformClick();
			Assert.False((bool) Field("isPlaying"));

			DoubleClick(0);
			Assert.Equal(new Color[] { Playing, Idle }, Colors);
			Assert.True((bool) Field("isPlaying"));
			DoubleClick(0);
			Assert.False((bool) Field("isPlaying"));
		}

		[Fact]
		public void NextAndPreviousWrapShuffleAndStopAfterTheLastWithRepeatOff() {
			Start(Song("0.wav"), Song("1.wav"), Song("2.wav"));
			Button next = Find<Button>("nextButton"), prev = Find<Button>("prevButton");
			// Play starts at index 2 of three; Next wraps to 0 and Previous back to 2.
			Find<Button>("playButton").PerformClick();
			next.PerformClick();
			Assert.Equal(new Color[] { Playing, Idle, Idle }, Colors);
			prev.PerformClick();
			Assert.Equal(new Color[] { Idle, Idle, Playing }, Colors);

			Raise(Find<CheckBox>("randomButton"), "OnClick", EventArgs.Empty);
			next.PerformClick();
			Assert.Single(Colors, color => color == Playing);

			// With shuffle on, any one song may play. With shuffle off and repeat switched, Next
			// past index 2 lights nothing and releases the song.
			Raise(Find<CheckBox>("randomButton"), "OnClick", EventArgs.Empty);
			Raise(Find<CheckBox>("repeatButton"), "OnClick", EventArgs.Empty);
			DoubleClick(2);
			next.PerformClick();
			Assert.Equal(new Color[] { Idle, Idle, Idle }, Colors);
			Assert.Null(Field("song"));
		}

		[Fact]
		public void TheNextSongStartsWhenOneEnds() {
			// Play starts the one-second second song, and Pump waits for its end to move playback
			// to index 0.
			Start(Song("one.wav"), Song("two.wav", 1));
			Find<Button>("playButton").PerformClick();

			Pump(5000, () => Colors[0] == Playing);
			Assert.Equal(new Color[] { Playing, Idle }, Colors);
		}

		[Fact]
		public void LouderAndSofterStepBetweenTheBounds() {
			Start(Song("one.wav"));
			Find<Button>("playButton").PerformClick();
			Audio song = (Audio) Field("song");
			Button loud = Find<Button>("loudButton"), soft = Find<Button>("softButton");
			// Steps are 200 from -400: three louder clicks give -200, 0, 0, one softer gives -200,
			// and sixty more clamp at -10000.
			for (int k = 0; k < 3; k++)
				loud.PerformClick();
			Assert.Equal(0, song.Volume);
			soft.PerformClick();
			Assert.Equal(-200, song.Volume);
			for (int k = 0; k < 60; k++)
				soft.PerformClick();
			Assert.Equal(-10000, song.Volume);
		}

		[Fact]
		public void HotkeysWorkWhileTheWindowsKeyIsHeld() {
			Start(Song("one.wav"), Song("two.wav"));
			// Without the Windows key, Space is ignored. With it held, Space plays index 1 like
			// Play, Right and Left step, and Down then Up move -400 to -600 and back.
			Hotkey(Keys.Space, false);
			Assert.Null(Field("song"));

			Hotkey(Keys.Space);
			Assert.Equal(new Color[] { Idle, Playing }, Colors);
			Hotkey(Keys.Right);
			Assert.Equal(new Color[] { Playing, Idle }, Colors);
			Hotkey(Keys.Left);
			Assert.Equal(new Color[] { Idle, Playing }, Colors);
			Hotkey(Keys.Down);
			Assert.Equal(-600, ((Audio) Field("song")).Volume);
			Hotkey(Keys.Up);
			Assert.Equal(-400, ((Audio) Field("song")).Volume);
		}

		[Fact]
		public void TheHelpButtonAndPictureShowAndHideTheHelp() {
			Start();
			Button help = Find<Button>("helpDisplay");
			// Waits for the timer to hide the help first, so that the click is what shows it
			// again.
			Pump(5000, () => !help.Visible);
			Find<Button>("helpButton").PerformClick();
			Assert.True(help.Visible);
			Assert.False(List.Enabled);

			help.PerformClick();
			Assert.False(help.Visible);
			Assert.True(List.Enabled);
		}

		[Fact]
		public void BuyNowOpensTheDialogWhichRefusesWrongKeys() {
			Start();
			List<string> refused = new List<string>();
			// Each wrong key must keep the dialog open with its error label shown; after Cancel,
			// nothing may be stored and the trial text must stay the same.
			Answer(dialog => {
				foreach (string key in new string[] { "", "2222222222222222", "ABC" })
				{
					dialog.Controls["keyTextBox"].Text = key;
					((Button) dialog.Controls["okButton"]).PerformClick();
					if (dialog.Visible && dialog.Controls["invalidKeyLabel"].Visible)
						refused.Add(key);
				}
				((Button) dialog.Controls["cancelButton"]).PerformClick();
			});
			Find<Button>("registrationButton").PerformClick();

			Assert.Equal(new string[] { "", "2222222222222222", "ABC" }, refused);
			Assert.False(MainForm.isRegistered);
			Assert.Null(paplayaKey.GetValue("registration"));
			Assert.Equal("15 days of demo usage left.", Find<Label>("registrationLabel").Text);
		}

		[Fact]
		public void AnEndedDemoAsksToBuyAndEveryControlDoesNothing() {
			// ToFileTime stores an end date one day back, so the demo has ended at Start.
			paplayaKey.SetValue("pirateday", DateTime.Now.AddDays(-1).ToFileTime());
			Start(Song("one.wav"));
			Assert.Equal("The demo period has ended.  Please buy Paplaya.", Find<Label>("registrationLabel").Text);

			foreach (string name in new string[] { "playButton", "nextButton", "prevButton", "loudButton", "softButton", "helpButton" })
				Find<Button>(name).PerformClick();
			DoubleClick(0);
			Hotkey(Keys.Space);
			// After more than two timer ticks, nothing has played, the volume is still -400 and
			// the help has not hidden.
			Pump(5000, () => (int) Field("timerCount") > 2);
			Assert.Null(Field("song"));
			Assert.Equal(-400, (int) Field("volume"));
			Assert.True(Find<Button>("helpDisplay").Visible);
		}

		[Fact]
		public void TooltipsAreSizedForTheirPictures() {
			Start();
			ToolTip tip = (ToolTip) Field("myToolTip");
			Size size = Size.Empty;
			tip.Popup += (sender, e) => size = e.ToolTipSize;
			tip.Show("next", Find<Button>("nextButton"));
			Pump(1000, () => size != Size.Empty);

			// the placeholder picture is 100x40
			Assert.Equal(new Size(136, 55), size);
		}
	}
}
