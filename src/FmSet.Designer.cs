namespace TTRec録画予約表作成ソフト
{
    partial class FmSet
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
            this.cmdWrite = new System.Windows.Forms.Button();
            this.cmdReserveView = new System.Windows.Forms.Button();
            this.cmdDuplicateView = new System.Windows.Forms.Button();
            this.cmdQueryView = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTunerNo = new System.Windows.Forms.TextBox();
            this.lblStartupPath = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cmdWrite
            // 
            this.cmdWrite.BackColor = System.Drawing.Color.Tomato;
            this.cmdWrite.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdWrite.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold);
            this.cmdWrite.Location = new System.Drawing.Point(8, 4);
            this.cmdWrite.Name = "cmdWrite";
            this.cmdWrite.Size = new System.Drawing.Size(44, 19);
            this.cmdWrite.TabIndex = 1;
            this.cmdWrite.Text = "Write";
            this.cmdWrite.UseVisualStyleBackColor = false;
            this.cmdWrite.Click += new System.EventHandler(this.cmdWrite_Click);
            // 
            // cmdReserveView
            // 
            this.cmdReserveView.BackColor = System.Drawing.Color.Yellow;
            this.cmdReserveView.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdReserveView.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold);
            this.cmdReserveView.Location = new System.Drawing.Point(150, 4);
            this.cmdReserveView.Name = "cmdReserveView";
            this.cmdReserveView.Size = new System.Drawing.Size(80, 19);
            this.cmdReserveView.TabIndex = 2;
            this.cmdReserveView.Text = "予約一覧";
            this.cmdReserveView.UseVisualStyleBackColor = false;
            this.cmdReserveView.Click += new System.EventHandler(this.cmdReserveView_Click);
            // 
            // cmdDuplicateView
            // 
            this.cmdDuplicateView.BackColor = System.Drawing.Color.Yellow;
            this.cmdDuplicateView.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdDuplicateView.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold);
            this.cmdDuplicateView.Location = new System.Drawing.Point(234, 4);
            this.cmdDuplicateView.Name = "cmdDuplicateView";
            this.cmdDuplicateView.Size = new System.Drawing.Size(80, 19);
            this.cmdDuplicateView.TabIndex = 3;
            this.cmdDuplicateView.Text = "重複一覧";
            this.cmdDuplicateView.UseVisualStyleBackColor = false;
            this.cmdDuplicateView.Click += new System.EventHandler(this.cmdDuplicateView_Click);
            // 
            // cmdQueryView
            // 
            this.cmdQueryView.BackColor = System.Drawing.Color.Yellow;
            this.cmdQueryView.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdQueryView.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold);
            this.cmdQueryView.Location = new System.Drawing.Point(318, 4);
            this.cmdQueryView.Name = "cmdQueryView";
            this.cmdQueryView.Size = new System.Drawing.Size(96, 19);
            this.cmdQueryView.TabIndex = 4;
            this.cmdQueryView.Text = "自動予約一覧";
            this.cmdQueryView.UseVisualStyleBackColor = false;
            this.cmdQueryView.Click += new System.EventHandler(this.cmdQueryView_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.BackColor = System.Drawing.Color.Yellow;
            this.cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdClose.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold);
            this.cmdClose.Location = new System.Drawing.Point(644, 4);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(48, 19);
            this.cmdClose.TabIndex = 5;
            this.cmdClose.Text = "Close";
            this.cmdClose.UseVisualStyleBackColor = false;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.label1.Location = new System.Drawing.Point(60, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 12);
            this.label1.Text = "ﾁｭｰﾅｰNo.";
            // 
            // txtTunerNo
            // 
            this.txtTunerNo.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.txtTunerNo.Location = new System.Drawing.Point(118, 4);
            this.txtTunerNo.Name = "txtTunerNo";
            this.txtTunerNo.Size = new System.Drawing.Size(28, 19);
            this.txtTunerNo.TabIndex = 0;
            // 
            // lblStartupPath
            // 
            this.lblStartupPath.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblStartupPath.Location = new System.Drawing.Point(8, 28);
            this.lblStartupPath.Name = "lblStartupPath";
            this.lblStartupPath.Size = new System.Drawing.Size(684, 14);
            this.lblStartupPath.Text = "lblStartupPath";
            // 
            // FmSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.ClientSize = new System.Drawing.Size(700, 580);
            this.Controls.Add(this.cmdWrite);
            this.Controls.Add(this.cmdReserveView);
            this.Controls.Add(this.cmdDuplicateView);
            this.Controls.Add(this.cmdQueryView);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtTunerNo);
            this.Controls.Add(this.lblStartupPath);
            this.Name = "FmSet";
            this.Text = "Setting of Recorded File's Place and Tables View";
            this.Load += new System.EventHandler(this.FmSet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button cmdWrite;
        private System.Windows.Forms.Button cmdReserveView;
        private System.Windows.Forms.Button cmdDuplicateView;
        private System.Windows.Forms.Button cmdQueryView;
        private System.Windows.Forms.Button cmdClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTunerNo;
        private System.Windows.Forms.Label lblStartupPath;
    }
}
