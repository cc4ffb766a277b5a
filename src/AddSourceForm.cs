/*
 * A small dialog that collects one name: a borderless text box framed by a stretched background
 * picture, plus two image buttons, of which only doneButton closes the form, with DialogResult.OK.
 * Enter is caught at form level. Ctrl+Enter presses done, and plain Enter presses moreButton while
 * it is visible, otherwise done. A static flag shared by every instance, set through
 * setMsgBoxShowing, makes the next Enter release do nothing except clear the flag.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace BelbeRel
{
    public class AddSourceForm : Form
    {
        public TextBox sourceNameTB;
        public Button moreButton;
        private Button doneButton;
        private System.ComponentModel.IContainer components = null;

        private static System.Drawing.Text.PrivateFontCollection normalFont = new System.Drawing.Text.PrivateFontCollection();
        public static bool msgBoxShowing = false;

        public AddSourceForm(string headerString)
        {
            InitializeComponent();
            // Without KeyPreview, an Enter typed in the focused text box would never reach the
            // form's KeyUp handler.
            KeyPreview = true;

            this.Text = headerString;

            doneButton.DialogResult = DialogResult.OK;

            // Families[0] below assumes this file loaded into the collection, so it has at least
            // one family.
            normalFont.AddFontFile(AppDomain.CurrentDomain.BaseDirectory + @"/Resources/SourceSansPro-Regular.ttf");

            sourceNameTB.Font = new Font(normalFont.Families[0], 12);
            sourceNameTB.ForeColor = Color.FromArgb(33, 35, 38);

            // Making textbox with rounded corners
            PictureBox textBoxBackPB = new PictureBox();
            textBoxBackPB.BackColor = Color.Transparent;

            textBoxBackPB.BackgroundImage = Properties.Resources.concl_TB_back;
            textBoxBackPB.BackgroundImageLayout = ImageLayout.Stretch;

            // The frame is 14 wider and 4 taller, moved 7 left and 2 up: a 229x13 box at (62,37)
            // gets a 243x17 frame at (55,35).
            textBoxBackPB.Size = new Size(sourceNameTB.Size.Width + 14, sourceNameTB.Size.Height + 4);
            textBoxBackPB.Location = new Point(sourceNameTB.Location.X - 7, sourceNameTB.Location.Y - 2);
            this.Controls.Add(textBoxBackPB);
            // Keeps the text box above the frame picture in z-order, so it stays visible and
            // clickable.
            sourceNameTB.BringToFront();
        }

        private void addSourceForm_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // While the flag is set, this Enter release presses no button and only clears the
                // flag.
                if (!msgBoxShowing)
                {
                    if (e.Modifiers == Keys.Control)
                    {
                        doneButton.PerformClick();
                    }
                    else
                    {
                        if (moreButton.Visible)
                            moreButton.PerformClick();
                        else
                            doneButton.PerformClick();
                    }
                }
                else
                    msgBoxShowing = false; //обработка Enter чтоб не было ложных нажатий на кнопки
            }
        }

        /// <summary>
        /// The flag is static, so the next Enter release on any open instance is swallowed.
        /// </summary>
        public void setMsgBoxShowing()
        {
            msgBoxShowing = true;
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
            this.sourceNameTB = new TextBox();
            this.moreButton = new Button();
            this.doneButton = new Button();
            this.SuspendLayout();
            // 
            // sourceNameTB
            // 
            this.sourceNameTB.BackColor = Color.FromArgb(184, 222, 255);
            this.sourceNameTB.BorderStyle = BorderStyle.None;
            this.sourceNameTB.Location = new Point(62, 37);
            this.sourceNameTB.Name = "sourceNameTB";
            this.sourceNameTB.Size = new Size(229, 13);
            this.sourceNameTB.TabIndex = 0;
            // 
            // moreButton
            // 
            this.moreButton.BackColor = Color.Transparent;
            this.moreButton.BackgroundImage = Properties.Resources.button_more;
            this.moreButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.moreButton.FlatAppearance.BorderSize = 0;
            this.moreButton.FlatStyle = FlatStyle.Flat;
            this.moreButton.Location = new Point(55, 77);
            this.moreButton.Name = "moreButton";
            this.moreButton.Size = new Size(100, 25);
            this.moreButton.TabIndex = 1;
            this.moreButton.UseVisualStyleBackColor = false;
            // 
            // doneButton
            // 
            this.doneButton.BackColor = Color.Transparent;
            this.doneButton.BackgroundImage = Properties.Resources.button_done;
            this.doneButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.doneButton.FlatAppearance.BorderSize = 0;
            this.doneButton.FlatStyle = FlatStyle.Flat;
            this.doneButton.Location = new Point(198, 77);
            this.doneButton.Name = "doneButton";
            this.doneButton.Size = new Size(100, 25);
            this.doneButton.TabIndex = 2;
            this.doneButton.UseVisualStyleBackColor = false;
            // 
            // AddSourceForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(219, 238, 255);
            this.ClientSize = new Size(348, 133);
            this.Controls.Add(this.doneButton);
            this.Controls.Add(this.moreButton);
            this.Controls.Add(this.sourceNameTB);
            this.Name = "AddSourceForm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Введите название образца";
            this.KeyUp += new KeyEventHandler(this.addSourceForm_KeyUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
