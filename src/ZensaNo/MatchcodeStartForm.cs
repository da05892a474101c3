/*
 * Dialog that picks where a matchcode component starts: left, right, a character position or a
 * word number. The constructor enables each radio button only if its flag is in the allowed mask,
 * and checks the one equal to the current start. It then loads the shared start position into both
 * spinners and syncs their enabled state. OK reads the selection back into Start and StartPos,
 * which GetStart and GetStartPos return.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuadeVik;
using TalriRex.Resources;
using MatchcodeStart = QuadeVik.mdMatchcodeComponent.MatchcodeStart;

namespace ZensaNo
{
    public class MatchcodeStartForm : System.Windows.Forms.Form
    {
        MatchcodeStart Start;
        int StartPos;

        public MatchcodeStartForm(MatchcodeStart start_, int startPos_, MatchcodeStart allowedStarts_)
        {
            Start = start_;
            StartPos = startPos_;
            InitializeComponent();
            // Start is compared for equality rather than as a mask. The button matching the
            // current start is checked, and none is checked if that start is not allowed.
            rbLeft.Checked = ((allowedStarts_ & MatchcodeStart.Left) != 0) && (Start == MatchcodeStart.Left);
            rbLeft.Enabled = ((allowedStarts_ & MatchcodeStart.Left) != 0);
            rbRight.Checked = ((allowedStarts_ & MatchcodeStart.Right) != 0) && (Start == MatchcodeStart.Right);
            rbRight.Enabled = ((allowedStarts_ & MatchcodeStart.Right) != 0);
            rbPosition.Checked = ((allowedStarts_ & MatchcodeStart.StartAtPos) != 0) && (Start == MatchcodeStart.StartAtPos);
            rbPosition.Enabled = ((allowedStarts_ & MatchcodeStart.StartAtPos) != 0);
            rbWord.Checked = ((allowedStarts_ & MatchcodeStart.StartAtWord) != 0) && (Start == MatchcodeStart.StartAtWord);
            rbWord.Enabled = ((allowedStarts_ & MatchcodeStart.StartAtWord) != 0);
            // The same StartPos seeds both spinners, clamped to their 1 to 254 range; for example,
            // 0 shows as 1 in each.
            edPosition.Value = Math.Min(Math.Max(edPosition.Minimum, StartPos), edPosition.Maximum);
            edWord.Value = Math.Min(Math.Max(edWord.Minimum, StartPos), edWord.Maximum);
            // Called directly so that, from the start, each spinner is enabled only when its own
            // button is enabled and checked; afterwards the buttons' Click events keep this in
            // sync.
            rbStart_Click(null, null);
        }

        public MatchcodeStart GetStart()
        {
            return Start;
        }

        public int GetStartPos()
        {
            return StartPos;
        }

        private void rbStart_Click(object sender_, EventArgs e_)
        {
            edPosition.Enabled = rbPosition.Enabled && rbPosition.Checked;
            edWord.Enabled = rbWord.Enabled && rbWord.Checked;
        }

        private void cmdOk_Click(object sender_, EventArgs e_)
        {
            // StartPos is reset to 0, so Left and Right report no position. If no enabled button
            // is checked, Start keeps its incoming value while StartPos still becomes 0.
            StartPos = 0;
            if (rbLeft.Checked && rbLeft.Enabled)
                Start = MatchcodeStart.Left;
            else if (rbRight.Checked && rbRight.Enabled)
                Start = MatchcodeStart.Right;
            else if (rbPosition.Checked && rbPosition.Enabled) {
                Start = MatchcodeStart.StartAtPos;
                StartPos = (int)edPosition.Value;
            }
            else if (rbWord.Checked && rbWord.Enabled)
            {
                Start = MatchcodeStart.StartAtWord;
                StartPos = (int)edWord.Value;
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MatchcodeStartForm));
            this.rbLeft = new System.Windows.Forms.RadioButton();
            this.rbRight = new System.Windows.Forms.RadioButton();
            this.rbPosition = new System.Windows.Forms.RadioButton();
            this.rbWord = new System.Windows.Forms.RadioButton();
            this.edPosition = new System.Windows.Forms.NumericUpDown();
            this.edWord = new System.Windows.Forms.NumericUpDown();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.edPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edWord)).BeginInit();
            this.SuspendLayout();

            this.rbLeft.BackColor = System.Drawing.Color.Transparent;
            this.rbLeft.Location = new System.Drawing.Point(9, 9);
            this.rbLeft.Name = "rbLeft";
            this.rbLeft.Size = new System.Drawing.Size(75, 23);
            this.rbLeft.TabIndex = 0;
            this.rbLeft.TabStop = true;
            this.rbLeft.Text = "Left";
            this.rbLeft.UseVisualStyleBackColor = false;
            this.rbLeft.Click += new System.EventHandler(this.rbStart_Click);

            this.rbRight.BackColor = System.Drawing.Color.Transparent;
            this.rbRight.Location = new System.Drawing.Point(9, 38);
            this.rbRight.Name = "rbRight";
            this.rbRight.Size = new System.Drawing.Size(75, 23);
            this.rbRight.TabIndex = 1;
            this.rbRight.TabStop = true;
            this.rbRight.Text = "Right";
            this.rbRight.UseVisualStyleBackColor = false;
            this.rbRight.Click += new System.EventHandler(this.rbStart_Click);

            this.rbPosition.BackColor = System.Drawing.Color.Transparent;
            this.rbPosition.Location = new System.Drawing.Point(9, 67);
            this.rbPosition.Name = "rbPosition";
            this.rbPosition.Size = new System.Drawing.Size(75, 23);
            this.rbPosition.TabIndex = 2;
            this.rbPosition.TabStop = true;
            this.rbPosition.Text = "Position:";
            this.rbPosition.UseVisualStyleBackColor = false;
            this.rbPosition.Click += new System.EventHandler(this.rbStart_Click);

            this.rbWord.BackColor = System.Drawing.Color.Transparent;
            this.rbWord.Location = new System.Drawing.Point(9, 96);
            this.rbWord.Name = "rbWord";
            this.rbWord.Size = new System.Drawing.Size(75, 23);
            this.rbWord.TabIndex = 3;
            this.rbWord.TabStop = true;
            this.rbWord.Text = "Word:";
            this.rbWord.UseVisualStyleBackColor = false;
            this.rbWord.Click += new System.EventHandler(this.rbStart_Click);

            this.edPosition.Location = new System.Drawing.Point(90, 70);
            this.edPosition.Maximum = new decimal(new int[] { 254, 0, 0, 0 });
            this.edPosition.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.edPosition.Name = "edPosition";
            this.edPosition.Size = new System.Drawing.Size(49, 20);
            this.edPosition.TabIndex = 4;
            this.edPosition.Value = new decimal(new int[] { 1, 0, 0, 0 });

            this.edWord.Location = new System.Drawing.Point(90, 99);
            this.edWord.Maximum = new decimal(new int[] { 254, 0, 0, 0 });
            this.edWord.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.edWord.Name = "edWord";
            this.edWord.Size = new System.Drawing.Size(49, 20);
            this.edWord.TabIndex = 5;
            this.edWord.Value = new decimal(new int[] { 1, 0, 0, 0 });

            this.cmdOk.Location = new System.Drawing.Point(9, 125);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 6;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);

            this.cmdCancel.Location = new System.Drawing.Point(90, 125);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 7;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(172, 158);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.edWord);
            this.Controls.Add(this.edPosition);
            this.Controls.Add(this.rbWord);
            this.Controls.Add(this.rbPosition);
            this.Controls.Add(this.rbRight);
            this.Controls.Add(this.rbLeft);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MatchcodeStartForm";
            ((System.ComponentModel.ISupportInitialize)(this.edPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edWord)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RadioButton rbLeft;
        private System.Windows.Forms.RadioButton rbRight;
        private System.Windows.Forms.RadioButton rbPosition;
        private System.Windows.Forms.RadioButton rbWord;
        private System.Windows.Forms.NumericUpDown edPosition;
        private System.Windows.Forms.NumericUpDown edWord;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;
    }
}
