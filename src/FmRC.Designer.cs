using System.Drawing;
using System.Windows.Forms;

namespace TTRec録画予約表作成ソフト
{
    partial class FmRC
    {
        private System.ComponentModel.IContainer components = null;

        private Panel pnlStory;
        private Label label1;
        private Label Label33;
        private Label Label32;
        private Label Label34;
        private Label Label46;
        private Label Label31;
        private Label Label45;
        private Label Label43;
        private Label Label42;
        private Label Label41;
        private Label Label37;
        private Label Label36;
        private Label Label39;
        private Label Label38;
        private Label Label40;
        private Label Label35;
        private Label Label44;
        internal Button cmdNonReserveListClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlStory = new Panel();
            this.label1 = new Label();
            this.Label33 = new Label();
            this.Label32 = new Label();
            this.Label34 = new Label();
            this.Label46 = new Label();
            this.Label31 = new Label();
            this.Label45 = new Label();
            this.Label43 = new Label();
            this.Label42 = new Label();
            this.Label41 = new Label();
            this.Label37 = new Label();
            this.Label36 = new Label();
            this.Label39 = new Label();
            this.Label38 = new Label();
            this.Label40 = new Label();
            this.Label35 = new Label();
            this.Label44 = new Label();
            this.cmdNonReserveListClose = new Button();
            this.SuspendLayout();
            // 
            // pnlStory
            // 
            this.pnlStory.AutoScroll = true;
            this.pnlStory.Location = new Point(10, 45);
            this.pnlStory.MaximumSize = new Size(650, 978);
            this.pnlStory.MinimumSize = new Size(650, 200);
            this.pnlStory.Name = "pnlStory";
            this.pnlStory.Size = new Size(650, 978);
            this.pnlStory.TabIndex = 0;
            this.pnlStory.Paint += new PaintEventHandler(this.pnlStory_Paint);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label1.ForeColor = Color.DarkBlue;
            this.label1.Location = new Point(10, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(552, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "以下の番組を予約できる時期になりましたが[PC用TVチューナー]もしくは[BDレコーダー等]で未予約です。";
            // 
            // Label33
            // 
            this.Label33.AutoSize = true;
            this.Label33.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.Label33.ForeColor = Color.DarkBlue;
            this.Label33.Location = new Point(74, 30);
            this.Label33.Margin = new Padding(0);
            this.Label33.Name = "Label33";
            this.Label33.Size = new Size(26, 12);
            this.Label33.TabIndex = 10054;
            this.Label33.Text = "ch3";
            // 
            // Label32
            // 
            this.Label32.AutoSize = true;
            this.Label32.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.Label32.ForeColor = Color.DarkBlue;
            this.Label32.Location = new Point(47, 30);
            this.Label32.Margin = new Padding(0);
            this.Label32.Name = "Label32";
            this.Label32.Size = new Size(26, 12);
            this.Label32.TabIndex = 10053;
            this.Label32.Text = "ch2";
            // 
            // Label34
            // 
            this.Label34.AutoSize = true;
            this.Label34.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.Label34.ForeColor = Color.DarkBlue;
            this.Label34.Location = new Point(99, 30);
            this.Label34.Margin = new Padding(0);
            this.Label34.Name = "Label34";
            this.Label34.Size = new Size(27, 12);
            this.Label34.TabIndex = 10052;
            this.Label34.Text = "T##";
            // 
            // Label46
            // 
            this.Label46.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.Label46.ForeColor = Color.DarkBlue;
            this.Label46.Location = new Point(566, 23);
            this.Label46.Margin = new Padding(0);
            this.Label46.Name = "Label46";
            this.Label46.Size = new Size(17, 26);
            this.Label46.TabIndex = 10051;
            this.Label46.Text = "BD";
            // 
            // Label31
            // 
            this.Label31.AutoSize = true;
            this.Label31.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.Label31.ForeColor = Color.DarkBlue;
            this.Label31.Location = new Point(20, 30);
            this.Label31.Margin = new Padding(0);
            this.Label31.Name = "Label31";
            this.Label31.Size = new Size(26, 12);
            this.Label31.TabIndex = 10050;
            this.Label31.Text = "ch1";
            // 
            // Label45
            // 
            this.Label45.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.Label45.ForeColor = Color.DarkBlue;
            this.Label45.Location = new Point(552, 23);
            this.Label45.Margin = new Padding(0);
            this.Label45.Name = "Label45";
            this.Label45.Size = new Size(16, 26);
            this.Label45.TabIndex = 10042;
            this.Label45.Text = "PC";
            // 
            // Label43
            // 
            this.Label43.AutoSize = true;
            this.Label43.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.Label43.ForeColor = Color.DarkBlue;
            this.Label43.Location = new Point(521, 30);
            this.Label43.Margin = new Padding(0);
            this.Label43.Name = "Label43";
            this.Label43.Size = new Size(18, 12);
            this.Label43.TabIndex = 10043;
            this.Label43.Text = "分";
            // 
            // Label42
            // 
            this.Label42.AutoSize = true;
            this.Label42.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.Label42.ForeColor = Color.DarkBlue;
            this.Label42.Location = new Point(502, 30);
            this.Label42.Margin = new Padding(0);
            this.Label42.Name = "Label42";
            this.Label42.Size = new Size(18, 12);
            this.Label42.TabIndex = 10044;
            this.Label42.Text = "時";
            // 
            // Label41
            // 
            this.Label41.AutoSize = true;
            this.Label41.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.Label41.ForeColor = Color.DarkBlue;
            this.Label41.Location = new Point(481, 30);
            this.Label41.Name = "Label41";
            this.Label41.Size = new Size(18, 12);
            this.Label41.TabIndex = 10045;
            this.Label41.Text = "日";
            // 
            // Label37
            // 
            this.Label37.AutoSize = true;
            this.Label37.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.Label37.ForeColor = Color.DarkBlue;
            this.Label37.Location = new Point(368, 30);
            this.Label37.Name = "Label37";
            this.Label37.Size = new Size(31, 12);
            this.Label37.TabIndex = 10046;
            this.Label37.Text = "話数";
            // 
            // Label36
            // 
            this.Label36.AutoSize = true;
            this.Label36.FlatStyle = FlatStyle.Popup;
            this.Label36.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.Label36.ForeColor = Color.DarkBlue;
            this.Label36.Location = new Point(145, 30);
            this.Label36.Margin = new Padding(0);
            this.Label36.Name = "Label36";
            this.Label36.Size = new Size(54, 12);
            this.Label36.TabIndex = 10047;
            this.Label36.Text = "keyword";
            // 
            // Label39
            // 
            this.Label39.AutoSize = true;
            this.Label39.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.Label39.ForeColor = Color.DarkBlue;
            this.Label39.Location = new Point(424, 30);
            this.Label39.Name = "Label39";
            this.Label39.Size = new Size(44, 12);
            this.Label39.TabIndex = 10048;
            this.Label39.Text = "初回年";
            // 
            // Label38
            // 
            this.Label38.AutoSize = true;
            this.Label38.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.Label38.ForeColor = Color.DarkBlue;
            this.Label38.Location = new Point(397, 30);
            this.Label38.Margin = new Padding(0);
            this.Label38.Name = "Label38";
            this.Label38.Size = new Size(31, 12);
            this.Label38.TabIndex = 10049;
            this.Label38.Text = "休数";
            // 
            // Label40
            // 
            this.Label40.AutoSize = true;
            this.Label40.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.Label40.ForeColor = Color.DarkBlue;
            this.Label40.Location = new Point(464, 30);
            this.Label40.Name = "Label40";
            this.Label40.Size = new Size(18, 12);
            this.Label40.TabIndex = 10000;
            this.Label40.Text = "月";
            // 
            // Label35
            // 
            this.Label35.AutoSize = true;
            this.Label35.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.Label35.ForeColor = Color.DarkBlue;
            this.Label35.Location = new Point(122, 30);
            this.Label35.Name = "Label35";
            this.Label35.Size = new Size(18, 12);
            this.Label35.TabIndex = 10001;
            this.Label35.Text = "頭";
            // 
            // Label44
            // 
            this.Label44.AutoSize = true;
            this.Label44.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.Label44.ForeColor = Color.DarkBlue;
            this.Label44.Location = new Point(538, 30);
            this.Label44.Margin = new Padding(0);
            this.Label44.Name = "Label44";
            this.Label44.Size = new Size(18, 12);
            this.Label44.TabIndex = 10000;
            this.Label44.Text = "曜";
            // 
            // cmdNonReserveListClose
            // 
            this.cmdNonReserveListClose.AutoEllipsis = true;
            this.cmdNonReserveListClose.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cmdNonReserveListClose.BackColor = Color.Violet;
            this.cmdNonReserveListClose.FlatStyle = FlatStyle.Popup;
            this.cmdNonReserveListClose.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.cmdNonReserveListClose.ForeColor = Color.Black;
            this.cmdNonReserveListClose.Location = new Point(587, 2);
            this.cmdNonReserveListClose.Margin = new Padding(0);
            this.cmdNonReserveListClose.Name = "cmdNonReserveListClose";
            this.cmdNonReserveListClose.Size = new Size(48, 19);
            this.cmdNonReserveListClose.TabIndex = 10055;
            this.cmdNonReserveListClose.Text = "Close";
            this.cmdNonReserveListClose.UseVisualStyleBackColor = false;
            this.cmdNonReserveListClose.Click += new System.EventHandler(this.cmdNonReserveListClose_Click);
            // 
            // FmRC
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = Color.Snow;
            this.ClientSize = new Size(684, 949);
            this.Controls.Add(this.cmdNonReserveListClose);
            this.Controls.Add(this.Label45);
            this.Controls.Add(this.Label44);
            this.Controls.Add(this.Label35);
            this.Controls.Add(this.Label40);
            this.Controls.Add(this.Label33);
            this.Controls.Add(this.Label32);
            this.Controls.Add(this.Label34);
            this.Controls.Add(this.Label46);
            this.Controls.Add(this.Label31);
            this.Controls.Add(this.Label43);
            this.Controls.Add(this.Label42);
            this.Controls.Add(this.Label41);
            this.Controls.Add(this.Label37);
            this.Controls.Add(this.Label36);
            this.Controls.Add(this.Label39);
            this.Controls.Add(this.Label38);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pnlStory);
            this.ForeColor = Color.Black;
            this.MaximumSize = new Size(700, 988);
            this.MinimumSize = new Size(700, 188);
            this.Name = "Form4";
            this.Text = "～未予約番組チェックリスト～ Total Program List Maker for TTRec Version 1.026 made by Mr.lanleren 2021.05.05";
            this.Load += new System.EventHandler(this.FmRC_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
