/*
 * Checks rules that the features rest on: a file that cannot be opened is painted red and skipped,
 * an end date stored too far ahead is pulled back at Start, and CheckRegistration refuses
 * malformed keys.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Paplaya.Tests {
	/// <summary>
	/// The rules that the features rest on.
	/// </summary>
	public class RuleTests : PlayerTest {

		[Fact]
		public void PlaySkipsAFileThatCannotBeOpened() {
			string bad = Path.Combine(musicDirectory, "bad.mp3");
			File.WriteAllText(bad, "not audio");
			// Next from song one tries bad.mp3, which fails and turns red, then moves on to two.
			Start(Song("one.wav"), bad, Song("two.wav"));
			DoubleClick(0);
			Find<Button>("nextButton").PerformClick();

			Assert.Equal(new Color[] { Idle, Failed, Playing }, Colors);
		}

		[Fact]
		public void PlayWithOnlyBadFilesLoadsNoSong() {
			// A missing file fails the same way as one that is not audio, so Play ends with both
			// red and no song.
			string bad = Path.Combine(musicDirectory, "bad.mp3"), missing = Path.Combine(musicDirectory, "missing.wav");
			File.WriteAllText(bad, "not audio");
			Start(bad, missing);
			Find<Button>("playButton").PerformClick();

			Assert.Equal(new Color[] { Failed, Failed }, Colors);
			Assert.Null(Field("song"));
		}
	
		[Fact]
		public void AnEndDateTooFarAheadIsReset() {
			// A date thirty days ahead is rewritten at Start to about fifteen days from now.
			paplayaKey.SetValue("pirateday", DateTime.Now.AddDays(30).ToFileTime());
			Start();

			DateTime end = DateTime.FromFileTime(long.Parse(paplayaKey.GetValue("pirateday").ToString()));
			Assert.InRange(end, DateTime.Now.AddDays(14.9), DateTime.Now.AddDays(15));
		}

		[Fact]
		public void CheckRegistrationRefusesKeysOfTheWrongLengthOrOutsideItsMap() {
			Assert.False(MainForm.CheckRegistration(null));
			// Keys of 15 and 17 characters come first, then a 16-character one beginning with B.
			Assert.False(MainForm.CheckRegistration("236789WERTYPADF"));
			Assert.False(MainForm.CheckRegistration("236789WERTYPADFGH"));
			Assert.False(MainForm.CheckRegistration("B36789WERTYPADFG"));
		}
	}
}
