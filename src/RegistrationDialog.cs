/*
 * Checks the typed key with MainForm.CheckRegistration. A good key is saved, clears the expired
 * flag and closes the dialog, while a bad one reveals the red label.
 */
using System;
using System.Windows.Forms;

namespace Paplaya {
	public partial class RegistrationDialog : Form {

		public RegistrationDialog() {
			InitializeComponent();
		}

		private void okButton_Click(object sender, EventArgs e) {
			if (MainForm.CheckRegistration(keyTextBox.Text))
			{
				// Load reads the key from here at the next start.
				MainForm.paplayaKey.SetValue("registration", keyTextBox.Text);
				MainForm.isRegistered = true;
				MainForm.isExpired = false;
				Close();
			}
			else
			{
				invalidKeyLabel.Visible = true;
			}
		}
	}
}
