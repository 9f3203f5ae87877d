namespace TTRec録画予約表作成ソフト
{
    partial class Form3
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Button2 = new System.Windows.Forms.Button();
            this.Label31 = new System.Windows.Forms.Label();
            this.TextBoxExport = new System.Windows.Forms.TextBox();
            this.cmdClose = new System.Windows.Forms.Button();
            this.LabelTunerNo = new System.Windows.Forms.Label();
            this.lblReserveGN = new System.Windows.Forms.Label();
            this.lblStartupPath = new System.Windows.Forms.Label();
            this.lblStartMargin = new System.Windows.Forms.Label();
            this.lblEndMargin = new System.Windows.Forms.Label();
            this.ButtonPrint = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Day = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Start = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.End = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Length = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Service = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EventName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StoryNumberThisPerAll = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StoryNumberPer1week = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.休み数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.First = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Last = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.開始Margin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.終了Margin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.開始遅れ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EndHaste = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tuner = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.duplication = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkAutoView = new System.Windows.Forms.CheckBox();
            this.cmdListView = new System.Windows.Forms.Button();
            this.label50 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tmrClock = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // Button2
            // 
            this.Button2.BackColor = System.Drawing.Color.Yellow;
            this.Button2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Button2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Button2.Location = new System.Drawing.Point(1030, 1);
            this.Button2.Margin = new System.Windows.Forms.Padding(0);
            this.Button2.Name = "Button2";
            this.Button2.Size = new System.Drawing.Size(52, 19);
            this.Button2.TabIndex = 113;
            this.Button2.Text = "Export";
            this.Button2.UseVisualStyleBackColor = false;
            this.Button2.Click += new System.EventHandler(this.Button2_Click);
            // 
            // Label31
            // 
            this.Label31.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label31.ForeColor = System.Drawing.Color.DarkGreen;
            this.Label31.Location = new System.Drawing.Point(788, 6);
            this.Label31.Margin = new System.Windows.Forms.Padding(0);
            this.Label31.Name = "Label31";
            this.Label31.Size = new System.Drawing.Size(66, 14);
            this.Label31.TabIndex = 112;
            this.Label31.Text = "Export File";
            // 
            // TextBoxExport
            // 
            this.TextBoxExport.Location = new System.Drawing.Point(858, 1);
            this.TextBoxExport.Margin = new System.Windows.Forms.Padding(0);
            this.TextBoxExport.Name = "TextBoxExport";
            this.TextBoxExport.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TextBoxExport.Size = new System.Drawing.Size(144, 19);
            this.TextBoxExport.TabIndex = 111;
            // 
            // cmdClose
            // 
            this.cmdClose.AutoEllipsis = true;
            this.cmdClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdClose.BackColor = System.Drawing.Color.Violet;
            this.cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdClose.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdClose.ForeColor = System.Drawing.Color.Black;
            this.cmdClose.Location = new System.Drawing.Point(1138, 1);
            this.cmdClose.Margin = new System.Windows.Forms.Padding(0);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(48, 19);
            this.cmdClose.TabIndex = 102;
            this.cmdClose.Text = "Close";
            this.cmdClose.UseVisualStyleBackColor = false;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // LabelTunerNo
            // 
            this.LabelTunerNo.AutoSize = true;
            this.LabelTunerNo.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelTunerNo.Location = new System.Drawing.Point(291, 49);
            this.LabelTunerNo.Name = "LabelTunerNo";
            this.LabelTunerNo.Size = new System.Drawing.Size(75, 12);
            this.LabelTunerNo.TabIndex = 99;
            this.LabelTunerNo.Text = "LabelTunerNo";
            // 
            // lblReserveGN
            // 
            this.lblReserveGN.AutoSize = true;
            this.lblReserveGN.Location = new System.Drawing.Point(23, 49);
            this.lblReserveGN.Name = "lblReserveGN";
            this.lblReserveGN.Size = new System.Drawing.Size(75, 12);
            this.lblReserveGN.TabIndex = 118;
            this.lblReserveGN.Text = "lblReserveGN";
            // 
            // lblStartupPath
            // 
            this.lblStartupPath.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStartupPath.Location = new System.Drawing.Point(1, 12);
            this.lblStartupPath.Name = "lblStartupPath";
            this.lblStartupPath.Size = new System.Drawing.Size(630, 12);
            this.lblStartupPath.TabIndex = 120;
            this.lblStartupPath.Text = "lblStartupPath";
            // 
            // lblStartMargin
            // 
            this.lblStartMargin.AutoSize = true;
            this.lblStartMargin.Location = new System.Drawing.Point(120, 49);
            this.lblStartMargin.Name = "lblStartMargin";
            this.lblStartMargin.Size = new System.Drawing.Size(76, 12);
            this.lblStartMargin.TabIndex = 122;
            this.lblStartMargin.Text = "lblStartMargin";
            // 
            // lblEndMargin
            // 
            this.lblEndMargin.AutoSize = true;
            this.lblEndMargin.Location = new System.Drawing.Point(202, 49);
            this.lblEndMargin.Name = "lblEndMargin";
            this.lblEndMargin.Size = new System.Drawing.Size(70, 12);
            this.lblEndMargin.TabIndex = 123;
            this.lblEndMargin.Text = "lblEndMargin";
            // 
            // ButtonPrint
            // 
            this.ButtonPrint.BackColor = System.Drawing.Color.Yellow;
            this.ButtonPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ButtonPrint.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ButtonPrint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ButtonPrint.Location = new System.Drawing.Point(1086, 1);
            this.ButtonPrint.Margin = new System.Windows.Forms.Padding(0);
            this.ButtonPrint.Name = "ButtonPrint";
            this.ButtonPrint.Size = new System.Drawing.Size(48, 19);
            this.ButtonPrint.TabIndex = 130;
            this.ButtonPrint.Text = "Print";
            this.ButtonPrint.UseVisualStyleBackColor = false;
            this.ButtonPrint.Click += new System.EventHandler(this.ButtonPrint_Click);
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label18.ForeColor = System.Drawing.Color.DarkGreen;
            this.label18.Location = new System.Drawing.Point(1002, 6);
            this.label18.Margin = new System.Windows.Forms.Padding(0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(24, 11);
            this.label18.TabIndex = 1139;
            this.label18.Text = ".txt";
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
            this.Day,
            this.Start,
            this.End,
            this.Length,
            this.Service,
            this.EventName,
            this.StoryNumberThisPerAll,
            this.StoryNumberPer1week,
            this.休み数,
            this.First,
            this.Last,
            this.開始Margin,
            this.終了Margin,
            this.開始遅れ,
            this.EndHaste,
            this.Tuner,
            this.duplication});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Location = new System.Drawing.Point(12, 112);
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
            this.dataGridView1.Size = new System.Drawing.Size(1198, 549);
            this.dataGridView1.TabIndex = 1141;
            // 
            // No
            // 
            this.No.HeaderText = "No";
            this.No.Name = "No";
            this.No.ReadOnly = true;
            this.No.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.No.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.No.Width = 30;
            // 
            // Day
            // 
            this.Day.HeaderText = "Day";
            this.Day.Name = "Day";
            this.Day.ReadOnly = true;
            this.Day.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Day.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Day.Width = 82;
            // 
            // Start
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Start.DefaultCellStyle = dataGridViewCellStyle4;
            this.Start.HeaderText = "Start";
            this.Start.Name = "Start";
            this.Start.ReadOnly = true;
            this.Start.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Start.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Start.Width = 46;
            // 
            // End
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.End.DefaultCellStyle = dataGridViewCellStyle5;
            this.End.HeaderText = "End";
            this.End.Name = "End";
            this.End.ReadOnly = true;
            this.End.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.End.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.End.Width = 46;
            // 
            // Length
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Length.DefaultCellStyle = dataGridViewCellStyle6;
            this.Length.HeaderText = "Length";
            this.Length.Name = "Length";
            this.Length.ReadOnly = true;
            this.Length.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Length.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Length.Width = 46;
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
            this.EventName.HeaderText = "EventName";
            this.EventName.Name = "EventName";
            this.EventName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.EventName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.EventName.Width = 353;
            // 
            // StoryNumberThisPerAll
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.StoryNumberThisPerAll.DefaultCellStyle = dataGridViewCellStyle7;
            this.StoryNumberThisPerAll.HeaderText = "Story Number This/All";
            this.StoryNumberThisPerAll.Name = "StoryNumberThisPerAll";
            this.StoryNumberThisPerAll.ReadOnly = true;
            this.StoryNumberThisPerAll.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.StoryNumberThisPerAll.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.StoryNumberThisPerAll.Width = 63;
            // 
            // StoryNumberPer1week
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.StoryNumberPer1week.DefaultCellStyle = dataGridViewCellStyle8;
            this.StoryNumberPer1week.HeaderText = "話／週";
            this.StoryNumberPer1week.Name = "StoryNumberPer1week";
            this.StoryNumberPer1week.ReadOnly = true;
            this.StoryNumberPer1week.Width = 22;
            // 
            // 休み数
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.休み数.DefaultCellStyle = dataGridViewCellStyle9;
            this.休み数.HeaderText = "休み数";
            this.休み数.Name = "休み数";
            this.休み数.ReadOnly = true;
            this.休み数.Width = 30;
            // 
            // First
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.First.DefaultCellStyle = dataGridViewCellStyle10;
            this.First.HeaderText = "First Day";
            this.First.Name = "First";
            this.First.ReadOnly = true;
            this.First.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.First.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.First.Width = 67;
            // 
            // Last
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Last.DefaultCellStyle = dataGridViewCellStyle11;
            this.Last.HeaderText = "Last Day";
            this.Last.Name = "Last";
            this.Last.ReadOnly = true;
            this.Last.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Last.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Last.Width = 67;
            // 
            // 開始Margin
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.開始Margin.DefaultCellStyle = dataGridViewCellStyle12;
            this.開始Margin.HeaderText = "Start Margin (sec)";
            this.開始Margin.Name = "開始Margin";
            this.開始Margin.ReadOnly = true;
            this.開始Margin.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.開始Margin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.開始Margin.Width = 41;
            // 
            // 終了Margin
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.終了Margin.DefaultCellStyle = dataGridViewCellStyle13;
            this.終了Margin.HeaderText = "End Margin (sec)";
            this.終了Margin.Name = "終了Margin";
            this.終了Margin.ReadOnly = true;
            this.終了Margin.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.終了Margin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.終了Margin.Width = 41;
            // 
            // 開始遅れ
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.開始遅れ.DefaultCellStyle = dataGridViewCellStyle14;
            this.開始遅れ.HeaderText = "delay Start (sec)";
            this.開始遅れ.Name = "開始遅れ";
            this.開始遅れ.ReadOnly = true;
            this.開始遅れ.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.開始遅れ.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.開始遅れ.Width = 36;
            // 
            // EndHaste
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.EndHaste.DefaultCellStyle = dataGridViewCellStyle15;
            this.EndHaste.FillWeight = 70F;
            this.EndHaste.HeaderText = "End Haste (sec)";
            this.EndHaste.Name = "EndHaste";
            this.EndHaste.ReadOnly = true;
            this.EndHaste.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.EndHaste.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.EndHaste.Width = 36;
            // 
            // Tuner
            // 
            this.Tuner.HeaderText = "Tuner";
            this.Tuner.Name = "Tuner";
            this.Tuner.ReadOnly = true;
            this.Tuner.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Tuner.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Tuner.Width = 36;
            // 
            // duplication
            // 
            this.duplication.HeaderText = "duplica tion";
            this.duplication.Name = "duplication";
            this.duplication.ReadOnly = true;
            this.duplication.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.duplication.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.duplication.Width = 46;
            // 
            // chkAutoView
            // 
            this.chkAutoView.AutoSize = true;
            this.chkAutoView.Checked = true;
            this.chkAutoView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoView.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkAutoView.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkAutoView.Location = new System.Drawing.Point(706, 3);
            this.chkAutoView.Name = "chkAutoView";
            this.chkAutoView.Size = new System.Drawing.Size(79, 16);
            this.chkAutoView.TabIndex = 10053;
            this.chkAutoView.Text = "AutoView";
            this.chkAutoView.UseVisualStyleBackColor = true;
            this.chkAutoView.CheckedChanged += new System.EventHandler(this.chkAutoView_CheckedChanged);
            // 
            // cmdListView
            // 
            this.cmdListView.ForeColor = System.Drawing.Color.White;
            this.cmdListView.Location = new System.Drawing.Point(637, 1);
            this.cmdListView.Name = "cmdListView";
            this.cmdListView.Size = new System.Drawing.Size(63, 23);
            this.cmdListView.TabIndex = 10054;
            this.cmdListView.Text = "ListView";
            this.cmdListView.UseVisualStyleBackColor = true;
            this.cmdListView.Visible = false;
            this.cmdListView.Click += new System.EventHandler(this.cmdListView_Click);
            // 
            // label50
            // 
            this.label50.BackColor = System.Drawing.Color.Snow;
            this.label50.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label50.ForeColor = System.Drawing.Color.DarkGreen;
            this.label50.Location = new System.Drawing.Point(1, 1);
            this.label50.Margin = new System.Windows.Forms.Padding(0);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(453, 10);
            this.label50.TabIndex = 10055;
            this.label50.Text = "TotalProgramListMakerForTTRec.exe,FilesSetting.txt,ChNameAndID.txt,Story.txt";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.label16.ForeColor = System.Drawing.Color.DarkGreen;
            this.label16.Location = new System.Drawing.Point(454, 1);
            this.label16.Margin = new System.Windows.Forms.Padding(0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(129, 11);
            this.label16.TabIndex = 10056;
            this.label16.Text = "および録画ファイルのpath:";
            // 
            // tmrClock
            // 
            this.tmrClock.Tick += new System.EventHandler(this.tmrClock_Tick);
            // 
            // Form3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1200, 966);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label50);
            this.Controls.Add(this.cmdListView);
            this.Controls.Add(this.chkAutoView);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.ButtonPrint);
            this.Controls.Add(this.lblEndMargin);
            this.Controls.Add(this.lblStartMargin);
            this.Controls.Add(this.lblStartupPath);
            this.Controls.Add(this.lblReserveGN);
            this.Controls.Add(this.Button2);
            this.Controls.Add(this.Label31);
            this.Controls.Add(this.TextBoxExport);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.LabelTunerNo);
            this.HelpButton = true;
            this.MaximumSize = new System.Drawing.Size(1216, 988);
            this.MinimumSize = new System.Drawing.Size(1216, 108);
            this.Name = "Form3";
            this.Text = "～Reserves List～ Total Program List Maker for TTRec Version 1.026 made by Mr.kat" +
    "ch 2021.07.02";
            this.Load += new System.EventHandler(this.Form3_Load);
            this.Resize += new System.EventHandler(this.Form3_Resized);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        internal System.Windows.Forms.Button Button2;
        internal System.Windows.Forms.Label Label31;
        internal System.Windows.Forms.Button cmdClose;
        internal System.Windows.Forms.Label LabelTunerNo;
        private System.Windows.Forms.Label lblReserveGN;
        private System.Windows.Forms.Label lblStartupPath;
        private System.Windows.Forms.Label lblStartMargin;
        private System.Windows.Forms.Label lblEndMargin;
        private System.Windows.Forms.TextBox TextBoxExport;
        internal System.Windows.Forms.Button ButtonPrint;
        internal System.Windows.Forms.Label label18;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn No;
        private System.Windows.Forms.DataGridViewTextBoxColumn Day;
        private System.Windows.Forms.DataGridViewTextBoxColumn Start;
        private System.Windows.Forms.DataGridViewTextBoxColumn End;
        private System.Windows.Forms.DataGridViewTextBoxColumn Length;
        private System.Windows.Forms.DataGridViewTextBoxColumn Service;
        private System.Windows.Forms.DataGridViewTextBoxColumn EventName;
        private System.Windows.Forms.DataGridViewTextBoxColumn StoryNumberThisPerAll;
        private System.Windows.Forms.DataGridViewTextBoxColumn StoryNumberPer1week;
        private System.Windows.Forms.DataGridViewTextBoxColumn 休み数;
        private System.Windows.Forms.DataGridViewTextBoxColumn First;
        private System.Windows.Forms.DataGridViewTextBoxColumn Last;
        private System.Windows.Forms.DataGridViewTextBoxColumn 開始Margin;
        private System.Windows.Forms.DataGridViewTextBoxColumn 終了Margin;
        private System.Windows.Forms.DataGridViewTextBoxColumn 開始遅れ;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndHaste;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tuner;
        private System.Windows.Forms.DataGridViewTextBoxColumn duplication;
        private System.Windows.Forms.CheckBox chkAutoView;
        private System.Windows.Forms.Button cmdListView;
        private System.Windows.Forms.Label label50;
        internal System.Windows.Forms.Label label16;
        private System.Windows.Forms.Timer tmrClock;
    }
}
