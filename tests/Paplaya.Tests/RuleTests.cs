using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Paplaya.Tests {
	/// <summary>
	/// The rules that the jobs rest on.
	/// </summary>
	public class RuleTests : PlayerTest {

		private static readonly Color Idle = Color.LightGoldenrodYellow, Playing = Color.LightBlue, Failed = Color.Red;

		[Fact]
		public void PlaySkipsAFileThatCannotBeOpened() {
			string bad = Path.Combine(musicDirectory, "bad.mp3");
			File.WriteAllText(bad, "not audio");
			Start(Song("one.wav"), bad, Song("two.wav"));
			DoubleClick(0);
			Find<Button>("nextButton").PerformClick();

			Assert.Equal(new Color[] { Idle, Failed, Playing }, Colors);
		}

		[Fact]
		public void PlayWithOnlyBadFilesLoadsNoSong() {
			string bad = Path.Combine(musicDirectory, "bad.mp3"), missing = Path.Combine(musicDirectory, "missing.wav");
			File.WriteAllText(bad, "not audio");
			Start(bad, missing);
			Find<Button>("playButton").PerformClick();

			Assert.Equal(new Color[] { Failed, Failed }, Colors);
			Assert.Null(Field("song"));
		}
	}
}
