namespace Portal
{
    partial class ENWordFrec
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ENWordFrec));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.TBX_ENWordFile = new System.Windows.Forms.TextBox();
            this.BTN_ENWordFile = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.TBX_ENWordStopWord = new System.Windows.Forms.TextBox();
            this.TBX_ENSYNWord = new System.Windows.Forms.TextBox();
            this.BTN_OpenENStopWord = new System.Windows.Forms.Button();
            this.BTN_OpenENSYNWOrd = new System.Windows.Forms.Button();
            this.BTN_EditENStopWord = new System.Windows.Forms.Button();
            this.BTN_EditENSYNWord = new System.Windows.Forms.Button();
            this.BTN_ENWordFrec = new System.Windows.Forms.Button();
            this.DGV_ENWordResult = new System.Windows.Forms.DataGridView();
            this.ENWordName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ENWordCnt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BTN_ENWordResultSave = new System.Windows.Forms.Button();
            this.CBX_OneWordOutput = new System.Windows.Forms.ComboBox();
            this.TBX_WordFrecCnt = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.LBL_ENMessage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_ENWordResult)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "选择待词频统计文件";
            // 
            // TBX_ENWordFile
            // 
            this.TBX_ENWordFile.Location = new System.Drawing.Point(126, 31);
            this.TBX_ENWordFile.Name = "TBX_ENWordFile";
            this.TBX_ENWordFile.Size = new System.Drawing.Size(288, 21);
            this.TBX_ENWordFile.TabIndex = 1;
            // 
            // BTN_ENWordFile
            // 
            this.BTN_ENWordFile.Image = ((System.Drawing.Image)(resources.GetObject("BTN_ENWordFile.Image")));
            this.BTN_ENWordFile.Location = new System.Drawing.Point(395, 33);
            this.BTN_ENWordFile.Name = "BTN_ENWordFile";
            this.BTN_ENWordFile.Size = new System.Drawing.Size(19, 19);
            this.BTN_ENWordFile.TabIndex = 2;
            this.BTN_ENWordFile.UseVisualStyleBackColor = true;
            this.BTN_ENWordFile.Click += new System.EventHandler(this.BTN_ENWordFile_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(49, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "配置停用词表";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(49, 119);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "配置同义词表";
            // 
            // TBX_ENWordStopWord
            // 
            this.TBX_ENWordStopWord.Location = new System.Drawing.Point(126, 72);
            this.TBX_ENWordStopWord.Name = "TBX_ENWordStopWord";
            this.TBX_ENWordStopWord.Size = new System.Drawing.Size(288, 21);
            this.TBX_ENWordStopWord.TabIndex = 3;
            // 
            // TBX_ENSYNWord
            // 
            this.TBX_ENSYNWord.Location = new System.Drawing.Point(126, 111);
            this.TBX_ENSYNWord.Name = "TBX_ENSYNWord";
            this.TBX_ENSYNWord.Size = new System.Drawing.Size(288, 21);
            this.TBX_ENSYNWord.TabIndex = 4;
            // 
            // BTN_OpenENStopWord
            // 
            this.BTN_OpenENStopWord.Image = ((System.Drawing.Image)(resources.GetObject("BTN_OpenENStopWord.Image")));
            this.BTN_OpenENStopWord.Location = new System.Drawing.Point(395, 76);
            this.BTN_OpenENStopWord.Name = "BTN_OpenENStopWord";
            this.BTN_OpenENStopWord.Size = new System.Drawing.Size(18, 17);
            this.BTN_OpenENStopWord.TabIndex = 5;
            this.BTN_OpenENStopWord.UseVisualStyleBackColor = true;
            this.BTN_OpenENStopWord.Click += new System.EventHandler(this.BTN_OpenENStopWord_Click);
            // 
            // BTN_OpenENSYNWOrd
            // 
            this.BTN_OpenENSYNWOrd.Image = ((System.Drawing.Image)(resources.GetObject("BTN_OpenENSYNWOrd.Image")));
            this.BTN_OpenENSYNWOrd.Location = new System.Drawing.Point(395, 111);
            this.BTN_OpenENSYNWOrd.Name = "BTN_OpenENSYNWOrd";
            this.BTN_OpenENSYNWOrd.Size = new System.Drawing.Size(17, 20);
            this.BTN_OpenENSYNWOrd.TabIndex = 6;
            this.BTN_OpenENSYNWOrd.UseVisualStyleBackColor = true;
            this.BTN_OpenENSYNWOrd.Click += new System.EventHandler(this.BTN_OpenENSYNWOrd_Click);
            // 
            // BTN_EditENStopWord
            // 
            this.BTN_EditENStopWord.Location = new System.Drawing.Point(419, 71);
            this.BTN_EditENStopWord.Name = "BTN_EditENStopWord";
            this.BTN_EditENStopWord.Size = new System.Drawing.Size(37, 23);
            this.BTN_EditENStopWord.TabIndex = 7;
            this.BTN_EditENStopWord.Text = "编辑";
            this.BTN_EditENStopWord.UseVisualStyleBackColor = true;
            this.BTN_EditENStopWord.Click += new System.EventHandler(this.BTN_EditENStopWord_Click);
            // 
            // BTN_EditENSYNWord
            // 
            this.BTN_EditENSYNWord.Location = new System.Drawing.Point(418, 111);
            this.BTN_EditENSYNWord.Name = "BTN_EditENSYNWord";
            this.BTN_EditENSYNWord.Size = new System.Drawing.Size(38, 23);
            this.BTN_EditENSYNWord.TabIndex = 8;
            this.BTN_EditENSYNWord.Text = "编辑";
            this.BTN_EditENSYNWord.UseVisualStyleBackColor = true;
            this.BTN_EditENSYNWord.Click += new System.EventHandler(this.BTN_EditENSYNWord_Click);
            // 
            // BTN_ENWordFrec
            // 
            this.BTN_ENWordFrec.Location = new System.Drawing.Point(194, 139);
            this.BTN_ENWordFrec.Name = "BTN_ENWordFrec";
            this.BTN_ENWordFrec.Size = new System.Drawing.Size(79, 30);
            this.BTN_ENWordFrec.TabIndex = 9;
            this.BTN_ENWordFrec.Text = "一键分词";
            this.BTN_ENWordFrec.UseVisualStyleBackColor = true;
            this.BTN_ENWordFrec.Click += new System.EventHandler(this.BTN_ENWordFrec_Click);
            // 
            // DGV_ENWordResult
            // 
            this.DGV_ENWordResult.AllowUserToResizeColumns = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DGV_ENWordResult.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Maroon;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGV_ENWordResult.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DGV_ENWordResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV_ENWordResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ENWordName,
            this.ENWordCnt});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV_ENWordResult.DefaultCellStyle = dataGridViewCellStyle3;
            this.DGV_ENWordResult.Location = new System.Drawing.Point(171, 175);
            this.DGV_ENWordResult.Name = "DGV_ENWordResult";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGV_ENWordResult.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.DGV_ENWordResult.RowTemplate.Height = 23;
            this.DGV_ENWordResult.Size = new System.Drawing.Size(285, 204);
            this.DGV_ENWordResult.TabIndex = 10;
            // 
            // ENWordName
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ENWordName.DefaultCellStyle = dataGridViewCellStyle5;
            this.ENWordName.HeaderText = "英文单词";
            this.ENWordName.Name = "ENWordName";
            // 
            // ENWordCnt
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ENWordCnt.DefaultCellStyle = dataGridViewCellStyle6;
            this.ENWordCnt.HeaderText = "出现次数";
            this.ENWordCnt.Name = "ENWordCnt";
            // 
            // BTN_ENWordResultSave
            // 
            this.BTN_ENWordResultSave.Location = new System.Drawing.Point(2, 269);
            this.BTN_ENWordResultSave.Name = "BTN_ENWordResultSave";
            this.BTN_ENWordResultSave.Size = new System.Drawing.Size(163, 23);
            this.BTN_ENWordResultSave.TabIndex = 11;
            this.BTN_ENWordResultSave.Text = "将结果保存为.txt<<";
            this.BTN_ENWordResultSave.UseVisualStyleBackColor = true;
            this.BTN_ENWordResultSave.Click += new System.EventHandler(this.BTN_ENWordResultSave_Click);
            // 
            // CBX_OneWordOutput
            // 
            this.CBX_OneWordOutput.FormattingEnabled = true;
            this.CBX_OneWordOutput.Items.AddRange(new object[] {
            "是",
            "否"});
            this.CBX_OneWordOutput.Location = new System.Drawing.Point(110, 192);
            this.CBX_OneWordOutput.Name = "CBX_OneWordOutput";
            this.CBX_OneWordOutput.Size = new System.Drawing.Size(39, 20);
            this.CBX_OneWordOutput.TabIndex = 12;
            this.CBX_OneWordOutput.Text = "否";
            // 
            // TBX_WordFrecCnt
            // 
            this.TBX_WordFrecCnt.Location = new System.Drawing.Point(91, 234);
            this.TBX_WordFrecCnt.Name = "TBX_WordFrecCnt";
            this.TBX_WordFrecCnt.Size = new System.Drawing.Size(25, 21);
            this.TBX_WordFrecCnt.TabIndex = 13;
            this.TBX_WordFrecCnt.Text = "2";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 196);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 12);
            this.label4.TabIndex = 14;
            this.label4.Text = "是否允许输出单字";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 240);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 12);
            this.label5.TabIndex = 14;
            this.label5.Text = "出现次数不小于";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(117, 240);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 15;
            this.label6.Text = "词或词语";
            // 
            // LBL_ENMessage
            // 
            this.LBL_ENMessage.AutoSize = true;
            this.LBL_ENMessage.Location = new System.Drawing.Point(280, 151);
            this.LBL_ENMessage.Name = "LBL_ENMessage";
            this.LBL_ENMessage.Size = new System.Drawing.Size(0, 12);
            this.LBL_ENMessage.TabIndex = 16;
            // 
            // ENWordFrec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 383);
            this.Controls.Add(this.LBL_ENMessage);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.TBX_WordFrecCnt);
            this.Controls.Add(this.CBX_OneWordOutput);
            this.Controls.Add(this.BTN_ENWordResultSave);
            this.Controls.Add(this.DGV_ENWordResult);
            this.Controls.Add(this.BTN_ENWordFrec);
            this.Controls.Add(this.BTN_EditENSYNWord);
            this.Controls.Add(this.BTN_EditENStopWord);
            this.Controls.Add(this.BTN_OpenENSYNWOrd);
            this.Controls.Add(this.BTN_OpenENStopWord);
            this.Controls.Add(this.TBX_ENSYNWord);
            this.Controls.Add(this.TBX_ENWordStopWord);
            this.Controls.Add(this.BTN_ENWordFile);
            this.Controls.Add(this.TBX_ENWordFile);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "ENWordFrec";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "英文词频统计<<文本挖掘工具包V2.00";
            this.Load += new System.EventHandler(this.ENWordFrec_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_ENWordResult)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TBX_ENWordFile;
        private System.Windows.Forms.Button BTN_ENWordFile;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TBX_ENWordStopWord;
        private System.Windows.Forms.TextBox TBX_ENSYNWord;
        private System.Windows.Forms.Button BTN_OpenENStopWord;
        private System.Windows.Forms.Button BTN_OpenENSYNWOrd;
        private System.Windows.Forms.Button BTN_EditENStopWord;
        private System.Windows.Forms.Button BTN_EditENSYNWord;
        private System.Windows.Forms.Button BTN_ENWordFrec;
        private System.Windows.Forms.DataGridView DGV_ENWordResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn ENWordName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ENWordCnt;
        private System.Windows.Forms.Button BTN_ENWordResultSave;
        private System.Windows.Forms.ComboBox CBX_OneWordOutput;
        private System.Windows.Forms.TextBox TBX_WordFrecCnt;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label LBL_ENMessage;
    }
}
