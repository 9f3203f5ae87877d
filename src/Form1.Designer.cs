namespace TTRec録画予約表作成ソフト
{
    partial class Form1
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
            this.Label9 = new System.Windows.Forms.Label();
            this.lblStartupPath = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.ButtonEND = new System.Windows.Forms.Button();
            this.cmdMemoWrite = new System.Windows.Forms.Button();
            this.lblMemoWrite = new System.Windows.Forms.Label();
            this.lblMemo1 = new System.Windows.Forms.Label();
            this.LabelSD1_5 = new System.Windows.Forms.Label();
            this.LabelSD1_4 = new System.Windows.Forms.Label();
            this.LabelSD1_3 = new System.Windows.Forms.Label();
            this.LabelSD1_2 = new System.Windows.Forms.Label();
            this.LabelSD1_1 = new System.Windows.Forms.Label();
            this.chkScheduleEXE = new System.Windows.Forms.CheckBox();
            this.tmrClock = new System.Windows.Forms.Timer(this.components);
            this.chkRecordingAlarmOn = new System.Windows.Forms.CheckBox();
            this.chkActionAlarmOn = new System.Windows.Forms.CheckBox();
            this.label51 = new System.Windows.Forms.Label();
            this.cmdScheduleWrite = new System.Windows.Forms.Button();
            this.cmdClear = new System.Windows.Forms.Button();
            this.cmdTimeAutoEXE = new System.Windows.Forms.Button();
            this.LabelTimeAuto1 = new System.Windows.Forms.Label();
            this.txtTimeAutoKankakuMinutes = new System.Windows.Forms.TextBox();
            this.LabelTimeAuto2 = new System.Windows.Forms.Label();
            this.txtTimeAutoXhungoMinutes = new System.Windows.Forms.TextBox();
            this.LabelTimeAuto3 = new System.Windows.Forms.Label();
            this.cmdScheduleWeekOfDay = new System.Windows.Forms.Button();
            this.LabelTimeAuto5 = new System.Windows.Forms.Label();
            this.txtTimeIntervalHour = new System.Windows.Forms.TextBox();
            this.LabelTimeAuto6 = new System.Windows.Forms.Label();
            this.LabelTimeAuto7 = new System.Windows.Forms.Label();
            this.txtTimeEveryMinutes = new System.Windows.Forms.TextBox();
            this.LabelTimeAuto11 = new System.Windows.Forms.Label();
            this.txtTimePreRecMinutes = new System.Windows.Forms.TextBox();
            this.txtTimeAfterHour = new System.Windows.Forms.TextBox();
            this.lblActionNo = new System.Windows.Forms.Label();
            this.cmdTimeAutoX = new System.Windows.Forms.Button();
            this.LabelTimeAuto8 = new System.Windows.Forms.Label();
            this.LabelTimeAuto9 = new System.Windows.Forms.Label();
            this.lblPowerInvalid = new System.Windows.Forms.Label();
            this.lblPowerSleep = new System.Windows.Forms.Label();
            this.lblPowerStop = new System.Windows.Forms.Label();
            this.lblPowerDown = new System.Windows.Forms.Label();
            this.LabelTimeAuto10 = new System.Windows.Forms.Label();
            this.txtMemo1 = new System.Windows.Forms.TextBox();
            this.grbPowerINI = new System.Windows.Forms.GroupBox();
            this.rbtPowerAutoINI = new System.Windows.Forms.RadioButton();
            this.rbtPowerStopINI = new System.Windows.Forms.RadioButton();
            this.rbtPowerSleepINI = new System.Windows.Forms.RadioButton();
            this.rbtPowerInvalidINI = new System.Windows.Forms.RadioButton();
            this.LabelSD1_6 = new System.Windows.Forms.Label();
            this.LabelSD2_1 = new System.Windows.Forms.Label();
            this.LabelSD2_2 = new System.Windows.Forms.Label();
            this.LabelSD2_3 = new System.Windows.Forms.Label();
            this.LabelSD2_4 = new System.Windows.Forms.Label();
            this.LabelSD2_5 = new System.Windows.Forms.Label();
            this.LabelSD2_6 = new System.Windows.Forms.Label();
            this.grbScdCalc = new System.Windows.Forms.GroupBox();
            this.cmdSettingAndView = new System.Windows.Forms.Button();
            this.cmdStoryData = new System.Windows.Forms.Button();
            this.cmdTodayMukou = new System.Windows.Forms.Button();
            this.grbPowerINI.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.Label9.ForeColor = System.Drawing.Color.DarkGreen;
            this.Label9.Location = new System.Drawing.Point(595, 412);
            this.Label9.Margin = new System.Windows.Forms.Padding(0);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(42, 11);
            this.Label9.TabIndex = 9999;
            this.Label9.Text = "のpath:";
            // 
            // lblStartupPath
            // 
            this.lblStartupPath.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold);
            this.lblStartupPath.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStartupPath.Location = new System.Drawing.Point(8, 427);
            this.lblStartupPath.Margin = new System.Windows.Forms.Padding(0);
            this.lblStartupPath.Name = "lblStartupPath";
            this.lblStartupPath.Size = new System.Drawing.Size(589, 12);
            this.lblStartupPath.TabIndex = 9999;
            this.lblStartupPath.Text = "lblStartupPath";
            // 
            // label50
            // 
            this.label50.BackColor = System.Drawing.Color.Snow;
            this.label50.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label50.ForeColor = System.Drawing.Color.DarkGreen;
            this.label50.Location = new System.Drawing.Point(8, 413);
            this.label50.Margin = new System.Windows.Forms.Padding(0);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(590, 11);
            this.label50.TabIndex = 0;
            this.label50.Text = "TotalProgramListMakerForTTRec.exe,FilesSetting.txt,ChNameAndID.txt,Memo1.txt,Stor" +
    "y.txt,Schedule.txt";
            // 
            // ButtonEND
            // 
            this.ButtonEND.BackColor = System.Drawing.Color.Violet;
            this.ButtonEND.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ButtonEND.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ButtonEND.Location = new System.Drawing.Point(619, 1);
            this.ButtonEND.Name = "ButtonEND";
            this.ButtonEND.Size = new System.Drawing.Size(44, 19);
            this.ButtonEND.TabIndex = 4000;
            this.ButtonEND.Text = "End";
            this.ButtonEND.UseVisualStyleBackColor = false;
            this.ButtonEND.Click += new System.EventHandler(this.ButtonEND_Click);
            // 
            // cmdMemoWrite
            // 
            this.cmdMemoWrite.BackColor = System.Drawing.Color.Tomato;
            this.cmdMemoWrite.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdMemoWrite.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdMemoWrite.Location = new System.Drawing.Point(619, 440);
            this.cmdMemoWrite.Margin = new System.Windows.Forms.Padding(0);
            this.cmdMemoWrite.Name = "cmdMemoWrite";
            this.cmdMemoWrite.Size = new System.Drawing.Size(44, 19);
            this.cmdMemoWrite.TabIndex = 9999;
            this.cmdMemoWrite.TabStop = false;
            this.cmdMemoWrite.Text = "Write";
            this.cmdMemoWrite.UseVisualStyleBackColor = false;
            this.cmdMemoWrite.Click += new System.EventHandler(this.button16_Click);
            // 
            // lblMemoWrite
            // 
            this.lblMemoWrite.AutoSize = true;
            this.lblMemoWrite.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMemoWrite.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblMemoWrite.Location = new System.Drawing.Point(550, 448);
            this.lblMemoWrite.Margin = new System.Windows.Forms.Padding(0);
            this.lblMemoWrite.Name = "lblMemoWrite";
            this.lblMemoWrite.Size = new System.Drawing.Size(66, 11);
            this.lblMemoWrite.TabIndex = 9999;
            this.lblMemoWrite.Text = "Memo1.txt:";
            // 
            // lblMemo1
            // 
            this.lblMemo1.AutoSize = true;
            this.lblMemo1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMemo1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblMemo1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMemo1.ForeColor = System.Drawing.Color.Indigo;
            this.lblMemo1.Location = new System.Drawing.Point(9, 443);
            this.lblMemo1.Margin = new System.Windows.Forms.Padding(0);
            this.lblMemo1.Name = "lblMemo1";
            this.lblMemo1.Size = new System.Drawing.Size(41, 14);
            this.lblMemo1.TabIndex = 9999;
            this.lblMemo1.Text = "Memo";
            // 
            // LabelSD1_5
            // 
            this.LabelSD1_5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelSD1_5.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelSD1_5.Location = new System.Drawing.Point(51, 319);
            this.LabelSD1_5.Margin = new System.Windows.Forms.Padding(0);
            this.LabelSD1_5.Name = "LabelSD1_5";
            this.LabelSD1_5.Size = new System.Drawing.Size(15, 12);
            this.LabelSD1_5.TabIndex = 9999;
            this.LabelSD1_5.Text = "分";
            // 
            // LabelSD1_4
            // 
            this.LabelSD1_4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelSD1_4.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelSD1_4.Location = new System.Drawing.Point(51, 300);
            this.LabelSD1_4.Margin = new System.Windows.Forms.Padding(0);
            this.LabelSD1_4.Name = "LabelSD1_4";
            this.LabelSD1_4.Size = new System.Drawing.Size(15, 12);
            this.LabelSD1_4.TabIndex = 9999;
            this.LabelSD1_4.Text = "時";
            // 
            // LabelSD1_3
            // 
            this.LabelSD1_3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelSD1_3.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelSD1_3.Location = new System.Drawing.Point(51, 280);
            this.LabelSD1_3.Margin = new System.Windows.Forms.Padding(0);
            this.LabelSD1_3.Name = "LabelSD1_3";
            this.LabelSD1_3.Size = new System.Drawing.Size(15, 12);
            this.LabelSD1_3.TabIndex = 9999;
            this.LabelSD1_3.Text = "日";
            // 
            // LabelSD1_2
            // 
            this.LabelSD1_2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelSD1_2.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelSD1_2.Location = new System.Drawing.Point(51, 261);
            this.LabelSD1_2.Name = "LabelSD1_2";
            this.LabelSD1_2.Size = new System.Drawing.Size(15, 12);
            this.LabelSD1_2.TabIndex = 9999;
            this.LabelSD1_2.Text = "月";
            // 
            // LabelSD1_1
            // 
            this.LabelSD1_1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelSD1_1.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelSD1_1.Location = new System.Drawing.Point(51, 233);
            this.LabelSD1_1.Margin = new System.Windows.Forms.Padding(0);
            this.LabelSD1_1.Name = "LabelSD1_1";
            this.LabelSD1_1.Size = new System.Drawing.Size(15, 12);
            this.LabelSD1_1.TabIndex = 9999;
            this.LabelSD1_1.Text = "年";
            // 
            // chkScheduleEXE
            // 
            this.chkScheduleEXE.AutoSize = true;
            this.chkScheduleEXE.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkScheduleEXE.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkScheduleEXE.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkScheduleEXE.Location = new System.Drawing.Point(8, 121);
            this.chkScheduleEXE.Margin = new System.Windows.Forms.Padding(0);
            this.chkScheduleEXE.Name = "chkScheduleEXE";
            this.chkScheduleEXE.Size = new System.Drawing.Size(46, 16);
            this.chkScheduleEXE.TabIndex = 1;
            this.chkScheduleEXE.TabStop = false;
            this.chkScheduleEXE.Text = "実行";
            this.chkScheduleEXE.UseVisualStyleBackColor = true;
            this.chkScheduleEXE.CheckedChanged += new System.EventHandler(this.chkScheduleEXE_CheckedChanged);
            // 
            // tmrClock
            // 
            this.tmrClock.Tick += new System.EventHandler(this.tmrClock_Tick);
            // 
            // chkRecordingAlarmOn
            // 
            this.chkRecordingAlarmOn.AutoSize = true;
            this.chkRecordingAlarmOn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkRecordingAlarmOn.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkRecordingAlarmOn.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkRecordingAlarmOn.Location = new System.Drawing.Point(76, 121);
            this.chkRecordingAlarmOn.Margin = new System.Windows.Forms.Padding(0);
            this.chkRecordingAlarmOn.Name = "chkRecordingAlarmOn";
            this.chkRecordingAlarmOn.Size = new System.Drawing.Size(106, 16);
            this.chkRecordingAlarmOn.TabIndex = 10018;
            this.chkRecordingAlarmOn.TabStop = false;
            this.chkRecordingAlarmOn.Text = "録画開始予告音";
            this.chkRecordingAlarmOn.UseVisualStyleBackColor = true;
            this.chkRecordingAlarmOn.CheckedChanged += new System.EventHandler(this.chkRecordingAlarmOn_CheckedChanged);
            // 
            // chkActionAlarmOn
            // 
            this.chkActionAlarmOn.AutoSize = true;
            this.chkActionAlarmOn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkActionAlarmOn.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkActionAlarmOn.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkActionAlarmOn.Location = new System.Drawing.Point(183, 121);
            this.chkActionAlarmOn.Margin = new System.Windows.Forms.Padding(0);
            this.chkActionAlarmOn.Name = "chkActionAlarmOn";
            this.chkActionAlarmOn.Size = new System.Drawing.Size(90, 16);
            this.chkActionAlarmOn.TabIndex = 10004;
            this.chkActionAlarmOn.TabStop = false;
            this.chkActionAlarmOn.Text = "ｱｸｼｮﾝ予告音";
            this.chkActionAlarmOn.UseVisualStyleBackColor = true;
            this.chkActionAlarmOn.CheckedChanged += new System.EventHandler(this.chkActionAlarmOn_CheckedChanged);
            // 
            // label51
            // 
            this.label51.BackColor = System.Drawing.Color.Snow;
            this.label51.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label51.ForeColor = System.Drawing.Color.DarkGreen;
            this.label51.Location = new System.Drawing.Point(528, 1);
            this.label51.Margin = new System.Windows.Forms.Padding(0);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(44, 24);
            this.label51.TabIndex = 9999;
            this.label51.Text = "Schedule.txt";
            // 
            // cmdScheduleWrite
            // 
            this.cmdScheduleWrite.BackColor = System.Drawing.Color.Tomato;
            this.cmdScheduleWrite.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdScheduleWrite.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdScheduleWrite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdScheduleWrite.Location = new System.Drawing.Point(572, 1);
            this.cmdScheduleWrite.Margin = new System.Windows.Forms.Padding(0);
            this.cmdScheduleWrite.Name = "cmdScheduleWrite";
            this.cmdScheduleWrite.Size = new System.Drawing.Size(44, 19);
            this.cmdScheduleWrite.TabIndex = 9999;
            this.cmdScheduleWrite.TabStop = false;
            this.cmdScheduleWrite.Text = "Write";
            this.cmdScheduleWrite.UseVisualStyleBackColor = false;
            this.cmdScheduleWrite.Click += new System.EventHandler(this.ButtonScheduleWrite_Click);
            // 
            // cmdClear
            // 
            this.cmdClear.BackColor = System.Drawing.Color.Aquamarine;
            this.cmdClear.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdClear.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdClear.Location = new System.Drawing.Point(618, 115);
            this.cmdClear.Margin = new System.Windows.Forms.Padding(0);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(45, 19);
            this.cmdClear.TabIndex = 9999;
            this.cmdClear.TabStop = false;
            this.cmdClear.Text = "Clear";
            this.cmdClear.UseVisualStyleBackColor = false;
            this.cmdClear.Click += new System.EventHandler(this.ButtonClear_Click);
            // 
            // cmdTimeAutoEXE
            // 
            this.cmdTimeAutoEXE.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdTimeAutoEXE.BackColor = System.Drawing.Color.Yellow;
            this.cmdTimeAutoEXE.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdTimeAutoEXE.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdTimeAutoEXE.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdTimeAutoEXE.Location = new System.Drawing.Point(31, 279);
            this.cmdTimeAutoEXE.Margin = new System.Windows.Forms.Padding(0);
            this.cmdTimeAutoEXE.Name = "cmdTimeAutoEXE";
            this.cmdTimeAutoEXE.Size = new System.Drawing.Size(18, 40);
            this.cmdTimeAutoEXE.TabIndex = 9999;
            this.cmdTimeAutoEXE.TabStop = false;
            this.cmdTimeAutoEXE.Text = "計算";
            this.cmdTimeAutoEXE.UseVisualStyleBackColor = false;
            this.cmdTimeAutoEXE.Click += new System.EventHandler(this.cmdTimeAutoEXE_Click);
            // 
            // LabelTimeAuto1
            // 
            this.LabelTimeAuto1.AutoSize = true;
            this.LabelTimeAuto1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.LabelTimeAuto1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelTimeAuto1.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelTimeAuto1.Location = new System.Drawing.Point(8, 358);
            this.LabelTimeAuto1.Margin = new System.Windows.Forms.Padding(0);
            this.LabelTimeAuto1.Name = "LabelTimeAuto1";
            this.LabelTimeAuto1.Size = new System.Drawing.Size(75, 13);
            this.LabelTimeAuto1.TabIndex = 9999;
            this.LabelTimeAuto1.Text = "予約間隔が";
            // 
            // txtTimeAutoKankakuMinutes
            // 
            this.txtTimeAutoKankakuMinutes.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtTimeAutoKankakuMinutes.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtTimeAutoKankakuMinutes.Location = new System.Drawing.Point(84, 356);
            this.txtTimeAutoKankakuMinutes.Margin = new System.Windows.Forms.Padding(0);
            this.txtTimeAutoKankakuMinutes.Name = "txtTimeAutoKankakuMinutes";
            this.txtTimeAutoKankakuMinutes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTimeAutoKankakuMinutes.Size = new System.Drawing.Size(20, 19);
            this.txtTimeAutoKankakuMinutes.TabIndex = 2145;
            this.txtTimeAutoKankakuMinutes.Text = "20";
            this.txtTimeAutoKankakuMinutes.TextChanged += new System.EventHandler(this.txtTimeAutoKankakuMinutes_TextChanged);
            this.txtTimeAutoKankakuMinutes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbNumOnly_KeyPress);
            // 
            // LabelTimeAuto2
            // 
            this.LabelTimeAuto2.AutoSize = true;
            this.LabelTimeAuto2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.LabelTimeAuto2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelTimeAuto2.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelTimeAuto2.Location = new System.Drawing.Point(107, 358);
            this.LabelTimeAuto2.Margin = new System.Windows.Forms.Padding(0);
            this.LabelTimeAuto2.Name = "LabelTimeAuto2";
            this.LabelTimeAuto2.Size = new System.Drawing.Size(177, 13);
            this.LabelTimeAuto2.TabIndex = 9999;
            this.LabelTimeAuto2.Text = "分以上の時、前録画終了から";
            // 
            // txtTimeAutoXhungoMinutes
            // 
            this.txtTimeAutoXhungoMinutes.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtTimeAutoXhungoMinutes.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtTimeAutoXhungoMinutes.Location = new System.Drawing.Point(287, 356);
            this.txtTimeAutoXhungoMinutes.Margin = new System.Windows.Forms.Padding(0);
            this.txtTimeAutoXhungoMinutes.Name = "txtTimeAutoXhungoMinutes";
            this.txtTimeAutoXhungoMinutes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTimeAutoXhungoMinutes.Size = new System.Drawing.Size(20, 19);
            this.txtTimeAutoXhungoMinutes.TabIndex = 2146;
            this.txtTimeAutoXhungoMinutes.Text = "10";
            this.txtTimeAutoXhungoMinutes.TextChanged += new System.EventHandler(this.txtTimeAutoXhungoMinutes_TextChanged);
            this.txtTimeAutoXhungoMinutes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbNumOnly_KeyPress);
            // 
            // LabelTimeAuto3
            // 
            this.LabelTimeAuto3.AutoSize = true;
            this.LabelTimeAuto3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.LabelTimeAuto3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelTimeAuto3.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelTimeAuto3.Location = new System.Drawing.Point(310, 356);
            this.LabelTimeAuto3.Margin = new System.Windows.Forms.Padding(0);
            this.LabelTimeAuto3.Name = "LabelTimeAuto3";
            this.LabelTimeAuto3.Size = new System.Drawing.Size(193, 13);
            this.LabelTimeAuto3.TabIndex = 9999;
            this.LabelTimeAuto3.Text = "分後にｱｸｼｮﾝを実行します。又、";
            // 
            // cmdScheduleWeekOfDay
            // 
            this.cmdScheduleWeekOfDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdScheduleWeekOfDay.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdScheduleWeekOfDay.ForeColor = System.Drawing.Color.White;
            this.cmdScheduleWeekOfDay.Location = new System.Drawing.Point(75, 441);
            this.cmdScheduleWeekOfDay.Name = "cmdScheduleWeekOfDay";
            this.cmdScheduleWeekOfDay.Size = new System.Drawing.Size(20, 16);
            this.cmdScheduleWeekOfDay.TabIndex = 10000;
            this.cmdScheduleWeekOfDay.Text = "cmdScheduleWeekOfDay";
            this.cmdScheduleWeekOfDay.UseVisualStyleBackColor = true;
            this.cmdScheduleWeekOfDay.Click += new System.EventHandler(this.cmdScheduleWeekOfDay_Click);
            // 
            // LabelTimeAuto5
            // 
            this.LabelTimeAuto5.AutoSize = true;
            this.LabelTimeAuto5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.LabelTimeAuto5.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelTimeAuto5.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelTimeAuto5.Location = new System.Drawing.Point(526, 358);
            this.LabelTimeAuto5.Margin = new System.Windows.Forms.Padding(0);
            this.LabelTimeAuto5.Name = "LabelTimeAuto5";
            this.LabelTimeAuto5.Size = new System.Drawing.Size(71, 13);
            this.LabelTimeAuto5.TabIndex = 10006;
            this.LabelTimeAuto5.Text = "時間後から";
            // 
            // txtTimeIntervalHour
            // 
            this.txtTimeIntervalHour.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtTimeIntervalHour.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtTimeIntervalHour.Location = new System.Drawing.Point(8, 376);
            this.txtTimeIntervalHour.Margin = new System.Windows.Forms.Padding(0);
            this.txtTimeIntervalHour.Name = "txtTimeIntervalHour";
            this.txtTimeIntervalHour.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTimeIntervalHour.Size = new System.Drawing.Size(27, 19);
            this.txtTimeIntervalHour.TabIndex = 2147;
            this.txtTimeIntervalHour.Text = "3";
            this.txtTimeIntervalHour.TextChanged += new System.EventHandler(this.txtTimeIntervalHour_TextChanged);
            this.txtTimeIntervalHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbNumOnly_KeyPress);
            // 
            // LabelTimeAuto6
            // 
            this.LabelTimeAuto6.AutoSize = true;
            this.LabelTimeAuto6.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.LabelTimeAuto6.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelTimeAuto6.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelTimeAuto6.Location = new System.Drawing.Point(40, 376);
            this.LabelTimeAuto6.Margin = new System.Windows.Forms.Padding(0);
            this.LabelTimeAuto6.Name = "LabelTimeAuto6";
            this.LabelTimeAuto6.Size = new System.Drawing.Size(89, 13);
            this.LabelTimeAuto6.TabIndex = 10008;
            this.LabelTimeAuto6.Text = "時間間隔で毎";
            // 
            // LabelTimeAuto7
            // 
            this.LabelTimeAuto7.AutoSize = true;
            this.LabelTimeAuto7.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.LabelTimeAuto7.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelTimeAuto7.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelTimeAuto7.Location = new System.Drawing.Point(162, 376);
            this.LabelTimeAuto7.Margin = new System.Windows.Forms.Padding(0);
            this.LabelTimeAuto7.Name = "LabelTimeAuto7";
            this.LabelTimeAuto7.Size = new System.Drawing.Size(203, 13);
            this.LabelTimeAuto7.TabIndex = 10009;
            this.LabelTimeAuto7.Text = "分にもｱｸｼｮﾝを実行します(録画前";
            // 
            // txtTimeEveryMinutes
            // 
            this.txtTimeEveryMinutes.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtTimeEveryMinutes.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtTimeEveryMinutes.Location = new System.Drawing.Point(139, 376);
            this.txtTimeEveryMinutes.Margin = new System.Windows.Forms.Padding(0);
            this.txtTimeEveryMinutes.Name = "txtTimeEveryMinutes";
            this.txtTimeEveryMinutes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTimeEveryMinutes.Size = new System.Drawing.Size(20, 19);
            this.txtTimeEveryMinutes.TabIndex = 2148;
            this.txtTimeEveryMinutes.Text = "0";
            this.txtTimeEveryMinutes.TextChanged += new System.EventHandler(this.txtTimeEveryMinutes_TextChanged);
            this.txtTimeEveryMinutes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbNumOnly_KeyPress);
            // 
            // LabelTimeAuto11
            // 
            this.LabelTimeAuto11.AutoSize = true;
            this.LabelTimeAuto11.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.LabelTimeAuto11.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelTimeAuto11.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelTimeAuto11.Location = new System.Drawing.Point(8, 396);
            this.LabelTimeAuto11.Margin = new System.Windows.Forms.Padding(0);
            this.LabelTimeAuto11.Name = "LabelTimeAuto11";
            this.LabelTimeAuto11.Size = new System.Drawing.Size(464, 13);
            this.LabelTimeAuto11.TabIndex = 10011;
            this.LabelTimeAuto11.Text = "*_Reserves.txtのタイムスタンプが変わると、電源スケジュールは再計算されます。";
            // 
            // txtTimePreRecMinutes
            // 
            this.txtTimePreRecMinutes.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtTimePreRecMinutes.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtTimePreRecMinutes.Location = new System.Drawing.Point(367, 376);
            this.txtTimePreRecMinutes.Margin = new System.Windows.Forms.Padding(0);
            this.txtTimePreRecMinutes.Name = "txtTimePreRecMinutes";
            this.txtTimePreRecMinutes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTimePreRecMinutes.Size = new System.Drawing.Size(20, 19);
            this.txtTimePreRecMinutes.TabIndex = 2149;
            this.txtTimePreRecMinutes.Text = "10";
            this.txtTimePreRecMinutes.TextChanged += new System.EventHandler(this.txtTimePreRecMinutes_TextChanged);
            this.txtTimePreRecMinutes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbNumOnly_KeyPress);
            // 
            // txtTimeAfterHour
            // 
            this.txtTimeAfterHour.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtTimeAfterHour.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtTimeAfterHour.Location = new System.Drawing.Point(503, 356);
            this.txtTimeAfterHour.Margin = new System.Windows.Forms.Padding(0);
            this.txtTimeAfterHour.Name = "txtTimeAfterHour";
            this.txtTimeAfterHour.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTimeAfterHour.Size = new System.Drawing.Size(20, 19);
            this.txtTimeAfterHour.TabIndex = 10012;
            this.txtTimeAfterHour.Text = "0";
            this.txtTimeAfterHour.TextChanged += new System.EventHandler(this.txtTimeAfterHour_TextChanged);
            this.txtTimeAfterHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbNumMainasOnly_KeyPress);
            // 
            // lblActionNo
            // 
            this.lblActionNo.AutoSize = true;
            this.lblActionNo.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblActionNo.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblActionNo.Location = new System.Drawing.Point(8, 146);
            this.lblActionNo.Margin = new System.Windows.Forms.Padding(0);
            this.lblActionNo.Name = "lblActionNo";
            this.lblActionNo.Size = new System.Drawing.Size(59, 11);
            this.lblActionNo.TabIndex = 10016;
            this.lblActionNo.Text = "ｱｸｼｮﾝ/№";
            // 
            // cmdTimeAutoX
            // 
            this.cmdTimeAutoX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdTimeAutoX.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdTimeAutoX.ForeColor = System.Drawing.Color.Snow;
            this.cmdTimeAutoX.Location = new System.Drawing.Point(55, 441);
            this.cmdTimeAutoX.Name = "cmdTimeAutoX";
            this.cmdTimeAutoX.Size = new System.Drawing.Size(20, 10);
            this.cmdTimeAutoX.TabIndex = 10017;
            this.cmdTimeAutoX.Text = "button1";
            this.cmdTimeAutoX.UseVisualStyleBackColor = true;
            this.cmdTimeAutoX.Click += new System.EventHandler(this.cmdTimeAutoX_Click);
            // 
            // LabelTimeAuto8
            // 
            this.LabelTimeAuto8.AutoSize = true;
            this.LabelTimeAuto8.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.LabelTimeAuto8.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelTimeAuto8.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelTimeAuto8.Location = new System.Drawing.Point(392, 376);
            this.LabelTimeAuto8.Margin = new System.Windows.Forms.Padding(0);
            this.LabelTimeAuto8.Name = "LabelTimeAuto8";
            this.LabelTimeAuto8.Size = new System.Drawing.Size(77, 13);
            this.LabelTimeAuto8.TabIndex = 10019;
            this.LabelTimeAuto8.Text = "分～録画後";
            // 
            // LabelTimeAuto9
            // 
            this.LabelTimeAuto9.AutoSize = true;
            this.LabelTimeAuto9.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.LabelTimeAuto9.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelTimeAuto9.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelTimeAuto9.Location = new System.Drawing.Point(471, 376);
            this.LabelTimeAuto9.Margin = new System.Windows.Forms.Padding(0);
            this.LabelTimeAuto9.Name = "LabelTimeAuto9";
            this.LabelTimeAuto9.Size = new System.Drawing.Size(23, 13);
            this.LabelTimeAuto9.TabIndex = 10021;
            this.LabelTimeAuto9.Text = "10";
            // 
            // lblPowerInvalid
            // 
            this.lblPowerInvalid.AutoSize = true;
            this.lblPowerInvalid.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPowerInvalid.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.lblPowerInvalid.Location = new System.Drawing.Point(8, 159);
            this.lblPowerInvalid.Margin = new System.Windows.Forms.Padding(0);
            this.lblPowerInvalid.Name = "lblPowerInvalid";
            this.lblPowerInvalid.Size = new System.Drawing.Size(31, 12);
            this.lblPowerInvalid.TabIndex = 10029;
            this.lblPowerInvalid.Text = "無効";
            this.lblPowerInvalid.Click += new System.EventHandler(this.lblPowerInvalid_Click);
            // 
            // lblPowerSleep
            // 
            this.lblPowerSleep.AutoSize = true;
            this.lblPowerSleep.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPowerSleep.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblPowerSleep.Location = new System.Drawing.Point(8, 175);
            this.lblPowerSleep.Margin = new System.Windows.Forms.Padding(0);
            this.lblPowerSleep.Name = "lblPowerSleep";
            this.lblPowerSleep.Size = new System.Drawing.Size(44, 12);
            this.lblPowerSleep.TabIndex = 10030;
            this.lblPowerSleep.Text = "スリープ";
            this.lblPowerSleep.Click += new System.EventHandler(this.lblPowerSleep_Click);
            // 
            // lblPowerStop
            // 
            this.lblPowerStop.AutoSize = true;
            this.lblPowerStop.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPowerStop.ForeColor = System.Drawing.Color.Brown;
            this.lblPowerStop.Location = new System.Drawing.Point(8, 191);
            this.lblPowerStop.Margin = new System.Windows.Forms.Padding(0);
            this.lblPowerStop.Name = "lblPowerStop";
            this.lblPowerStop.Size = new System.Drawing.Size(57, 12);
            this.lblPowerStop.TabIndex = 10031;
            this.lblPowerStop.Text = "停止状態";
            this.lblPowerStop.Click += new System.EventHandler(this.lblPowerStop_Click);
            // 
            // lblPowerDown
            // 
            this.lblPowerDown.AutoSize = true;
            this.lblPowerDown.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPowerDown.ForeColor = System.Drawing.Color.DarkViolet;
            this.lblPowerDown.Location = new System.Drawing.Point(8, 207);
            this.lblPowerDown.Margin = new System.Windows.Forms.Padding(0);
            this.lblPowerDown.Name = "lblPowerDown";
            this.lblPowerDown.Size = new System.Drawing.Size(61, 12);
            this.lblPowerDown.TabIndex = 10032;
            this.lblPowerDown.Text = "shutdown";
            this.lblPowerDown.Click += new System.EventHandler(this.lblPowerDown_Click);
            // 
            // LabelTimeAuto10
            // 
            this.LabelTimeAuto10.AutoSize = true;
            this.LabelTimeAuto10.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.LabelTimeAuto10.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelTimeAuto10.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelTimeAuto10.Location = new System.Drawing.Point(496, 376);
            this.LabelTimeAuto10.Margin = new System.Windows.Forms.Padding(0);
            this.LabelTimeAuto10.Name = "LabelTimeAuto10";
            this.LabelTimeAuto10.Size = new System.Drawing.Size(84, 13);
            this.LabelTimeAuto10.TabIndex = 10033;
            this.LabelTimeAuto10.Text = "分間は除く)。";
            // 
            // txtMemo1
            // 
            this.txtMemo1.Location = new System.Drawing.Point(8, 477);
            this.txtMemo1.Margin = new System.Windows.Forms.Padding(0);
            this.txtMemo1.Multiline = true;
            this.txtMemo1.Name = "txtMemo1";
            this.txtMemo1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMemo1.Size = new System.Drawing.Size(655, 78);
            this.txtMemo1.TabIndex = 99999;
            this.txtMemo1.TextChanged += new System.EventHandler(this.txtMemo1_TextChanged);
            this.txtMemo1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbTokushuMojji_KeyPress);
            // 
            // grbPowerINI
            // 
            this.grbPowerINI.BackColor = System.Drawing.Color.Snow;
            this.grbPowerINI.Controls.Add(this.rbtPowerAutoINI);
            this.grbPowerINI.Controls.Add(this.rbtPowerStopINI);
            this.grbPowerINI.Controls.Add(this.rbtPowerSleepINI);
            this.grbPowerINI.Controls.Add(this.rbtPowerInvalidINI);
            this.grbPowerINI.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grbPowerINI.ForeColor = System.Drawing.Color.Purple;
            this.grbPowerINI.Location = new System.Drawing.Point(279, 105);
            this.grbPowerINI.Name = "grbPowerINI";
            this.grbPowerINI.Padding = new System.Windows.Forms.Padding(0);
            this.grbPowerINI.Size = new System.Drawing.Size(230, 33);
            this.grbPowerINI.TabIndex = 10000;
            this.grbPowerINI.TabStop = false;
            this.grbPowerINI.Text = "ｱｸｼｮﾝ初期値";
            // 
            // rbtPowerAutoINI
            // 
            this.rbtPowerAutoINI.AutoSize = true;
            this.rbtPowerAutoINI.BackColor = System.Drawing.Color.Snow;
            this.rbtPowerAutoINI.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.rbtPowerAutoINI.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbtPowerAutoINI.ForeColor = System.Drawing.Color.DarkViolet;
            this.rbtPowerAutoINI.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtPowerAutoINI.Location = new System.Drawing.Point(175, 15);
            this.rbtPowerAutoINI.Margin = new System.Windows.Forms.Padding(0);
            this.rbtPowerAutoINI.Name = "rbtPowerAutoINI";
            this.rbtPowerAutoINI.Size = new System.Drawing.Size(47, 16);
            this.rbtPowerAutoINI.TabIndex = 10001;
            this.rbtPowerAutoINI.Text = "非変";
            this.rbtPowerAutoINI.UseVisualStyleBackColor = false;
            this.rbtPowerAutoINI.CheckedChanged += new System.EventHandler(this.rbtPowerAutoINI_CheckedChanged);
            // 
            // rbtPowerStopINI
            // 
            this.rbtPowerStopINI.AutoSize = true;
            this.rbtPowerStopINI.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.rbtPowerStopINI.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbtPowerStopINI.ForeColor = System.Drawing.Color.Brown;
            this.rbtPowerStopINI.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtPowerStopINI.Location = new System.Drawing.Point(104, 15);
            this.rbtPowerStopINI.Margin = new System.Windows.Forms.Padding(0);
            this.rbtPowerStopINI.Name = "rbtPowerStopINI";
            this.rbtPowerStopINI.Size = new System.Drawing.Size(71, 16);
            this.rbtPowerStopINI.TabIndex = 9999;
            this.rbtPowerStopINI.Text = "停止状態";
            this.rbtPowerStopINI.UseVisualStyleBackColor = true;
            this.rbtPowerStopINI.CheckedChanged += new System.EventHandler(this.rbtPowerStopINI_CheckedChanged);
            // 
            // rbtPowerSleepINI
            // 
            this.rbtPowerSleepINI.AutoSize = true;
            this.rbtPowerSleepINI.BackColor = System.Drawing.Color.Snow;
            this.rbtPowerSleepINI.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.rbtPowerSleepINI.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbtPowerSleepINI.ForeColor = System.Drawing.Color.DarkGreen;
            this.rbtPowerSleepINI.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtPowerSleepINI.Location = new System.Drawing.Point(45, 15);
            this.rbtPowerSleepINI.Margin = new System.Windows.Forms.Padding(0);
            this.rbtPowerSleepINI.Name = "rbtPowerSleepINI";
            this.rbtPowerSleepINI.Size = new System.Drawing.Size(58, 16);
            this.rbtPowerSleepINI.TabIndex = 9999;
            this.rbtPowerSleepINI.Text = "スリープ";
            this.rbtPowerSleepINI.UseVisualStyleBackColor = false;
            this.rbtPowerSleepINI.CheckedChanged += new System.EventHandler(this.rbtPowerSleepINI_CheckedChanged);
            // 
            // rbtPowerInvalidINI
            // 
            this.rbtPowerInvalidINI.AutoSize = true;
            this.rbtPowerInvalidINI.BackColor = System.Drawing.Color.Snow;
            this.rbtPowerInvalidINI.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.rbtPowerInvalidINI.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbtPowerInvalidINI.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.rbtPowerInvalidINI.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbtPowerInvalidINI.Location = new System.Drawing.Point(2, 15);
            this.rbtPowerInvalidINI.Margin = new System.Windows.Forms.Padding(0);
            this.rbtPowerInvalidINI.Name = "rbtPowerInvalidINI";
            this.rbtPowerInvalidINI.Size = new System.Drawing.Size(47, 16);
            this.rbtPowerInvalidINI.TabIndex = 10000;
            this.rbtPowerInvalidINI.Text = "無効";
            this.rbtPowerInvalidINI.UseVisualStyleBackColor = false;
            this.rbtPowerInvalidINI.CheckedChanged += new System.EventHandler(this.rbtPowerInvalidINI_CheckedChanged);
            // 
            // LabelSD1_6
            // 
            this.LabelSD1_6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold);
            this.LabelSD1_6.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelSD1_6.Location = new System.Drawing.Point(51, 338);
            this.LabelSD1_6.Margin = new System.Windows.Forms.Padding(0);
            this.LabelSD1_6.Name = "LabelSD1_6";
            this.LabelSD1_6.Size = new System.Drawing.Size(15, 12);
            this.LabelSD1_6.TabIndex = 10048;
            this.LabelSD1_6.Text = "秒";
            // 
            // LabelSD2_1
            // 
            this.LabelSD2_1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelSD2_1.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelSD2_1.Location = new System.Drawing.Point(642, 233);
            this.LabelSD2_1.Margin = new System.Windows.Forms.Padding(0);
            this.LabelSD2_1.Name = "LabelSD2_1";
            this.LabelSD2_1.Size = new System.Drawing.Size(15, 12);
            this.LabelSD2_1.TabIndex = 10049;
            this.LabelSD2_1.Text = "年";
            // 
            // LabelSD2_2
            // 
            this.LabelSD2_2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelSD2_2.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelSD2_2.Location = new System.Drawing.Point(642, 261);
            this.LabelSD2_2.Name = "LabelSD2_2";
            this.LabelSD2_2.Size = new System.Drawing.Size(15, 12);
            this.LabelSD2_2.TabIndex = 10050;
            this.LabelSD2_2.Text = "月";
            // 
            // LabelSD2_3
            // 
            this.LabelSD2_3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelSD2_3.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelSD2_3.Location = new System.Drawing.Point(642, 280);
            this.LabelSD2_3.Margin = new System.Windows.Forms.Padding(0);
            this.LabelSD2_3.Name = "LabelSD2_3";
            this.LabelSD2_3.Size = new System.Drawing.Size(15, 12);
            this.LabelSD2_3.TabIndex = 10051;
            this.LabelSD2_3.Text = "日";
            // 
            // LabelSD2_4
            // 
            this.LabelSD2_4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelSD2_4.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelSD2_4.Location = new System.Drawing.Point(642, 300);
            this.LabelSD2_4.Margin = new System.Windows.Forms.Padding(0);
            this.LabelSD2_4.Name = "LabelSD2_4";
            this.LabelSD2_4.Size = new System.Drawing.Size(15, 12);
            this.LabelSD2_4.TabIndex = 10052;
            this.LabelSD2_4.Text = "時";
            // 
            // LabelSD2_5
            // 
            this.LabelSD2_5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelSD2_5.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelSD2_5.Location = new System.Drawing.Point(642, 319);
            this.LabelSD2_5.Margin = new System.Windows.Forms.Padding(0);
            this.LabelSD2_5.Name = "LabelSD2_5";
            this.LabelSD2_5.Size = new System.Drawing.Size(15, 12);
            this.LabelSD2_5.TabIndex = 10053;
            this.LabelSD2_5.Text = "分";
            // 
            // LabelSD2_6
            // 
            this.LabelSD2_6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold);
            this.LabelSD2_6.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelSD2_6.Location = new System.Drawing.Point(642, 338);
            this.LabelSD2_6.Margin = new System.Windows.Forms.Padding(0);
            this.LabelSD2_6.Name = "LabelSD2_6";
            this.LabelSD2_6.Size = new System.Drawing.Size(15, 12);
            this.LabelSD2_6.TabIndex = 10054;
            this.LabelSD2_6.Text = "秒";
            // 
            // grbScdCalc
            // 
            this.grbScdCalc.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grbScdCalc.Location = new System.Drawing.Point(8, 25);
            this.grbScdCalc.Margin = new System.Windows.Forms.Padding(0);
            this.grbScdCalc.Name = "grbScdCalc";
            this.grbScdCalc.Padding = new System.Windows.Forms.Padding(0);
            this.grbScdCalc.Size = new System.Drawing.Size(655, 76);
            this.grbScdCalc.TabIndex = 10059;
            this.grbScdCalc.TabStop = false;
            this.grbScdCalc.Text = "[ｽｹｼﾞｭｰﾙ計算用ﾁュ-ナ-]";
            // 
            // cmdSettingAndView
            // 
            this.cmdSettingAndView.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdSettingAndView.BackColor = System.Drawing.Color.Yellow;
            this.cmdSettingAndView.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cmdSettingAndView.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdSettingAndView.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdSettingAndView.Location = new System.Drawing.Point(8, 1);
            this.cmdSettingAndView.Margin = new System.Windows.Forms.Padding(0);
            this.cmdSettingAndView.Name = "cmdSettingAndView";
            this.cmdSettingAndView.Size = new System.Drawing.Size(315, 19);
            this.cmdSettingAndView.TabIndex = 10061;
            this.cmdSettingAndView.TabStop = false;
            this.cmdSettingAndView.Text = "Setting of Recorded File\'s Place and Tables View";
            this.cmdSettingAndView.UseVisualStyleBackColor = false;
            this.cmdSettingAndView.Click += new System.EventHandler(this.SettingAndView_Click);
            // 
            // cmdStoryData
            // 
            this.cmdStoryData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdStoryData.BackColor = System.Drawing.Color.Yellow;
            this.cmdStoryData.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cmdStoryData.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdStoryData.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdStoryData.Location = new System.Drawing.Point(328, 1);
            this.cmdStoryData.Margin = new System.Windows.Forms.Padding(0);
            this.cmdStoryData.Name = "cmdStoryData";
            this.cmdStoryData.Size = new System.Drawing.Size(188, 19);
            this.cmdStoryData.TabIndex = 10062;
            this.cmdStoryData.TabStop = false;
            this.cmdStoryData.Text = "話№計算用デ-タ 入力＆表示";
            this.cmdStoryData.UseVisualStyleBackColor = false;
            this.cmdStoryData.Click += new System.EventHandler(this.cmdStoryData_Click);
            // 
            // cmdTodayMukou
            // 
            this.cmdTodayMukou.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdTodayMukou.BackColor = System.Drawing.Color.Yellow;
            this.cmdTodayMukou.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cmdTodayMukou.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdTodayMukou.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdTodayMukou.Location = new System.Drawing.Point(550, 115);
            this.cmdTodayMukou.Margin = new System.Windows.Forms.Padding(0);
            this.cmdTodayMukou.Name = "cmdTodayMukou";
            this.cmdTodayMukou.Size = new System.Drawing.Size(65, 19);
            this.cmdTodayMukou.TabIndex = 100000;
            this.cmdTodayMukou.TabStop = false;
            this.cmdTodayMukou.Text = "本日無効";
            this.cmdTodayMukou.UseVisualStyleBackColor = false;
            this.cmdTodayMukou.Click += new System.EventHandler(this.cmdTodayMukou_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Snow;
            this.ClientSize = new System.Drawing.Size(666, 566);
            this.Controls.Add(this.cmdTodayMukou);
            this.Controls.Add(this.cmdStoryData);
            this.Controls.Add(this.cmdSettingAndView);
            this.Controls.Add(this.lblStartupPath);
            this.Controls.Add(this.Label9);
            this.Controls.Add(this.label50);
            this.Controls.Add(this.grbScdCalc);
            this.Controls.Add(this.LabelSD2_6);
            this.Controls.Add(this.LabelSD2_5);
            this.Controls.Add(this.LabelSD2_4);
            this.Controls.Add(this.LabelSD2_3);
            this.Controls.Add(this.LabelSD2_2);
            this.Controls.Add(this.LabelSD2_1);
            this.Controls.Add(this.LabelSD1_6);
            this.Controls.Add(this.chkScheduleEXE);
            this.Controls.Add(this.cmdScheduleWrite);
            this.Controls.Add(this.cmdClear);
            this.Controls.Add(this.grbPowerINI);
            this.Controls.Add(this.chkActionAlarmOn);
            this.Controls.Add(this.ButtonEND);
            this.Controls.Add(this.txtTimeAutoXhungoMinutes);
            this.Controls.Add(this.txtTimeAutoKankakuMinutes);
            this.Controls.Add(this.txtTimeIntervalHour);
            this.Controls.Add(this.txtTimeEveryMinutes);
            this.Controls.Add(this.txtTimePreRecMinutes);
            this.Controls.Add(this.txtTimeAfterHour);
            this.Controls.Add(this.LabelTimeAuto2);
            this.Controls.Add(this.LabelTimeAuto1);
            this.Controls.Add(this.LabelTimeAuto10);
            this.Controls.Add(this.LabelTimeAuto8);
            this.Controls.Add(this.lblPowerDown);
            this.Controls.Add(this.lblPowerStop);
            this.Controls.Add(this.lblPowerSleep);
            this.Controls.Add(this.lblPowerInvalid);
            this.Controls.Add(this.LabelTimeAuto9);
            this.Controls.Add(this.label51);
            this.Controls.Add(this.cmdTimeAutoX);
            this.Controls.Add(this.lblActionNo);
            this.Controls.Add(this.LabelTimeAuto11);
            this.Controls.Add(this.LabelTimeAuto7);
            this.Controls.Add(this.LabelTimeAuto6);
            this.Controls.Add(this.LabelTimeAuto5);
            this.Controls.Add(this.cmdScheduleWeekOfDay);
            this.Controls.Add(this.LabelTimeAuto3);
            this.Controls.Add(this.cmdTimeAutoEXE);
            this.Controls.Add(this.LabelSD1_5);
            this.Controls.Add(this.LabelSD1_4);
            this.Controls.Add(this.LabelSD1_3);
            this.Controls.Add(this.LabelSD1_2);
            this.Controls.Add(this.LabelSD1_1);
            this.Controls.Add(this.lblMemo1);
            this.Controls.Add(this.cmdMemoWrite);
            this.Controls.Add(this.lblMemoWrite);
            this.Controls.Add(this.txtMemo1);
            this.Controls.Add(this.chkRecordingAlarmOn);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(682, 605);
            this.MinimumSize = new System.Drawing.Size(682, 605);
            this.Name = "Form1";
            this.Text = "～Menu＆Power～TotalProgramListMakerforTTRec Version1.027 made by Mr.lanleren 2023.10" +
    ".06";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.grbPowerINI.ResumeLayout(false);
            this.grbPowerINI.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.Label lblStartupPath;
        internal System.Windows.Forms.Button ButtonEND;
        internal System.Windows.Forms.Button cmdMemoWrite;
        private System.Windows.Forms.Label lblMemoWrite;
        internal System.Windows.Forms.Label lblMemo1;
        private System.Windows.Forms.Label LabelSD1_5;
        private System.Windows.Forms.Label LabelSD1_4;
        private System.Windows.Forms.Label LabelSD1_3;
        private System.Windows.Forms.Label LabelSD1_2;
        private System.Windows.Forms.Label LabelSD1_1;
        private System.Windows.Forms.CheckBox chkScheduleEXE;
        private System.Windows.Forms.Timer tmrClock;
        internal System.Windows.Forms.Button cmdClear;
        private System.Windows.Forms.Label label50;
        internal System.Windows.Forms.Button cmdScheduleWrite;
        private System.Windows.Forms.Label label51;
        internal System.Windows.Forms.Button cmdTimeAutoEXE;
        private System.Windows.Forms.Label LabelTimeAuto1;
        private System.Windows.Forms.TextBox txtTimeAutoKankakuMinutes;
        private System.Windows.Forms.Label LabelTimeAuto2;
        private System.Windows.Forms.TextBox txtTimeAutoXhungoMinutes;
        private System.Windows.Forms.Label LabelTimeAuto3;
        private System.Windows.Forms.Button cmdScheduleWeekOfDay;
        private System.Windows.Forms.CheckBox chkActionAlarmOn;
        private System.Windows.Forms.Label LabelTimeAuto5;
        private System.Windows.Forms.TextBox txtTimeIntervalHour;
        private System.Windows.Forms.Label LabelTimeAuto6;
        private System.Windows.Forms.Label LabelTimeAuto7;
        private System.Windows.Forms.TextBox txtTimeEveryMinutes;
        private System.Windows.Forms.Label LabelTimeAuto11;
        private System.Windows.Forms.TextBox txtTimePreRecMinutes;
        private System.Windows.Forms.TextBox txtTimeAfterHour;
        private System.Windows.Forms.Label lblActionNo;
        private System.Windows.Forms.Button cmdTimeAutoX;
        private System.Windows.Forms.CheckBox chkRecordingAlarmOn;
        private System.Windows.Forms.Label LabelTimeAuto8;
        private System.Windows.Forms.Label LabelTimeAuto9;
        private System.Windows.Forms.Label lblPowerInvalid;
        private System.Windows.Forms.Label lblPowerSleep;
        private System.Windows.Forms.Label lblPowerStop;
        private System.Windows.Forms.Label lblPowerDown;
        private System.Windows.Forms.Label LabelTimeAuto10;
        internal System.Windows.Forms.TextBox txtMemo1;
        private System.Windows.Forms.GroupBox grbPowerINI;
        private System.Windows.Forms.RadioButton rbtPowerStopINI;
        private System.Windows.Forms.RadioButton rbtPowerSleepINI;
        private System.Windows.Forms.RadioButton rbtPowerInvalidINI;
        private System.Windows.Forms.Label LabelSD1_6;
        private System.Windows.Forms.Label LabelSD2_1;
        private System.Windows.Forms.Label LabelSD2_2;
        private System.Windows.Forms.Label LabelSD2_3;
        private System.Windows.Forms.Label LabelSD2_4;
        private System.Windows.Forms.Label LabelSD2_5;
        private System.Windows.Forms.Label LabelSD2_6;
        private System.Windows.Forms.RadioButton rbtPowerAutoINI;
        private System.Windows.Forms.GroupBox grbScdCalc;
        internal System.Windows.Forms.Button cmdSettingAndView;
        internal System.Windows.Forms.Button cmdStoryData;
        internal System.Windows.Forms.Button cmdTodayMukou;
    }
}
