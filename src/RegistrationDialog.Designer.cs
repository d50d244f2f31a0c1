using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace Paplaya {
	public partial class RegistrationDialog {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.keyLabel = new System.Windows.Forms.Label();
			this.keyTextBox = new System.Windows.Forms.TextBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.invalidKeyLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// keyLabel
			// 
			this.keyLabel.AutoSize = true;
			this.keyLabel.Location = new System.Drawing.Point(12, 15);
			this.keyLabel.Name = "keyLabel";
			this.keyLabel.Size = new System.Drawing.Size(181, 13);
			this.keyLabel.TabIndex = 0;
			this.keyLabel.Text = "Please enter your registration key:";
			// 
			// keyTextBox
			// 
			this.keyTextBox.Location = new System.Drawing.Point(15, 35);
			this.keyTextBox.Name = "keyTextBox";
			this.keyTextBox.Size = new System.Drawing.Size(257, 20);
			this.keyTextBox.TabIndex = 1;
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(116, 86);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 2;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(197, 86);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// invalidKeyLabel
			// 
			this.invalidKeyLabel.AutoSize = true;
			this.invalidKeyLabel.ForeColor = System.Drawing.Color.Red;
			this.invalidKeyLabel.Location = new System.Drawing.Point(12, 63);
			this.invalidKeyLabel.Name = "invalidKeyLabel";
			this.invalidKeyLabel.Size = new System.Drawing.Size(172, 13);
			this.invalidKeyLabel.TabIndex = 4;
			this.invalidKeyLabel.Text = "The registration key is not valid.";
			this.invalidKeyLabel.Visible = false;
			// 
			// RegistrationDialog
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(284, 121);
			this.Controls.Add(this.invalidKeyLabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.keyTextBox);
			this.Controls.Add(this.keyLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RegistrationDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Register Paplaya";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Label keyLabel;
		private TextBox keyTextBox;
		private Button okButton;
		private Button cancelButton;
		private Label invalidKeyLabel;
	}
}
