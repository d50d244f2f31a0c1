using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Paplaya.Properties;
namespace Paplaya {
	public partial class MainForm {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;   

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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.songListView = new System.Windows.Forms.ListView();
			this.helpDisplay = new System.Windows.Forms.Button();
			this.myToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.randomButton = new System.Windows.Forms.CheckBox();
			this.repeatButton = new System.Windows.Forms.CheckBox();
			this.helpButton = new System.Windows.Forms.Button();
			this.openButton = new System.Windows.Forms.Button();
			this.playButton = new System.Windows.Forms.Button();
			this.softButton = new System.Windows.Forms.Button();
			this.loudButton = new System.Windows.Forms.Button();
			this.nextButton = new System.Windows.Forms.Button();
			this.prevButton = new System.Windows.Forms.Button();
			this.registrationButton = new System.Windows.Forms.Button();
			this.registrationLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// songListView
			// 
			this.songListView.AllowDrop = true;
			this.songListView.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.songListView.GridLines = true;
			this.songListView.Location = new System.Drawing.Point(12, 69);
			this.songListView.Name = "songListView";
			this.songListView.Size = new System.Drawing.Size(407, 210);
			this.songListView.TabIndex = 6;
			this.myToolTip.SetToolTip(this.songListView, "Drag and drop songs or directories of songs into the playlist");
			this.songListView.UseCompatibleStateImageBehavior = false;
			this.songListView.View = System.Windows.Forms.View.List;
			this.songListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.songListView_MouseDoubleClick);
			this.songListView.DragEnter += new System.Windows.Forms.DragEventHandler(this.songListView_DragEnter);
			this.songListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.songListView_DragDrop);
			this.songListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.songListView_KeyDown);
			this.songListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.songListView_ItemDrag);
			// 
			// helpDisplay
			// 
			this.helpDisplay.BackColor = System.Drawing.Color.Transparent;
			this.helpDisplay.FlatAppearance.BorderSize = 0;
			this.helpDisplay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.helpDisplay.Image = global::Paplaya.Properties.Resources.paplaya_back;
			this.helpDisplay.Location = new System.Drawing.Point(12, 69);
			this.helpDisplay.Name = "helpDisplay";
			this.helpDisplay.Size = new System.Drawing.Size(408, 215);
			this.helpDisplay.TabIndex = 9;
			this.helpDisplay.UseVisualStyleBackColor = false;
			this.helpDisplay.Click += new System.EventHandler(this.helpDisplay_Click);
			// 
			// myToolTip
			// 
			this.myToolTip.OwnerDraw = true;
			this.myToolTip.Popup += new System.Windows.Forms.PopupEventHandler(this.myToolTip_Popup);
			this.myToolTip.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.myToolTip_Draw);
			// 
			// randomButton
			// 
			this.randomButton.Appearance = System.Windows.Forms.Appearance.Button;
			this.randomButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.randomButton.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.randomButton.Image = global::Paplaya.Properties.Resources.random;
			this.randomButton.Location = new System.Drawing.Point(395, 33);
			this.randomButton.Margin = new System.Windows.Forms.Padding(0);
			this.randomButton.Name = "randomButton";
			this.randomButton.Size = new System.Drawing.Size(25, 25);
			this.randomButton.TabIndex = 11;
			this.myToolTip.SetToolTip(this.randomButton, "Random");
			this.randomButton.UseVisualStyleBackColor = true;
			// 
			// repeatButton
			// 
			this.repeatButton.Appearance = System.Windows.Forms.Appearance.Button;
			this.repeatButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.repeatButton.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.repeatButton.Checked = true;
			this.repeatButton.CheckState = System.Windows.Forms.CheckState.Checked;
			this.repeatButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.PaleGoldenrod;
			this.repeatButton.Image = global::Paplaya.Properties.Resources.repeat;
			this.repeatButton.Location = new System.Drawing.Point(395, 7);
			this.repeatButton.Margin = new System.Windows.Forms.Padding(0);
			this.repeatButton.Name = "repeatButton";
			this.repeatButton.Size = new System.Drawing.Size(25, 25);
			this.repeatButton.TabIndex = 10;
			this.myToolTip.SetToolTip(this.repeatButton, "Repeat");
			this.repeatButton.UseVisualStyleBackColor = true;
			// 
			// helpButton
			// 
			this.helpButton.Image = global::Paplaya.Properties.Resources.showHelp;
			this.helpButton.Location = new System.Drawing.Point(67, 12);
			this.helpButton.Name = "helpButton";
			this.helpButton.Size = new System.Drawing.Size(47, 42);
			this.helpButton.TabIndex = 8;
			this.myToolTip.SetToolTip(this.helpButton, "See help screen and registration");
			this.helpButton.UseVisualStyleBackColor = true;
			this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
			// 
			// openButton
			// 
			this.openButton.Image = global::Paplaya.Properties.Resources.addFiles;
			this.openButton.Location = new System.Drawing.Point(12, 12);
			this.openButton.Name = "openButton";
			this.openButton.Size = new System.Drawing.Size(47, 42);
			this.openButton.TabIndex = 7;
			this.myToolTip.SetToolTip(this.openButton, "Add songs to playlist");
			this.openButton.UseVisualStyleBackColor = true;
			this.openButton.Click += new System.EventHandler(this.openButton_Click);
			// 
			// playButton
			// 
			this.playButton.Image = global::Paplaya.Properties.Resources.play;
			this.playButton.Location = new System.Drawing.Point(342, 12);
			this.playButton.Name = "playButton";
			this.playButton.Size = new System.Drawing.Size(47, 42);
			this.playButton.TabIndex = 5;
			this.myToolTip.SetToolTip(this.playButton, "play");
			this.playButton.UseVisualStyleBackColor = true;
			this.playButton.Click += new System.EventHandler(this.playButton_Click);
			// 
			// softButton
			// 
			this.softButton.Image = global::Paplaya.Properties.Resources.softer;
			this.softButton.Location = new System.Drawing.Point(122, 12);
			this.softButton.Name = "softButton";
			this.softButton.Size = new System.Drawing.Size(47, 42);
			this.softButton.TabIndex = 4;
			this.myToolTip.SetToolTip(this.softButton, "soft");
			this.softButton.UseVisualStyleBackColor = true;
			this.softButton.Click += new System.EventHandler(this.softButton_Click);
			// 
			// loudButton
			// 
			this.loudButton.Image = global::Paplaya.Properties.Resources.louder;
			this.loudButton.Location = new System.Drawing.Point(177, 12);
			this.loudButton.Name = "loudButton";
			this.loudButton.Size = new System.Drawing.Size(47, 42);
			this.loudButton.TabIndex = 3;
			this.myToolTip.SetToolTip(this.loudButton, "loud");
			this.loudButton.UseVisualStyleBackColor = true;
			this.loudButton.Click += new System.EventHandler(this.loudButton_Click);
			// 
			// nextButton
			// 
			this.nextButton.Image = global::Paplaya.Properties.Resources.next;
			this.nextButton.Location = new System.Drawing.Point(287, 12);
			this.nextButton.Name = "nextButton";
			this.nextButton.Size = new System.Drawing.Size(47, 42);
			this.nextButton.TabIndex = 2;
			this.myToolTip.SetToolTip(this.nextButton, "next");
			this.nextButton.UseVisualStyleBackColor = true;
			this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
			// 
			// prevButton
			// 
			this.prevButton.Image = global::Paplaya.Properties.Resources.prev;
			this.prevButton.Location = new System.Drawing.Point(232, 12);
			this.prevButton.Name = "prevButton";
			this.prevButton.Size = new System.Drawing.Size(47, 42);
			this.prevButton.TabIndex = 1;
			this.myToolTip.SetToolTip(this.prevButton, "prev");
			this.prevButton.UseVisualStyleBackColor = true;
			this.prevButton.Click += new System.EventHandler(this.prevButton_Click);
			// 
			// registrationButton
			// 
			this.registrationButton.Location = new System.Drawing.Point(305, 75);
			this.registrationButton.Name = "registrationButton";
			this.registrationButton.Size = new System.Drawing.Size(108, 27);
			this.registrationButton.TabIndex = 12;
			this.registrationButton.Text = "Buy Now";
			this.registrationButton.UseVisualStyleBackColor = true;
			this.registrationButton.Click += new System.EventHandler(this.registrationButton_Click);
			// 
			// registrationLabel
			// 
			this.registrationLabel.AutoSize = true;
			this.registrationLabel.BackColor = System.Drawing.Color.Gold;
			this.registrationLabel.Location = new System.Drawing.Point(21, 80);
			this.registrationLabel.Margin = new System.Windows.Forms.Padding(0);
			this.registrationLabel.Name = "registrationLabel";
			this.registrationLabel.Padding = new System.Windows.Forms.Padding(2);
			this.registrationLabel.Size = new System.Drawing.Size(131, 17);
			this.registrationLabel.TabIndex = 13;
			this.registrationLabel.Text = "15 days demo remaining. ";
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(432, 294);
			this.Controls.Add(this.registrationLabel);
			this.Controls.Add(this.registrationButton);
			this.Controls.Add(this.randomButton);
			this.Controls.Add(this.repeatButton);
			this.Controls.Add(this.helpDisplay);
			this.Controls.Add(this.helpButton);
			this.Controls.Add(this.openButton);
			this.Controls.Add(this.songListView);
			this.Controls.Add(this.playButton);
			this.Controls.Add(this.softButton);
			this.Controls.Add(this.loudButton);
			this.Controls.Add(this.nextButton);
			this.Controls.Add(this.prevButton);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.Text = "Paplaya";
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_Closing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private ListView songListView;
		private Button prevButton;
		private Button nextButton;
		private Button loudButton;
		private Button softButton;
		private Button playButton;
		private Button openButton;
		private Button helpButton;
		private Button helpDisplay;
		private ToolTip myToolTip;
		private CheckBox repeatButton;
		private CheckBox randomButton;
		private Button registrationButton;
		private Label registrationLabel;
	}
}
