namespace Portal
{
    partial class CoWordAnalysis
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoWordAnalysis));
            this.BTN_CoWordCount = new System.Windows.Forms.Button();
            this.TBX_CoWordFile = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.BTN_SelectFile = new System.Windows.Forms.Button();
            this.BTN_Demo = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.LBL_Status = new System.Windows.Forms.ToolStripStatusLabel();
            this.TPB_Status = new System.Windows.Forms.ToolStripProgressBar();
            this.CBX_CoType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BTN_CoWordCount
            // 
            this.BTN_CoWordCount.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BTN_CoWordCount.ForeColor = System.Drawing.Color.FromArgb(128, 64, 64);
            this.BTN_CoWordCount.Location = new System.Drawing.Point(154, 168);
            this.BTN_CoWordCount.Name = "BTN_CoWordCount";
            this.BTN_CoWordCount.Size = new System.Drawing.Size(66, 59);
            this.BTN_CoWordCount.TabIndex = 0;
            this.BTN_CoWordCount.Text = "共现分析";
            this.BTN_CoWordCount.UseVisualStyleBackColor = true;
            this.BTN_CoWordCount.Click += new System.EventHandler(this.BTN_CoWordCount_Click);
            // 
            // TBX_CoWordFile
            // 
            this.TBX_CoWordFile.ForeColor = System.Drawing.Color.DarkGray;
            this.TBX_CoWordFile.Location = new System.Drawing.Point(101, 26);
            this.TBX_CoWordFile.Name = "TBX_CoWordFile";
            this.TBX_CoWordFile.Size = new System.Drawing.Size(276, 21);
            this.TBX_CoWordFile.TabIndex = 1;
            this.TBX_CoWordFile.Text = "点击浏览，选择相关文档";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "选择要分析的文档";
            // 
            // BTN_SelectFile
            // 
            this.BTN_SelectFile.Image = ((System.Drawing.Image)(resources.GetObject("BTN_SelectFile.Image")));
            this.BTN_SelectFile.Location = new System.Drawing.Point(356, 29);
            this.BTN_SelectFile.Name = "BTN_SelectFile";
            this.BTN_SelectFile.Size = new System.Drawing.Size(20, 17);
            this.BTN_SelectFile.TabIndex = 3;
            this.BTN_SelectFile.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.BTN_SelectFile.UseVisualStyleBackColor = true;
            this.BTN_SelectFile.Click += new System.EventHandler(this.BTN_SelectFile_Click);
            // 
            // BTN_Demo
            // 
            this.BTN_Demo.Location = new System.Drawing.Point(301, 0);
            this.BTN_Demo.Name = "BTN_Demo";
            this.BTN_Demo.Size = new System.Drawing.Size(75, 23);
            this.BTN_Demo.TabIndex = 4;
            this.BTN_Demo.Text = "帮助文档?";
            this.BTN_Demo.UseVisualStyleBackColor = true;
            this.BTN_Demo.Click += new System.EventHandler(this.BTN_Demo_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LBL_Status,
            this.TPB_Status});
            this.statusStrip1.Location = new System.Drawing.Point(0, 298);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(419, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // LBL_Status
            // 
            this.LBL_Status.Name = "LBL_Status";
            this.LBL_Status.Size = new System.Drawing.Size(131, 17);
            this.LBL_Status.Text = "欢迎使用共现分析平台!";
            // 
            // TPB_Status
            // 
            this.TPB_Status.Name = "TPB_Status";
            this.TPB_Status.Size = new System.Drawing.Size(100, 16);
            // 
            // CBX_CoType
            // 
            this.CBX_CoType.FormattingEnabled = true;
            this.CBX_CoType.Items.AddRange(new object[] {
            "词共现",
            "景区共现"});
            this.CBX_CoType.Location = new System.Drawing.Point(301, 68);
            this.CBX_CoType.Name = "CBX_CoType";
            this.CBX_CoType.Size = new System.Drawing.Size(76, 20);
            this.CBX_CoType.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(245, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "共现类型";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(67, 285);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(350, 10);
            this.label3.TabIndex = 8;
            this.label3.Text = "参考文献：网络游记中的景区共现现象分析[J]. 旅游科学,2011(2):39-46/72.";
            // 
            // CoWordAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(419, 320);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CBX_CoType);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.BTN_Demo);
            this.Controls.Add(this.BTN_SelectFile);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TBX_CoWordFile);
            this.Controls.Add(this.BTN_CoWordCount);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "CoWordAnalysis";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "共现分析程序<<文本挖掘工具包V2.00";
            this.Load += new System.EventHandler(this.CoWordAnalysis_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button BTN_CoWordCount;
        private System.Windows.Forms.TextBox TBX_CoWordFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BTN_SelectFile;
        private System.Windows.Forms.Button BTN_Demo;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel LBL_Status;
        private System.Windows.Forms.ToolStripProgressBar TPB_Status;
        private System.Windows.Forms.ComboBox CBX_CoType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
    }
}
