using System;
using System.Drawing;
using System.Windows.Forms;

namespace ML2Mini
{
	/// <summary>
	/// The ML2Mini main window. What its buttons, links, option and timer do is not in these
	/// sources, so their handlers are left empty.
	/// </summary>
	public partial class ML2Mini
	{
        /// <summary>
        /// Builds the window.
        /// </summary>
        public ML2Mini()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Draws one item of the owner-drawn list: background, text and focus rectangle.
        /// </summary>
        private void selectionComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index == -1)
                return;
            e.DrawBackground();
            using (Brush brush = new SolidBrush(e.ForeColor))
                e.Graphics.DrawString(selectionComboBox.Items[e.Index].ToString(), e.Font, brush, e.Bounds);
            e.DrawFocusRectangle();
        }

        private void topButton_Click(object sender, EventArgs e)
        {
        }

        private void middleButton_Click(object sender, EventArgs e)
        {
        }

        private void leftButton_Click(object sender, EventArgs e)
        {
        }

        private void rightButton_Click(object sender, EventArgs e)
        {
        }

        private void optionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void timer_Tick(object sender, EventArgs e)
        {
        }

        private void leftLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void rightLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void selectionComboBox_DropDown(object sender, EventArgs e)
        {
        }

        private void selectionComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void selectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
	}
}
