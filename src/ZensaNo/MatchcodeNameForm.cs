/*
 * Dialog that asks for a matchcode name when creating, renaming or copying one, and for a new one
 * can also offer a domestic or global country type. The constructor sets the prompt from the mode
 * and fills the text box with the given name. It hides the radio buttons and shrinks the form
 * unless the mode is NewMatchcode and global is allowed. OK rejects a blank name or one that
 * already exists, ignoring case. Otherwise it stores the trimmed name and the country type for
 * GetMatchcodeName and GetCountryType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuadeVik;
using TalriRex.Resources;

namespace ZensaNo
{
    public class MatchcodeNameForm : QuadeVik.MDForm
    {
        public enum eNameMode
        {
            NewMatchcode, RenameMatchcode, CopyMatchcode
        };
        /// <summary>
        /// Holds the names that the entered text is checked against; the constructor replaces this
        /// list with a reference to the caller's list.
        /// </summary>
        List<string> ExistingNames = new List<string>();
        string MatchcodeName = "";
        mdMatchcodeComponent.ComponentCountryType CountryType = mdMatchcodeComponent.ComponentCountryType.Domestic;

        public MatchcodeNameForm(eNameMode mode_, string name_, List<string> names_, bool allowGlobal)
        {
            ExistingNames = names_;
            MatchcodeName = name_;
            InitializeComponent();

            this.Text = String.Format("{0} Name", MatchcodeEditorForm.MATCHCODE);
            if (mode_ == eNameMode.NewMatchcode || mode_ == eNameMode.CopyMatchcode) {
                stName.Text = String.Format("Name of new {0}:", MatchcodeEditorForm.MATCHCODE);
            }
            else {
                // In rename mode the prompt includes the current name. stName has UseMnemonic off,
                // so an ampersand in the name is shown literally.
                stName.Text = String.Format("Rename \"{0}\" to:", name_);
            }
            edName.Text = name_;

            rbDomestic.Visible = allowGlobal && mode_ == eNameMode.NewMatchcode;
            rbGlobal.Visible = allowGlobal && mode_ == eNameMode.NewMatchcode;
            // Domestic is preselected even when the buttons are hidden. OK therefore reports
            // Domestic unless a new matchcode allows global and the user picks Global.
            rbDomestic.Checked = true;
            if (mode_ != eNameMode.NewMatchcode || allowGlobal == false) {
                // diff is the vertical gap from the radio row down to the buttons. Moving the
                // buttons up to the radio row and cutting the form height by the same amount
                // removes the empty space. In the designer layout the buttons sit at 158 and
                // rbDomestic at 54, so diff is 104 before any scaling.
                int diff = cmdOk.Top - rbDomestic.Top;
                cmdOk.Top = rbDomestic.Top;
                cmdCancel.Top = rbDomestic.Top;
                cmdHelp.Top = rbDomestic.Top;
                this.Size = new Size(this.Size.Width, this.Size.Height - diff);
            }
        }

        public string GetMatchcodeName()
        {
            return MatchcodeName;
        }

        public mdMatchcodeComponent.ComponentCountryType GetCountryType()
        {
            return CountryType;
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            if (edName.Text.Trim() == "") {
                MDMessageBox.Show(String.Format("{0} Name cannot be empty.", MatchcodeEditorForm.MATCHCODE), String.Format("{0} Name not Specified", MatchcodeEditorForm.MATCHCODE),
                                  MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only the entered text is trimmed before the case-insensitive compare. So "abc "
            // clashes with an existing "ABC" but not with an existing "ABC ".
            for (int i = 0; i < ExistingNames.Count; ++i) {
                if (String.Compare(edName.Text.Trim(), ExistingNames[i], true) == 0) {
                    MDMessageBox.Show(String.Format("\"{0}\" already exists as a {1} name.", edName.Text.Trim(), MatchcodeEditorForm.MATCHCODE),
                                      String.Format("Duplicate {0} Name", MatchcodeEditorForm.MATCHCODE), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            MatchcodeName = edName.Text.Trim();
            CountryType = rbDomestic.Checked ? mdMatchcodeComponent.ComponentCountryType.Domestic : mdMatchcodeComponent.ComponentCountryType.Global;
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void cmdHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(MDHelpUrlsLoc.MatchUpMatchcodeEditorHtm);
        }

        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MatchcodeNameForm));
            this.stName = new System.Windows.Forms.Label();
            this.edName = new System.Windows.Forms.TextBox();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.rbDomestic = new System.Windows.Forms.RadioButton();
            this.rbGlobal = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();

            this.stName.BackColor = System.Drawing.Color.Transparent;
            this.stName.Location = new System.Drawing.Point(12, 4);
            this.stName.Name = "stName";
            this.stName.Size = new System.Drawing.Size(452, 20);
            this.stName.TabIndex = 0;
            this.stName.Text = "{0}";
            this.stName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.stName.UseMnemonic = false;

            this.edName.Location = new System.Drawing.Point(12, 27);
            this.edName.Name = "edName";
            this.edName.Size = new System.Drawing.Size(452, 20);
            this.edName.TabIndex = 1;

            this.cmdHelp.Location = new System.Drawing.Point(389, 158);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(75, 23);
            this.cmdHelp.TabIndex = 6;
            this.cmdHelp.Text = "Help";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);

            this.cmdCancel.Location = new System.Drawing.Point(308, 158);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 5;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);

            this.cmdOk.Location = new System.Drawing.Point(227, 158);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 4;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);

            this.rbDomestic.BackColor = System.Drawing.Color.Transparent;
            this.rbDomestic.Location = new System.Drawing.Point(12, 54);
            this.rbDomestic.Name = "rbDomestic";
            this.rbDomestic.Size = new System.Drawing.Size(452, 46);
            this.rbDomestic.TabIndex = 2;
            this.rbDomestic.TabStop = true;
            this.rbDomestic.Text = "Create a domestic (US/Canada) matchcode. Only US/Canada street address components will be available for matching.";
            this.rbDomestic.UseVisualStyleBackColor = false;

            this.rbGlobal.BackColor = System.Drawing.Color.Transparent;
            this.rbGlobal.Location = new System.Drawing.Point(10, 106);
            this.rbGlobal.Name = "rbGlobal";
            this.rbGlobal.Size = new System.Drawing.Size(452, 46);
            this.rbGlobal.TabIndex = 3;
            this.rbGlobal.TabStop = true;
            this.rbGlobal.Text = "Create a global matchcode. Only global street address components will be available for matching. If your data contains global and domestic records, you should use this setting as well.";
            this.rbGlobal.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbGlobal.UseVisualStyleBackColor = false;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 191);
            this.Controls.Add(this.rbGlobal);
            this.Controls.Add(this.rbDomestic);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.edName);
            this.Controls.Add(this.stName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MatchcodeNameForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "{0} Name";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label stName;
        private System.Windows.Forms.TextBox edName;
        private System.Windows.Forms.Button cmdHelp;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.RadioButton rbDomestic;
        private System.Windows.Forms.RadioButton rbGlobal;
    }
}
