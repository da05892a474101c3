namespace ZensaNo
{
    partial class EvaluateOptForm
    {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvaluateOptForm));
            this.btnClose = new System.Windows.Forms.Button();
            this.stEvaluationInfo = new System.Windows.Forms.Label();
            this.pbEvaluationIcon = new System.Windows.Forms.PictureBox();
            this.lvStatusInfo = new System.Windows.Forms.ListView();
            this.colLink = new System.Windows.Forms.ColumnHeader();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.stMatchcodeStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbEvaluationIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.btnClose.Location = new System.Drawing.Point(203, 279);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // stEvaluationInfo
            // 
            this.stEvaluationInfo.BackColor = System.Drawing.Color.Transparent;
            this.stEvaluationInfo.Location = new System.Drawing.Point(138, 44);
            this.stEvaluationInfo.Name = "stEvaluationInfo";
            this.stEvaluationInfo.Size = new System.Drawing.Size(308, 76);
            this.stEvaluationInfo.TabIndex = 1;
            this.stEvaluationInfo.Text = "This Matchcode's properties satisfy the condition needed for efficient clustering.  Benchmarking tests should return high throughput.";
            // 
            // pbEvaluationIcon
            // 
            this.pbEvaluationIcon.BackColor = System.Drawing.Color.Transparent;
            this.pbEvaluationIcon.Image = global::TalriRex.Properties.Resources.checkmark;
            this.pbEvaluationIcon.Location = new System.Drawing.Point(17, 22);
            this.pbEvaluationIcon.Name = "pbEvaluationIcon";
            this.pbEvaluationIcon.Size = new System.Drawing.Size(98, 98);
            this.pbEvaluationIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbEvaluationIcon.TabIndex = 3;
            this.pbEvaluationIcon.TabStop = false;
            // 
            // lvStatusInfo
            // 
            this.lvStatusInfo.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lvStatusInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colLink});
            this.lvStatusInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvStatusInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvStatusInfo.Location = new System.Drawing.Point(17, 139);
            this.lvStatusInfo.MultiSelect = false;
            this.lvStatusInfo.Name = "lvStatusInfo";
            this.lvStatusInfo.Size = new System.Drawing.Size(429, 120);
            this.lvStatusInfo.SmallImageList = this.imgList;
            this.lvStatusInfo.TabIndex = 4;
            this.lvStatusInfo.UseCompatibleStateImageBehavior = false;
            this.lvStatusInfo.View = System.Windows.Forms.View.Details;
            this.lvStatusInfo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvStatusInfo_MouseClick);
            // 
            // colLink
            // 
            this.colLink.Text = "Click on links for more detailed info.";
            this.colLink.Width = 422;
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "Success.ico");
            this.imgList.Images.SetKeyName(1, "Error.ico");
            // 
            // stMatchcodeStatus
            // 
            this.stMatchcodeStatus.BackColor = System.Drawing.Color.Transparent;
            this.stMatchcodeStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stMatchcodeStatus.Location = new System.Drawing.Point(130, 22);
            this.stMatchcodeStatus.Name = "stMatchcodeStatus";
            this.stMatchcodeStatus.Size = new System.Drawing.Size(295, 20);
            this.stMatchcodeStatus.TabIndex = 5;
            this.stMatchcodeStatus.Text = "Optimized Matchcode:";
            // 
            // EvaluateOptForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 311);
            this.Controls.Add(this.stMatchcodeStatus);
            this.Controls.Add(this.lvStatusInfo);
            this.Controls.Add(this.pbEvaluationIcon);
            this.Controls.Add(this.stEvaluationInfo);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EvaluateOptForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Evaluate Matchcode";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pbEvaluationIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label stEvaluationInfo;
        private System.Windows.Forms.PictureBox pbEvaluationIcon;
        private System.Windows.Forms.ListView lvStatusInfo;
        private System.Windows.Forms.ColumnHeader colLink;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.Label stMatchcodeStatus;
    }
}
