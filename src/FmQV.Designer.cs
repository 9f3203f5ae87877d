namespace TTRec録画予約表作成ソフト
{
    partial class FmQV
    {
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Label_CH_Name_and_ID = new System.Windows.Forms.Label();
            this.lblStartupPath = new System.Windows.Forms.Label();
            this.Label11 = new System.Windows.Forms.Label();
            this.cmdClose = new System.Windows.Forms.Button();
            this.Label24 = new System.Windows.Forms.Label();
            this.Label19 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label10 = new System.Windows.Forms.Label();
            this.Label9 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.Label8 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label17 = new System.Windows.Forms.Label();
            this.LabelTunerNo = new System.Windows.Forms.Label();
            this.Label28 = new System.Windows.Forms.Label();
            this.Label29 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DayOfTheWeek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Service = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EventName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeOfTheDay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.開始Margin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.終了Margin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartDelay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EndHaste = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tuner = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label16 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // Label_CH_Name_and_ID
            // 
            this.Label_CH_Name_and_ID.AutoSize = true;
            this.Label_CH_Name_and_ID.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_CH_Name_and_ID.Location = new System.Drawing.Point(665, 67);
            this.Label_CH_Name_and_ID.Name = "Label_CH_Name_and_ID";
            this.Label_CH_Name_and_ID.Size = new System.Drawing.Size(114, 11);
            this.Label_CH_Name_and_ID.TabIndex = 95;
            this.Label_CH_Name_and_ID.Text = "CLabel_CH_Name_and_ID";
            // 
            // lblStartupPath
            // 
            this.lblStartupPath.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStartupPath.Location = new System.Drawing.Point(350, 0);
            this.lblStartupPath.Name = "lblStartupPath";
            this.lblStartupPath.Size = new System.Drawing.Size(575, 12);
            this.lblStartupPath.TabIndex = 94;
            this.lblStartupPath.Text = "lblStartupPath";
            // 
            // Label11
            // 
            this.Label11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label11.Location = new System.Drawing.Point(929, 96);
            this.Label11.Margin = new System.Windows.Forms.Padding(0);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(34, 12);
            this.Label11.TabIndex = 93;
            this.Label11.Text = "Tuner";
            // 
            // cmdClose
            // 
            this.cmdClose.BackColor = System.Drawing.Color.Violet;
            this.cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdClose.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdClose.Location = new System.Drawing.Point(930, 0);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(56, 19);
            this.cmdClose.TabIndex = 87;
            this.cmdClose.Text = "Close";
            this.cmdClose.UseVisualStyleBackColor = false;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // Label24
            // 
            this.Label24.AutoSize = true;
            this.Label24.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label24.Location = new System.Drawing.Point(665, 44);
            this.Label24.Name = "Label24";
            this.Label24.Size = new System.Drawing.Size(57, 12);
            this.Label24.TabIndex = 84;
            this.Label24.Text = "File Name";
            // 
            // Label19
            // 
            this.Label19.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.Label19.ForeColor = System.Drawing.Color.DarkGreen;
            this.Label19.Location = new System.Drawing.Point(1, 0);
            this.Label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(220, 22);
            this.Label19.TabIndex = 83;
            this.Label19.Text = "TotalProgramListMakerForTTRec.exe,FilesSetting.txt,ChNameAndID.txt";
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label5.Location = new System.Drawing.Point(278, 96);
            this.Label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(322, 12);
            this.Label5.TabIndex = 79;
            this.Label5.Text = "EventName(ダブルクリックすると表示内容がクリップボードに入ります)";
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label1.Location = new System.Drawing.Point(2, 96);
            this.Label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(21, 12);
            this.Label1.TabIndex = 78;
            this.Label1.Text = "No.";
            // 
            // Label10
            // 
            this.Label10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label10.Location = new System.Drawing.Point(894, 81);
            this.Label10.Margin = new System.Windows.Forms.Padding(0);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(35, 36);
            this.Label10.TabIndex = 77;
            this.Label10.Text = "End Haste (sec)";
            this.Label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label9
            // 
            this.Label9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label9.Location = new System.Drawing.Point(862, 81);
            this.Label9.Margin = new System.Windows.Forms.Padding(0);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(32, 36);
            this.Label9.TabIndex = 76;
            this.Label9.Text = "Start delay (sec)";
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label4.Location = new System.Drawing.Point(167, 96);
            this.Label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(43, 12);
            this.Label4.TabIndex = 75;
            this.Label4.Text = "Service";
            // 
            // Label7
            // 
            this.Label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label7.Location = new System.Drawing.Point(782, 81);
            this.Label7.Margin = new System.Windows.Forms.Padding(0);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(40, 36);
            this.Label7.TabIndex = 74;
            this.Label7.Text = "Start Margin (sec)";
            this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label8
            // 
            this.Label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label8.Location = new System.Drawing.Point(822, 81);
            this.Label8.Margin = new System.Windows.Forms.Padding(0);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(40, 36);
            this.Label8.TabIndex = 73;
            this.Label8.Text = "End Margin (sec)";
            this.Label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label6.Location = new System.Drawing.Point(550, 96);
            this.Label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(86, 12);
            this.Label6.TabIndex = 72;
            this.Label6.Text = "Time of the day";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label3.Location = new System.Drawing.Point(62, 96);
            this.Label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(87, 12);
            this.Label3.TabIndex = 71;
            this.Label3.Text = "day of the week";
            // 
            // Label2
            // 
            this.Label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label2.Location = new System.Drawing.Point(31, 96);
            this.Label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(23, 12);
            this.Label2.TabIndex = 70;
            this.Label2.Text = "SW";
            // 
            // Label17
            // 
            this.Label17.AutoSize = true;
            this.Label17.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label17.Location = new System.Drawing.Point(665, 53);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(48, 12);
            this.Label17.TabIndex = 96;
            this.Label17.Text = "TunerNo";
            // 
            // LabelTunerNo
            // 
            this.LabelTunerNo.AutoSize = true;
            this.LabelTunerNo.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelTunerNo.Location = new System.Drawing.Point(750, 56);
            this.LabelTunerNo.Name = "LabelTunerNo";
            this.LabelTunerNo.Size = new System.Drawing.Size(41, 12);
            this.LabelTunerNo.TabIndex = 97;
            this.LabelTunerNo.Text = "label18";
            // 
            // Label28
            // 
            this.Label28.AutoSize = true;
            this.Label28.Location = new System.Drawing.Point(665, 31);
            this.Label28.Name = "Label28";
            this.Label28.Size = new System.Drawing.Size(21, 12);
            this.Label28.TabIndex = 100;
            this.Label28.Text = "GN";
            // 
            // Label29
            // 
            this.Label29.AutoSize = true;
            this.Label29.Location = new System.Drawing.Point(747, 31);
            this.Label29.Name = "Label29";
            this.Label29.Size = new System.Drawing.Size(44, 12);
            this.Label29.TabIndex = 101;
            this.Label29.Text = "Label29";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.No,
            this.SW,
            this.DayOfTheWeek,
            this.Service,
            this.EventName,
            this.TimeOfTheDay,
            this.開始Margin,
            this.終了Margin,
            this.StartDelay,
            this.EndHaste,
            this.Tuner});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Location = new System.Drawing.Point(1, 120);
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size = new System.Drawing.Size(985, 150);
            this.dataGridView1.TabIndex = 102;
            this.dataGridView1.Visible = false;
            // 
            // No
            // 
            this.No.HeaderText = "No";
            this.No.Name = "No";
            this.No.ReadOnly = true;
            this.No.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.No.Width = 30;
            // 
            // SW
            // 
            this.SW.HeaderText = "SW";
            this.SW.Name = "SW";
            this.SW.ReadOnly = true;
            this.SW.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SW.Width = 30;
            // 
            // DayOfTheWeek
            // 
            this.DayOfTheWeek.HeaderText = "day of the week";
            this.DayOfTheWeek.Name = "DayOfTheWeek";
            this.DayOfTheWeek.ReadOnly = true;
            this.DayOfTheWeek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DayOfTheWeek.Width = 90;
            // 
            // Service
            // 
            this.Service.HeaderText = "Service";
            this.Service.Name = "Service";
            this.Service.ReadOnly = true;
            this.Service.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Service.Width = 90;
            // 
            // EventName
            // 
            this.EventName.HeaderText = "Event Name";
            this.EventName.Name = "EventName";
            this.EventName.ReadOnly = true;
            this.EventName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.EventName.Width = 435;
            // 
            // TimeOfTheDay
            // 
            this.TimeOfTheDay.HeaderText = "Time of the day";
            this.TimeOfTheDay.Name = "TimeOfTheDay";
            this.TimeOfTheDay.ReadOnly = true;
            this.TimeOfTheDay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // 開始Margin
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.開始Margin.DefaultCellStyle = dataGridViewCellStyle4;
            this.開始Margin.HeaderText = "Start Margin (sec)";
            this.開始Margin.Name = "開始Margin";
            this.開始Margin.ReadOnly = true;
            this.開始Margin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.開始Margin.Width = 41;
            // 
            // 終了Margin
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.終了Margin.DefaultCellStyle = dataGridViewCellStyle5;
            this.終了Margin.HeaderText = "End Margin (sec)";
            this.終了Margin.Name = "終了Margin";
            this.終了Margin.ReadOnly = true;
            this.終了Margin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.終了Margin.Width = 41;
            // 
            // StartDelay
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.StartDelay.DefaultCellStyle = dataGridViewCellStyle6;
            this.StartDelay.HeaderText = "Start delay (sec)";
            this.StartDelay.Name = "StartDelay";
            this.StartDelay.ReadOnly = true;
            this.StartDelay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.StartDelay.Width = 36;
            // 
            // EndHaste
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.EndHaste.DefaultCellStyle = dataGridViewCellStyle7;
            this.EndHaste.HeaderText = "End Hast (sec)";
            this.EndHaste.Name = "EndHaste";
            this.EndHaste.ReadOnly = true;
            this.EndHaste.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.EndHaste.Width = 36;
            // 
            // Tuner
            // 
            this.Tuner.HeaderText = "Tuner";
            this.Tuner.Name = "Tuner";
            this.Tuner.ReadOnly = true;
            this.Tuner.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Tuner.Width = 36;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.label16.ForeColor = System.Drawing.Color.DarkGreen;
            this.label16.Location = new System.Drawing.Point(220, 0);
            this.label16.Margin = new System.Windows.Forms.Padding(0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(129, 11);
            this.label16.TabIndex = 10057;
            this.label16.Text = "および録画ファイルのpath:";
            // 
            // FmQV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(988, 949);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.Label29);
            this.Controls.Add(this.Label28);
            this.Controls.Add(this.LabelTunerNo);
            this.Controls.Add(this.Label17);
            this.Controls.Add(this.Label_CH_Name_and_ID);
            this.Controls.Add(this.lblStartupPath);
            this.Controls.Add(this.Label11);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.Label24);
            this.Controls.Add(this.Label19);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.Label10);
            this.Controls.Add(this.Label9);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.Label7);
            this.Controls.Add(this.Label8);
            this.Controls.Add(this.Label6);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.Label2);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MaximumSize = new System.Drawing.Size(1004, 988);
            this.MinimumSize = new System.Drawing.Size(1004, 108);
            this.Name = "FmQV";
            this.Text = "～Queries List～ Total Program List Maker for TTRec Version 1.027 made by Mr.Taro 2021.09.01";
            this.Load += new System.EventHandler(this.FmQV_Load);
            this.SizeChanged += new System.EventHandler(this.FmQV_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Label Label_CH_Name_and_ID;
        internal System.Windows.Forms.Label lblStartupPath;
        internal System.Windows.Forms.Label Label11;
        internal System.Windows.Forms.Button cmdClose;
        internal System.Windows.Forms.Label Label24;
        internal System.Windows.Forms.Label Label19;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label17;
        internal System.Windows.Forms.Label LabelTunerNo;
        private System.Windows.Forms.Label Label28;
        private System.Windows.Forms.Label Label29;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn No;
        private System.Windows.Forms.DataGridViewTextBoxColumn SW;
        private System.Windows.Forms.DataGridViewTextBoxColumn DayOfTheWeek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Service;
        private System.Windows.Forms.DataGridViewTextBoxColumn EventName;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeOfTheDay;
        private System.Windows.Forms.DataGridViewTextBoxColumn 開始Margin;
        private System.Windows.Forms.DataGridViewTextBoxColumn 終了Margin;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartDelay;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndHaste;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tuner;
        internal System.Windows.Forms.Label label16;
    }
}
