/*
 * Dialog that edits a component size and an optional maximum word count, where a word count of 0
 * means no limit. The constructor clamps both incoming values into the spinners' 1 to 254 range
 * and checks the word-limit box only for a positive count. OK writes back the size and either the
 * word spinner's value or 0, and GetSize and GetMaxWords return them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuadeVik;
using TalriRex.Resources;

namespace ZensaNo
{
    public class MatchcodeSizeForm : System.Windows.Forms.Form
    {
        int CompSize;
        int MaxWords;

        public MatchcodeSizeForm(int size_, int maxWords_)
        {
            CompSize = size_;
            MaxWords = maxWords_;
            InitializeComponent();
            // NumericUpDown.Value throws on out-of-range values, so the incoming value is clamped
            // first; a size of 0 shows as 1, and 300 shows as 254.
            edSize.Value = Math.Max(Math.Min(edSize.Maximum, CompSize), edSize.Minimum);
            cbMaxWords.Checked = MaxWords > 0;
            edMaxWords.Value = Math.Max(Math.Min(edMaxWords.Maximum, MaxWords), edMaxWords.Minimum);
            // Called directly because leaving Checked at its default false raises no
            // CheckedChanged event, so the word spinner's enabled state would otherwise never be
            // set.
            cbMaxWords_CheckedChanged(null, null);
        }

        public int GetSize()
        {
            return CompSize;
        }

        public int GetMaxWords()
        {
            return MaxWords;
        }

        private void cbMaxWords_CheckedChanged(object sender_, EventArgs e_)
        {
            edMaxWords.Enabled = cbMaxWords.Checked;
        }

        private void cmdOk_Click(object sender_, EventArgs e_)
        {
            CompSize = (int)edSize.Value;
            MaxWords = cbMaxWords.Checked ? (int)edMaxWords.Value : 0;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MatchcodeSizeForm));
            this.stSize = new System.Windows.Forms.Label();
            this.edSize = new System.Windows.Forms.NumericUpDown();
            this.cbMaxWords = new System.Windows.Forms.CheckBox();
            this.edMaxWords = new System.Windows.Forms.NumericUpDown();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.edSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edMaxWords)).BeginInit();
            this.SuspendLayout();

            this.stSize.Location = new System.Drawing.Point(9, 9);
            this.stSize.Name = "stSize";
            this.stSize.Size = new System.Drawing.Size(50, 23);
            this.stSize.TabIndex = 0;
            this.stSize.Text = "Size:";
            this.stSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.edSize.Location = new System.Drawing.Point(66, 11);
            this.edSize.Maximum = new decimal(new int[] { 254, 0, 0, 0 });
            this.edSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.edSize.Name = "edSize";
            this.edSize.Size = new System.Drawing.Size(47, 20);
            this.edSize.TabIndex = 1;
            this.edSize.Value = new decimal(new int[] { 1, 0, 0, 0 });

            this.cbMaxWords.Location = new System.Drawing.Point(12, 36);
            this.cbMaxWords.Name = "cbMaxWords";
            this.cbMaxWords.Size = new System.Drawing.Size(164, 23);
            this.cbMaxWords.TabIndex = 2;
            this.cbMaxWords.Text = "Maximum number of words:";
            this.cbMaxWords.UseVisualStyleBackColor = true;
            this.cbMaxWords.CheckedChanged += new System.EventHandler(this.cbMaxWords_CheckedChanged);

            this.edMaxWords.Location = new System.Drawing.Point(182, 38);
            this.edMaxWords.Maximum = new decimal(new int[] { 254, 0, 0, 0 });
            this.edMaxWords.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.edMaxWords.Name = "edMaxWords";
            this.edMaxWords.Size = new System.Drawing.Size(47, 20);
            this.edMaxWords.TabIndex = 3;
            this.edMaxWords.Value = new decimal(new int[] { 1, 0, 0, 0 });

            this.cmdCancel.Location = new System.Drawing.Point(122, 65);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 9;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);

            this.cmdOk.Location = new System.Drawing.Point(41, 65);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 8;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(238, 96);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.edMaxWords);
            this.Controls.Add(this.cbMaxWords);
            this.Controls.Add(this.edSize);
            this.Controls.Add(this.stSize);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MatchcodeSizeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.edSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edMaxWords)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label stSize;
        private System.Windows.Forms.NumericUpDown edSize;
        private System.Windows.Forms.CheckBox cbMaxWords;
        private System.Windows.Forms.NumericUpDown edMaxWords;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOk;
    }
}
