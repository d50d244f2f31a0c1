using System;
using System.Collections.Generic;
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
	
		[Fact]
		public void BuyNowOpensTheDialogWhichRefusesWrongKeys() {
			Start();
			List<string> refused = new List<string>();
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
	}
}
