/*
 * Builds a checklist with one checkbox per key of the given sorted dictionary, in key order, all
 * checked at first. The list values are not read. The boxes are stacked 25 pixels apart under the
 * header and kept in checkBoxList, so after OK closes the dialog a caller can see which keys
 * stayed checked. The OK button goes below the last box, and the form is sized to the widest row
 * and that button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace BelbeRel
{
    public class ChoosePatientsForm : Form
    {
        private Label headerLabel;
        private Button okButton;
        private System.ComponentModel.IContainer components = null;

        private static System.Drawing.Text.PrivateFontCollection normalFont = new System.Drawing.Text.PrivateFontCollection();
        private static System.Drawing.Text.PrivateFontCollection semiboldFont = new System.Drawing.Text.PrivateFontCollection();
        public List<CheckBox> checkBoxList = new List<CheckBox>();

        public ChoosePatientsForm(SortedDictionary<string, List<string>> patients)
        {
            InitializeComponent();
            normalFont.AddFontFile(AppDomain.CurrentDomain.BaseDirectory + @"/Resources/SourceSansPro-Regular.ttf");
            semiboldFont.AddFontFile(AppDomain.CurrentDomain.BaseDirectory + @"/Resources/SourceSansPro-SemiBold.ttf");

            headerLabel.Font = new Font(semiboldFont.Families[0], 12);

            okButton.DialogResult = DialogResult.OK;

            // Starting from the header width keeps the form from getting narrower than the header.
            int maxWidth = headerLabel.Size.Width;
            // j starts at 1, so the first box sits 25 below the header: with the header at y=9,
            // three keys give boxes at 34, 59 and 84, and j ends at 4.
            int j = 1;

            foreach (string pat_id in patients.Keys)
            {
                CheckBox checkBox = new CheckBox();
                checkBox.Font = new Font(normalFont.Families[0], 12);
                checkBox.Text = pat_id;
                checkBox.Location = new Point(headerLabel.Location.X, headerLabel.Location.Y + 25 * j);
                checkBox.AutoSize = true;
                checkBox.Checked = true;
                checkBoxList.Add(checkBox);
                this.Controls.Add(checkBox);
                j++;
                // The widest autosized box sets the form width.
                if (checkBox.Size.Width > maxWidth)
                    maxWidth = checkBox.Size.Width;
            }

            //set okB coordinates
            okButton.Location = new Point(headerLabel.Location.X, headerLabel.Location.Y + 25 * j + 15);

            // This sets the outer Size, not ClientSize: a 25-high button at y=124 gives a height
            // of 124+25+55=204.
            this.Size = new Size(maxWidth + 50, okButton.Location.Y + okButton.Size.Height + 40 + 15);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.headerLabel = new Label();
            this.okButton = new Button();
            this.SuspendLayout();
            // 
            // headerLabel
            // 
            this.headerLabel.AutoSize = true;
            this.headerLabel.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.headerLabel.ForeColor = Color.FromArgb(33, 35, 38);
            this.headerLabel.Location = new Point(12, 9);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new Size(166, 18);
            this.headerLabel.TabIndex = 0;
            this.headerLabel.Text = "Выберите пациентов:";
            // 
            // okButton
            // 
            this.okButton.BackColor = Color.Transparent;
            this.okButton.BackgroundImage = Properties.Resources.button_OK;
            this.okButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.okButton.FlatAppearance.BorderSize = 0;
            this.okButton.FlatStyle = FlatStyle.Flat;
            this.okButton.Font = new Font("Arial", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.okButton.Location = new Point(15, 299);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 25);
            this.okButton.TabIndex = 1;
            this.okButton.UseVisualStyleBackColor = false;
            // 
            // ChoosePatientsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(219, 238, 255);
            this.ClientSize = new Size(408, 344);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.headerLabel);
            this.Name = "ChoosePatientsForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
