/*
 * Declares the controls of a fixed-size dialog form and builds them in InitializeComponent:
 * buttons, labels, a progress bar, an owner-drawn combo box, a check box, two link labels, open
 * and save dialogs, a browser pane and a timer, each wired to event handlers on this class.
 * Control names and texts come from numbered hack.String lookups. Dispose releases the components
 * container, which owns the timer.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace ML2Mini
{
	public partial class ML2Mini : System.Windows.Forms.Form
	{
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private Button topButton;
        private Button middleButton;
        private Button leftButton;
        private Button rightButton;
        private Label statusLabel;
        private Label selectionLabel;
        private Label infoLabel;
        private Label detailLabel;
        private ProgressBar progressBar;
        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;
        /// <summary>
        /// Owner-drawn with four fixed entries, so how they look depends entirely on the DrawItem
        /// handler.
        /// </summary>
        private ComboBox selectionComboBox;
        private CheckBox optionCheckBox;
        private LinkLabel leftLinkLabel;
        private LinkLabel rightLinkLabel;
        private WebBrowser webBrowser;
        /// <summary>
        /// Ticks every 10 ms once enabled; it is created with the components container so that
        /// Dispose frees it.
        /// </summary>
        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components is still null if InitializeComponent never ran, so the check skips
            // disposing it in that case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control; layout stays suspended until all fourteen are added.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new Container();
            this.topButton = new Button();
            this.statusLabel = new Label();
            this.progressBar = new ProgressBar();
            this.middleButton = new Button();
            this.openFileDialog = new OpenFileDialog();
            this.selectionComboBox = new ComboBox();
            this.selectionLabel = new Label();
            this.infoLabel = new Label();
            this.optionCheckBox = new CheckBox();
            this.leftLinkLabel = new LinkLabel();
            this.webBrowser = new WebBrowser();
            this.rightLinkLabel = new LinkLabel();
            this.leftButton = new Button();
            this.saveFileDialog = new SaveFileDialog();
            this.detailLabel = new Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.rightButton = new Button();
            this.SuspendLayout();

            this.topButton.Location = new Point(12, 46);
            this.topButton.Name = hack.String(18366);
            this.topButton.Size = new Size(78, 23);
            this.topButton.TabIndex = 1;
            this.topButton.Text = hack.String(18402);
            this.topButton.UseVisualStyleBackColor = true;
            this.topButton.Click += new EventHandler(this.topButton_Click);

            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new Point(202, 51);
            this.statusLabel.Name = hack.String(18430);
            this.statusLabel.Size = new Size(63, 13);
            this.statusLabel.TabIndex = 4;
            this.statusLabel.Text = hack.String(17460);

            this.progressBar.Location = new Point(96, 46);
            this.progressBar.Name = hack.String(18470);
            this.progressBar.Size = new Size(100, 23);
            this.progressBar.TabIndex = 3;

            this.middleButton.Location = new Point(83, 80);
            this.middleButton.Name = hack.String(18526);
            this.middleButton.Size = new Size(65, 23);
            this.middleButton.TabIndex = 2;
            this.middleButton.Text = hack.String(18562);
            this.middleButton.UseVisualStyleBackColor = true;
            this.middleButton.Click += new EventHandler(this.middleButton_Click);

            this.openFileDialog.FileName = hack.String(18578);
            this.openFileDialog.Filter = hack.String(18588);

            this.selectionComboBox.BackColor = SystemColors.Control;
            this.selectionComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            this.selectionComboBox.ForeColor = SystemColors.ControlText;
            this.selectionComboBox.FormattingEnabled = true;
            this.selectionComboBox.ItemHeight = 13;
            this.selectionComboBox.Items.AddRange(new object[]
            {
                hack.String(18720),
                hack.String(18752),
                hack.String(18788),
                hack.String(18826)
            });
            this.selectionComboBox.Location = new Point(96, 12);
            this.selectionComboBox.Name = hack.String(18868);
            this.selectionComboBox.Size = new Size(169, 19);
            this.selectionComboBox.TabIndex = 0;
            this.selectionComboBox.DrawItem += new DrawItemEventHandler(this.selectionComboBox_DrawItem);
            this.selectionComboBox.DropDown += new EventHandler(this.selectionComboBox_DropDown);
            this.selectionComboBox.KeyPress += new KeyPressEventHandler(this.selectionComboBox_KeyPress);
            this.selectionComboBox.SelectedIndexChanged += new EventHandler(this.selectionComboBox_SelectedIndexChanged);

            this.selectionLabel.AutoSize = true;
            this.selectionLabel.Location = new Point(36, 20);
            this.selectionLabel.Name = hack.String(18902);
            this.selectionLabel.Size = new Size(54, 13);
            this.selectionLabel.TabIndex = 5;
            this.selectionLabel.Text = hack.String(18918);

            this.infoLabel.AutoSize = true;
            this.infoLabel.Location = new Point(203, 64);
            this.infoLabel.Name = hack.String(18938);
            this.infoLabel.Size = new Size(0, 13);
            this.infoLabel.TabIndex = 6;

            this.optionCheckBox.AutoSize = true;
            this.optionCheckBox.Location = new Point(12, 113);
            this.optionCheckBox.Name = hack.String(18976);
            this.optionCheckBox.Size = new Size(89, 17);
            this.optionCheckBox.TabIndex = 7;
            this.optionCheckBox.Text = hack.String(19010);
            this.optionCheckBox.UseVisualStyleBackColor = true;
            this.optionCheckBox.CheckedChanged += new EventHandler(this.optionCheckBox_CheckedChanged);

            this.leftLinkLabel.AutoSize = true;
            this.leftLinkLabel.Location = new Point(166, 113);
            this.leftLinkLabel.Name = hack.String(19036);
            this.leftLinkLabel.Size = new Size(44, 13);
            this.leftLinkLabel.TabIndex = 8;
            this.leftLinkLabel.TabStop = true;
            this.leftLinkLabel.Text = hack.String(19074);
            this.leftLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.leftLinkLabel_LinkClicked);

            this.webBrowser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.webBrowser.Location = new Point(12, 136);
            this.webBrowser.MinimumSize = new Size(20, 20);
            this.webBrowser.Name = hack.String(19090);
            this.webBrowser.Size = new Size(689, 623);
            this.webBrowser.TabIndex = 9;
            this.webBrowser.WebBrowserShortcutsEnabled = false;

            this.rightLinkLabel.AutoSize = true;
            this.rightLinkLabel.Location = new Point(216, 113);
            this.rightLinkLabel.Name = hack.String(19122);
            this.rightLinkLabel.Size = new Size(73, 13);
            this.rightLinkLabel.TabIndex = 10;
            this.rightLinkLabel.TabStop = true;
            this.rightLinkLabel.Text = hack.String(18154);
            this.rightLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.rightLinkLabel_LinkClicked);

            this.leftButton.Location = new Point(12, 80);
            this.leftButton.Name = hack.String(19152);
            this.leftButton.Size = new Size(65, 23);
            this.leftButton.TabIndex = 11;
            this.leftButton.Text = hack.String(19186);
            this.leftButton.UseVisualStyleBackColor = true;
            this.leftButton.Click += new EventHandler(this.leftButton_Click);

            this.saveFileDialog.FileName = hack.String(18578);
            this.saveFileDialog.Filter = hack.String(19202);

            this.detailLabel.AutoSize = true;
            this.detailLabel.Location = new Point(234, 85);
            this.detailLabel.Name = hack.String(19296);
            this.detailLabel.Size = new Size(0, 13);
            this.detailLabel.TabIndex = 12;

            this.timer.Interval = 10;
            this.timer.Tick += new EventHandler(this.timer_Tick);

            this.rightButton.Location = new Point(154, 80);
            this.rightButton.Name = hack.String(19328);
            this.rightButton.Size = new Size(65, 23);
            this.rightButton.TabIndex = 13;
            this.rightButton.Text = hack.String(19362);
            this.rightButton.UseVisualStyleBackColor = true;
            this.rightButton.Click += new EventHandler(this.rightButton_Click);

            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(713, 771);
            this.Controls.Add(this.rightButton);
            this.Controls.Add(this.detailLabel);
            this.Controls.Add(this.leftButton);
            this.Controls.Add(this.rightLinkLabel);
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.leftLinkLabel);
            this.Controls.Add(this.optionCheckBox);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.selectionLabel);
            this.Controls.Add(this.selectionComboBox);
            this.Controls.Add(this.middleButton);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.topButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = hack.String(19380);
            this.Text = hack.String(19380);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
