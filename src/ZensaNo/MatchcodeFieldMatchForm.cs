/*
 * Dialog that edits a MatchcodeFieldMatch flags value through three check boxes, one each for
 * BothBlankMatch, OneBlankMatch and InitialMatch. The constructor takes the current flags and a
 * mask of allowed flags. A box is enabled only when its flag is in the mask, and checked only when
 * its flag is both allowed and set. OK rebuilds the flags from the enabled, checked boxes and
 * closes with DialogResult.OK, and callers read the result through GetFieldMatch.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuadeVik;
using TalriRex.Resources;
using MatchcodeFieldMatch = QuadeVik.mdMatchcodeComponent.MatchcodeFieldMatch;

namespace ZensaNo
{
    public class MatchcodeFieldMatchForm : System.Windows.Forms.Form
    {
        MatchcodeFieldMatch FieldMatch;

        /// <summary>
        /// Example: allowedMatches_ = BothBlankMatch | InitialMatch with fieldMatch_ =
        /// OneBlankMatch | InitialMatch leaves cbBothFields enabled but unchecked, cbOneField
        /// disabled and unchecked, and cbInitial enabled and checked.
        /// </summary>
        public MatchcodeFieldMatchForm(MatchcodeFieldMatch fieldMatch_, MatchcodeFieldMatch allowedMatches_)
        {
            FieldMatch = fieldMatch_;
            InitializeComponent();

            cbBothFields.Checked = ((allowedMatches_ & MatchcodeFieldMatch.BothBlankMatch) != 0)
                                 && ((FieldMatch & MatchcodeFieldMatch.BothBlankMatch) != 0);
            cbBothFields.Enabled = ((allowedMatches_ & MatchcodeFieldMatch.BothBlankMatch) != 0);

            cbOneField.Checked = ((allowedMatches_ & MatchcodeFieldMatch.OneBlankMatch) != 0)
                               && ((FieldMatch & MatchcodeFieldMatch.OneBlankMatch) != 0);
            cbOneField.Enabled = ((allowedMatches_ & MatchcodeFieldMatch.OneBlankMatch) != 0);

            cbInitial.Checked = ((allowedMatches_ & MatchcodeFieldMatch.InitialMatch) != 0)
                              && ((FieldMatch & MatchcodeFieldMatch.InitialMatch) != 0);
            cbInitial.Enabled = ((allowedMatches_ & MatchcodeFieldMatch.InitialMatch) != 0);
        }

        /// <summary>
        /// Until OK is pressed this returns the constructor's value unchanged, so after Cancel the
        /// caller's original flags come back.
        /// </summary>
        public MatchcodeFieldMatch GetFieldMatch()
        {
            return FieldMatch;
        }

        private void cmdOk_Click(object sender_, EventArgs e_)
        {
            // Starting from NoFieldMatch and ORing in only the boxes that are both checked and
            // enabled means a flag outside the allowed mask is not carried into the result.
            FieldMatch = MatchcodeFieldMatch.NoFieldMatch;
            if (cbBothFields.Checked == true && cbBothFields.Enabled == true)
                FieldMatch |= MatchcodeFieldMatch.BothBlankMatch;
            if (cbOneField.Checked == true && cbOneField.Enabled == true)
                FieldMatch |= MatchcodeFieldMatch.OneBlankMatch;
            if (cbInitial.Checked == true && cbInitial.Enabled == true)
                FieldMatch |= MatchcodeFieldMatch.InitialMatch;
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void cmdCancel_Click(object sender_, EventArgs e_)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MatchcodeFieldMatchForm));
            this.cbBothFields = new System.Windows.Forms.CheckBox();
            this.cbOneField = new System.Windows.Forms.CheckBox();
            this.cbInitial = new System.Windows.Forms.CheckBox();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.cbBothFields.Location = new System.Drawing.Point(9, 9);
            this.cbBothFields.Name = "cbBothFields";
            this.cbBothFields.Size = new System.Drawing.Size(196, 23);
            this.cbBothFields.TabIndex = 3;
            this.cbBothFields.Text = "Match if Both Fields are blank";
            this.cbBothFields.UseVisualStyleBackColor = true;

            this.cbOneField.Location = new System.Drawing.Point(9, 38);
            this.cbOneField.Name = "cbOneField";
            this.cbOneField.Size = new System.Drawing.Size(196, 23);
            this.cbOneField.TabIndex = 4;
            this.cbOneField.Text = "Match if One Field is blank";
            this.cbOneField.UseVisualStyleBackColor = true;

            this.cbInitial.Location = new System.Drawing.Point(9, 67);
            this.cbInitial.Name = "cbInitial";
            this.cbInitial.Size = new System.Drawing.Size(196, 23);
            this.cbInitial.TabIndex = 5;
            this.cbInitial.Text = "Match Initial to full field";
            this.cbInitial.UseVisualStyleBackColor = true;

            this.cmdCancel.Location = new System.Drawing.Point(111, 96);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 11;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);

            this.cmdOk.Location = new System.Drawing.Point(30, 96);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 10;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(216, 128);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cbInitial);
            this.Controls.Add(this.cbOneField);
            this.Controls.Add(this.cbBothFields);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MatchcodeFieldMatchForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox cbBothFields;
        private System.Windows.Forms.CheckBox cbOneField;
        private System.Windows.Forms.CheckBox cbInitial;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOk;
    }
}
