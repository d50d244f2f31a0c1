using System;
using System.Windows.Forms;
using Xunit;

namespace Paplaya.Tests {
	/// <summary>
	/// One test a job, driven through the form as a user drives it.
	/// </summary>
	public class JobTests : PlayerTest {

		[Fact]
		public void StartShowsTheTrialAndHidesTheHelpAfterTwoTicks() {
			Start();
			Assert.Equal("15 days of demo usage left.", Find<Label>("registrationLabel").Text);
			Assert.True(Find<Button>("helpDisplay").Visible);

			Pump(5000, () => !Find<Button>("helpDisplay").Visible);
			Assert.False(Find<Button>("helpDisplay").Visible);
			Assert.False(Find<Label>("registrationLabel").Visible);
		}
	}
}
