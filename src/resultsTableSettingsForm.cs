/*
 * Lets the user choose which results-table columns are active, stored as a list of boolean strings
 * in Settings.Default.resultsTableSettings. The constructor reads entries 1 to 4 and 6 to 9 into
 * the check boxes. doneButton_Click writes back a new eleven-entry list and saves it, with entries
 * 0, 5 and 10 fixed.
 */
using BelbeRel.Properties;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelbeRel {
    public class resultsTableSettingsForm : Form {
        private CheckBox ctkCheckBox;
        private CheckBox meanCtkCheckBox;
        private CheckBox deltaKCheckbox;
        private CheckBox ctacCheckBox;
        private CheckBox deltaAcCheckBox;
        private CheckBox toCheckBox;
        private Label headerLabel;
        private Button doneButton;
        private CheckBox resV600mutCheckBox;
        private CheckBox reskCheckBox;
        private IContainer components = null;

        public resultsTableSettingsForm() {
            InitializeComponent();
            // The stored list must have at least ten entries, each a text Convert.ToBoolean
            // accepts, such as "True" or "false"; otherwise construction throws.
            StringCollection settings = Settings.Default.resultsTableSettings;
            ctkCheckBox.Checked = Convert.ToBoolean(settings[1]);
            meanCtkCheckBox.Checked = Convert.ToBoolean(settings[2]);
            deltaKCheckbox.Checked = Convert.ToBoolean(settings[3]);
            reskCheckBox.Checked = Convert.ToBoolean(settings[4]);
            ctacCheckBox.Checked = Convert.ToBoolean(settings[6]);
            deltaAcCheckBox.Checked = Convert.ToBoolean(settings[7]);
            toCheckBox.Checked = Convert.ToBoolean(settings[8]);
            resV600mutCheckBox.Checked = Convert.ToBoolean(settings[9]);
            // Clicking the button also closes the dialog with OK, after doneButton_Click has saved.
            doneButton.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The order of the Add calls is the index layout the constructor reads, so a new column
        /// must take the same index in both places. Entry 0 is always saved as true, and entries 5
        /// and 10 as false.
        /// </summary>
        private void doneButton_Click(object sender, EventArgs e) {
            StringCollection settings = new StringCollection();
            settings.Add("true");
            settings.Add(ctkCheckBox.Checked.ToString());
            settings.Add(meanCtkCheckBox.Checked.ToString());
            settings.Add(deltaKCheckbox.Checked.ToString());
            settings.Add(reskCheckBox.Checked.ToString());
            settings.Add("false");
            settings.Add(ctacCheckBox.Checked.ToString());
            settings.Add(deltaAcCheckBox.Checked.ToString());
            settings.Add(toCheckBox.Checked.ToString());
            settings.Add(resV600mutCheckBox.Checked.ToString());
            settings.Add("false");
            Settings.Default.resultsTableSettings = settings;
            Settings.Default.Save();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.ctkCheckBox = new System.Windows.Forms.CheckBox();
            this.meanCtkCheckBox = new System.Windows.Forms.CheckBox();
            this.deltaKCheckbox = new System.Windows.Forms.CheckBox();
            this.ctacCheckBox = new System.Windows.Forms.CheckBox();
            this.deltaAcCheckBox = new System.Windows.Forms.CheckBox();
            this.toCheckBox = new System.Windows.Forms.CheckBox();
            this.headerLabel = new System.Windows.Forms.Label();
            this.doneButton = new System.Windows.Forms.Button();
            this.resV600mutCheckBox = new System.Windows.Forms.CheckBox();
            this.reskCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // ctkCheckBox
            // 
            this.ctkCheckBox.AutoSize = true;
            this.ctkCheckBox.Location = new System.Drawing.Point(21, 47);
            this.ctkCheckBox.Name = "ctkCheckBox";
            this.ctkCheckBox.Size = new System.Drawing.Size(42, 17);
            this.ctkCheckBox.TabIndex = 0;
            this.ctkCheckBox.Text = "Ctc";
            this.ctkCheckBox.UseVisualStyleBackColor = true;
            // 
            // meanCtkCheckBox
            // 
            this.meanCtkCheckBox.AutoSize = true;
            this.meanCtkCheckBox.Location = new System.Drawing.Point(21, 71);
            this.meanCtkCheckBox.Name = "meanCtkCheckBox";
            this.meanCtkCheckBox.Size = new System.Drawing.Size(88, 17);
            this.meanCtkCheckBox.TabIndex = 1;
            this.meanCtkCheckBox.Text = "Средний Ctc";
            this.meanCtkCheckBox.UseVisualStyleBackColor = true;
            // 
            // deltaKCheckbox
            // 
            this.deltaKCheckbox.AutoSize = true;
            this.deltaKCheckbox.Location = new System.Drawing.Point(21, 95);
            this.deltaKCheckbox.Name = "deltaKCheckbox";
            this.deltaKCheckbox.Size = new System.Drawing.Size(84, 17);
            this.deltaKCheckbox.TabIndex = 2;
            this.deltaKCheckbox.Text = "Ctc-Ct(ПКО)";
            this.deltaKCheckbox.UseVisualStyleBackColor = true;
            // 
            // ctacCheckBox
            // 
            this.ctacCheckBox.AutoSize = true;
            this.ctacCheckBox.Location = new System.Drawing.Point(180, 47);
            this.ctacCheckBox.Name = "ctacCheckBox";
            this.ctacCheckBox.Size = new System.Drawing.Size(87, 17);
            this.ctacCheckBox.TabIndex = 3;
            this.ctacCheckBox.Text = "Ct (V600mut)";
            this.ctacCheckBox.UseVisualStyleBackColor = true;
            // 
            // deltaAcCheckBox
            // 
            this.deltaAcCheckBox.AutoSize = true;
            this.deltaAcCheckBox.Location = new System.Drawing.Point(180, 71);
            this.deltaAcCheckBox.Name = "deltaAcCheckBox";
            this.deltaAcCheckBox.Size = new System.Drawing.Size(64, 17);
            this.deltaAcCheckBox.TabIndex = 4;
            this.deltaAcCheckBox.Text = "Дельта";
            this.deltaAcCheckBox.UseVisualStyleBackColor = true;
            // 
            // toCheckBox
            // 
            this.toCheckBox.AutoSize = true;
            this.toCheckBox.Location = new System.Drawing.Point(180, 95);
            this.toCheckBox.Name = "toCheckBox";
            this.toCheckBox.Size = new System.Drawing.Size(111, 17);
            this.toCheckBox.TabIndex = 5;
            this.toCheckBox.Text = "Точка отсечения";
            this.toCheckBox.UseVisualStyleBackColor = true;
            // 
            // headerLabel
            // 
            this.headerLabel.AutoSize = true;
            this.headerLabel.Location = new System.Drawing.Point(21, 21);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(103, 13);
            this.headerLabel.TabIndex = 9;
            this.headerLabel.Text = "Активные столбцы";
            // 
            // doneButton
            // 
            this.doneButton.BackColor = System.Drawing.Color.Transparent;
            this.doneButton.BackgroundImage = global::BelbeRel.Properties.Resources.button_done;
            this.doneButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.doneButton.FlatAppearance.BorderSize = 0;
            this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.doneButton.Location = new System.Drawing.Point(86, 163);
            this.doneButton.Name = "doneButton";
            this.doneButton.Size = new System.Drawing.Size(107, 28);
            this.doneButton.TabIndex = 10;
            this.doneButton.UseVisualStyleBackColor = false;
            this.doneButton.Click += new System.EventHandler(this.doneButton_Click);
            // 
            // resV600mutCheckBox
            // 
            this.resV600mutCheckBox.AutoSize = true;
            this.resV600mutCheckBox.Location = new System.Drawing.Point(180, 118);
            this.resV600mutCheckBox.Name = "resV600mutCheckBox";
            this.resV600mutCheckBox.Size = new System.Drawing.Size(129, 17);
            this.resV600mutCheckBox.TabIndex = 11;
            this.resV600mutCheckBox.Text = "Результат (V600mut)";
            this.resV600mutCheckBox.UseVisualStyleBackColor = true;
            // 
            // reskCheckBox
            // 
            this.reskCheckBox.AutoSize = true;
            this.reskCheckBox.Location = new System.Drawing.Point(21, 118);
            this.reskCheckBox.Name = "reskCheckBox";
            this.reskCheckBox.Size = new System.Drawing.Size(94, 17);
            this.reskCheckBox.TabIndex = 12;
            this.reskCheckBox.Text = "Результат (К)";
            this.reskCheckBox.UseVisualStyleBackColor = true;
            // 
            // resultsTableSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(325, 211);
            this.Controls.Add(this.reskCheckBox);
            this.Controls.Add(this.resV600mutCheckBox);
            this.Controls.Add(this.doneButton);
            this.Controls.Add(this.headerLabel);
            this.Controls.Add(this.toCheckBox);
            this.Controls.Add(this.deltaAcCheckBox);
            this.Controls.Add(this.ctacCheckBox);
            this.Controls.Add(this.deltaKCheckbox);
            this.Controls.Add(this.meanCtkCheckBox);
            this.Controls.Add(this.ctkCheckBox);
            this.Name = "resultsTableSettingsForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Настройка таблицы";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
