namespace DalviTo
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label Label_Send;
        private System.Windows.Forms.Label Label_History;
        private System.Windows.Forms.Button Button_Send;
        private System.Windows.Forms.TextBox TextBox_Send;
        private System.Windows.Forms.TextBox TextBox_History;
        private System.Windows.Forms.Timer Timer_TCP;
        private System.Windows.Forms.Timer Timer_UDP;
        private System.Windows.Forms.Label Label_Note;
        private System.Windows.Forms.TextBox TextBox_Address2;
        private System.Windows.Forms.TextBox TextBox_Address1;
        private System.Windows.Forms.Label Label_Address2;
        private System.Windows.Forms.Label Label_Address1;
        private System.Windows.Forms.TextBox TextBox_ReceivePort;
        private System.Windows.Forms.TextBox TextBox_SendPort;
        private System.Windows.Forms.Label Label_ReceivePort;
        private System.Windows.Forms.Label Label_SendPort;
        private System.Windows.Forms.TextBox TextBox_Delimiter;
        private System.Windows.Forms.Label Label_Delimiter;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem End_ToolStripMenuItem;
        private System.Windows.Forms.Label Label_TimeOut;
        private System.Windows.Forms.Label Label_WaitTime;
        private System.Windows.Forms.TextBox TextBox_TimeOut;
        private System.Windows.Forms.TextBox TextBox_WaitTime;
        private System.Windows.Forms.GroupBox GroupBox_Set;
        private System.Windows.Forms.Label Label_Mode;
        private System.Windows.Forms.Button Button_HistoryClear;
        private System.Windows.Forms.Label Label_Mode0;
        private System.Windows.Forms.Label Label_Note0;
        private System.Windows.Forms.TextBox TextBox_Interval;
        private System.Windows.Forms.Label Label_Interval;
        private System.Windows.Forms.ToolStripMenuItem Stop_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TCP_Server_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TCP_Client_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem UDP_SendReceive_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Help_ToolStripMenuItem;
        private System.Windows.Forms.Button Button_HistoryWrite;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.CheckBox CheckBox_Log;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.Label_Send = new System.Windows.Forms.Label();
            this.Label_History = new System.Windows.Forms.Label();
            this.Button_Send = new System.Windows.Forms.Button();
            this.TextBox_Send = new System.Windows.Forms.TextBox();
            this.TextBox_History = new System.Windows.Forms.TextBox();
            this.Timer_TCP = new System.Windows.Forms.Timer(this.components);
            this.Timer_UDP = new System.Windows.Forms.Timer(this.components);
            this.Label_Note = new System.Windows.Forms.Label();
            this.TextBox_Address2 = new System.Windows.Forms.TextBox();
            this.TextBox_Address1 = new System.Windows.Forms.TextBox();
            this.Label_Address2 = new System.Windows.Forms.Label();
            this.Label_Address1 = new System.Windows.Forms.Label();
            this.TextBox_ReceivePort = new System.Windows.Forms.TextBox();
            this.TextBox_SendPort = new System.Windows.Forms.TextBox();
            this.Label_ReceivePort = new System.Windows.Forms.Label();
            this.Label_SendPort = new System.Windows.Forms.Label();
            this.TextBox_Delimiter = new System.Windows.Forms.TextBox();
            this.Label_Delimiter = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.TCP_Server_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TCP_Client_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UDP_SendReceive_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Stop_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Help_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.End_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Label_TimeOut = new System.Windows.Forms.Label();
            this.Label_WaitTime = new System.Windows.Forms.Label();
            this.TextBox_TimeOut = new System.Windows.Forms.TextBox();
            this.TextBox_WaitTime = new System.Windows.Forms.TextBox();
            this.GroupBox_Set = new System.Windows.Forms.GroupBox();
            this.TextBox_Interval = new System.Windows.Forms.TextBox();
            this.Label_Interval = new System.Windows.Forms.Label();
            this.Label_Mode = new System.Windows.Forms.Label();
            this.Button_HistoryClear = new System.Windows.Forms.Button();
            this.Label_Mode0 = new System.Windows.Forms.Label();
            this.Label_Note0 = new System.Windows.Forms.Label();
            this.Button_HistoryWrite = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.CheckBox_Log = new System.Windows.Forms.CheckBox();
            this.menuStrip1.SuspendLayout();
            this.GroupBox_Set.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label_Send
            // 
            this.Label_Send.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(128)));
            this.Label_Send.Location = new System.Drawing.Point(20, 50);
            this.Label_Send.Name = "Label_Send";
            this.Label_Send.Size = new System.Drawing.Size(450, 20);
            this.Label_Send.TabIndex = 1;
            this.Label_Send.Text = "送信データ";
            this.Label_Send.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label_History
            // 
            this.Label_History.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(128)));
            this.Label_History.Location = new System.Drawing.Point(20, 155);
            this.Label_History.Name = "Label_History";
            this.Label_History.Size = new System.Drawing.Size(450, 20);
            this.Label_History.TabIndex = 3;
            this.Label_History.Text = "履歴";
            this.Label_History.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Button_Send
            // 
            this.Button_Send.Enabled = false;
            this.Button_Send.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button_Send.Location = new System.Drawing.Point(490, 75);
            this.Button_Send.Name = "Button_Send";
            this.Button_Send.Size = new System.Drawing.Size(100, 30);
            this.Button_Send.TabIndex = 11;
            this.Button_Send.Text = "送信";
            this.Button_Send.UseVisualStyleBackColor = true;
            this.Button_Send.Click += new System.EventHandler(this.Button_Send_Click);
            // 
            // TextBox_Send
            // 
            this.TextBox_Send.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(128)));
            this.TextBox_Send.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.TextBox_Send.Location = new System.Drawing.Point(20, 75);
            this.TextBox_Send.Multiline = true;
            this.TextBox_Send.Name = "TextBox_Send";
            this.TextBox_Send.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextBox_Send.Size = new System.Drawing.Size(450, 55);
            this.TextBox_Send.TabIndex = 2;
            // 
            // TextBox_History
            // 
            this.TextBox_History.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(128)));
            this.TextBox_History.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TextBox_History.Location = new System.Drawing.Point(20, 180);
            this.TextBox_History.Multiline = true;
            this.TextBox_History.Name = "TextBox_History";
            this.TextBox_History.ReadOnly = true;
            this.TextBox_History.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextBox_History.Size = new System.Drawing.Size(450, 400);
            this.TextBox_History.TabIndex = 4;
            // 
            // Timer_TCP
            // 
            this.Timer_TCP.Tick += new System.EventHandler(this.Timer_TCP_Tick);
            // 
            // Timer_UDP
            // 
            this.Timer_UDP.Tick += new System.EventHandler(this.Timer_UDP_Tick);
            // 
            // Label_Note
            // 
            this.Label_Note.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label_Note.Font = new System.Drawing.Font("ＭＳ ゴシック", 10F);
            this.Label_Note.Location = new System.Drawing.Point(600, 160);
            this.Label_Note.Name = "Label_Note";
            this.Label_Note.Size = new System.Drawing.Size(180, 90);
            this.Label_Note.TabIndex = 24;
            // 
            // TextBox_Address2
            // 
            this.TextBox_Address2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(128)));
            this.TextBox_Address2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TextBox_Address2.Location = new System.Drawing.Point(160, 55);
            this.TextBox_Address2.MaxLength = 15;
            this.TextBox_Address2.Name = "TextBox_Address2";
            this.TextBox_Address2.Size = new System.Drawing.Size(120, 20);
            this.TextBox_Address2.TabIndex = 24;
            // 
            // TextBox_Address1
            // 
            this.TextBox_Address1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(128)));
            this.TextBox_Address1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TextBox_Address1.Location = new System.Drawing.Point(160, 20);
            this.TextBox_Address1.MaxLength = 15;
            this.TextBox_Address1.Name = "TextBox_Address1";
            this.TextBox_Address1.ReadOnly = true;
            this.TextBox_Address1.Size = new System.Drawing.Size(120, 20);
            this.TextBox_Address1.TabIndex = 22;
            // 
            // Label_Address2
            // 
            this.Label_Address2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(128)));
            this.Label_Address2.Location = new System.Drawing.Point(5, 55);
            this.Label_Address2.Name = "Label_Address2";
            this.Label_Address2.Size = new System.Drawing.Size(145, 20);
            this.Label_Address2.TabIndex = 23;
            this.Label_Address2.Text = "相手 IPアドレス ";
            this.Label_Address2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_Address1
            // 
            this.Label_Address1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(128)));
            this.Label_Address1.Location = new System.Drawing.Point(5, 20);
            this.Label_Address1.Name = "Label_Address1";
            this.Label_Address1.Size = new System.Drawing.Size(145, 20);
            this.Label_Address1.TabIndex = 21;
            this.Label_Address1.Text = "自 IPアドレス ";
            this.Label_Address1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TextBox_ReceivePort
            // 
            this.TextBox_ReceivePort.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(128)));
            this.TextBox_ReceivePort.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TextBox_ReceivePort.Location = new System.Drawing.Point(160, 125);
            this.TextBox_ReceivePort.MaxLength = 5;
            this.TextBox_ReceivePort.Name = "TextBox_ReceivePort";
            this.TextBox_ReceivePort.Size = new System.Drawing.Size(120, 20);
            this.TextBox_ReceivePort.TabIndex = 28;
            // 
            // TextBox_SendPort
            // 
            this.TextBox_SendPort.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(128)));
            this.TextBox_SendPort.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TextBox_SendPort.Location = new System.Drawing.Point(160, 90);
            this.TextBox_SendPort.MaxLength = 5;
            this.TextBox_SendPort.Name = "TextBox_SendPort";
            this.TextBox_SendPort.Size = new System.Drawing.Size(120, 20);
            this.TextBox_SendPort.TabIndex = 26;
            // 
            // Label_ReceivePort
            // 
            this.Label_ReceivePort.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(128)));
            this.Label_ReceivePort.Location = new System.Drawing.Point(5, 125);
            this.Label_ReceivePort.Name = "Label_ReceivePort";
            this.Label_ReceivePort.Size = new System.Drawing.Size(145, 20);
            this.Label_ReceivePort.TabIndex = 27;
            this.Label_ReceivePort.Text = "受信ポート ";
            this.Label_ReceivePort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_SendPort
            // 
            this.Label_SendPort.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(128)));
            this.Label_SendPort.Location = new System.Drawing.Point(5, 90);
            this.Label_SendPort.Name = "Label_SendPort";
            this.Label_SendPort.Size = new System.Drawing.Size(145, 20);
            this.Label_SendPort.TabIndex = 25;
            this.Label_SendPort.Text = "送信ポート ";
            this.Label_SendPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TextBox_Delimiter
            // 
            this.TextBox_Delimiter.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(128)));
            this.TextBox_Delimiter.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TextBox_Delimiter.Location = new System.Drawing.Point(160, 160);
            this.TextBox_Delimiter.MaxLength = 2;
            this.TextBox_Delimiter.Name = "TextBox_Delimiter";
            this.TextBox_Delimiter.Size = new System.Drawing.Size(120, 20);
            this.TextBox_Delimiter.TabIndex = 30;
            // 
            // Label_Delimiter
            // 
            this.Label_Delimiter.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(128)));
            this.Label_Delimiter.Location = new System.Drawing.Point(5, 160);
            this.Label_Delimiter.Name = "Label_Delimiter";
            this.Label_Delimiter.Size = new System.Drawing.Size(145, 20);
            this.Label_Delimiter.TabIndex = 29;
            this.Label_Delimiter.Text = "デリミタ (0D)";
            this.Label_Delimiter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TCP_Server_ToolStripMenuItem,
            this.TCP_Client_ToolStripMenuItem,
            this.UDP_SendReceive_ToolStripMenuItem,
            this.Stop_ToolStripMenuItem,
            this.Help_ToolStripMenuItem,
            this.End_ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(800, 24);
            this.menuStrip1.TabIndex = 34;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // TCP_Server_ToolStripMenuItem
            // 
            this.TCP_Server_ToolStripMenuItem.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TCP_Server_ToolStripMenuItem.Name = "TCP_Server_ToolStripMenuItem";
            this.TCP_Server_ToolStripMenuItem.Size = new System.Drawing.Size(89, 20);
            this.TCP_Server_ToolStripMenuItem.Text = "TCP server";
            this.TCP_Server_ToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TCP_Server_ToolStripMenuItem_MouseDown);
            // 
            // TCP_Client_ToolStripMenuItem
            // 
            this.TCP_Client_ToolStripMenuItem.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TCP_Client_ToolStripMenuItem.Name = "TCP_Client_ToolStripMenuItem";
            this.TCP_Client_ToolStripMenuItem.Size = new System.Drawing.Size(89, 20);
            this.TCP_Client_ToolStripMenuItem.Text = "TCP client";
            this.TCP_Client_ToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TCP_Client_ToolStripMenuItem_MouseDown);
            // 
            // UDP_SendReceive_ToolStripMenuItem
            // 
            this.UDP_SendReceive_ToolStripMenuItem.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.UDP_SendReceive_ToolStripMenuItem.Name = "UDP_SendReceive_ToolStripMenuItem";
            this.UDP_SendReceive_ToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.UDP_SendReceive_ToolStripMenuItem.Text = "UDP";
            this.UDP_SendReceive_ToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UDP_SendReceive_ToolStripMenuItem_MouseDown);
            // 
            // Stop_ToolStripMenuItem
            // 
            this.Stop_ToolStripMenuItem.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Stop_ToolStripMenuItem.Name = "Stop_ToolStripMenuItem";
            this.Stop_ToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.Stop_ToolStripMenuItem.Text = "設定";
            this.Stop_ToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Stop_ToolStripMenuItem_MouseDown);
            // 
            // Help_ToolStripMenuItem
            // 
            this.Help_ToolStripMenuItem.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Help_ToolStripMenuItem.Name = "Help_ToolStripMenuItem";
            this.Help_ToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.Help_ToolStripMenuItem.Text = "ヘルプ";
            this.Help_ToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Help_ToolStripMenuItem_MouseDown);
            // 
            // End_ToolStripMenuItem
            // 
            this.End_ToolStripMenuItem.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.End_ToolStripMenuItem.Name = "End_ToolStripMenuItem";
            this.End_ToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.End_ToolStripMenuItem.Text = "終了";
            this.End_ToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.End_ToolStripMenuItem_MouseDown);
            // 
            // Label_TimeOut
            // 
            this.Label_TimeOut.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(128)));
            this.Label_TimeOut.Location = new System.Drawing.Point(5, 195);
            this.Label_TimeOut.Name = "Label_TimeOut";
            this.Label_TimeOut.Size = new System.Drawing.Size(145, 20);
            this.Label_TimeOut.TabIndex = 31;
            this.Label_TimeOut.Text = "接続待ち(mSec)";
            this.Label_TimeOut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_WaitTime
            // 
            this.Label_WaitTime.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(128)));
            this.Label_WaitTime.Location = new System.Drawing.Point(5, 230);
            this.Label_WaitTime.Name = "Label_WaitTime";
            this.Label_WaitTime.Size = new System.Drawing.Size(145, 20);
            this.Label_WaitTime.TabIndex = 33;
            this.Label_WaitTime.Text = "受信待ち (mSec)";
            this.Label_WaitTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TextBox_TimeOut
            // 
            this.TextBox_TimeOut.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(128)));
            this.TextBox_TimeOut.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TextBox_TimeOut.Location = new System.Drawing.Point(160, 195);
            this.TextBox_TimeOut.MaxLength = 5;
            this.TextBox_TimeOut.Name = "TextBox_TimeOut";
            this.TextBox_TimeOut.Size = new System.Drawing.Size(120, 20);
            this.TextBox_TimeOut.TabIndex = 32;
            // 
            // TextBox_WaitTime
            // 
            this.TextBox_WaitTime.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(128)));
            this.TextBox_WaitTime.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TextBox_WaitTime.Location = new System.Drawing.Point(160, 230);
            this.TextBox_WaitTime.MaxLength = 5;
            this.TextBox_WaitTime.Name = "TextBox_WaitTime";
            this.TextBox_WaitTime.Size = new System.Drawing.Size(120, 20);
            this.TextBox_WaitTime.TabIndex = 34;
            // 
            // GroupBox_Set
            // 
            this.GroupBox_Set.Controls.Add(this.TextBox_Address1);
            this.GroupBox_Set.Controls.Add(this.TextBox_Delimiter);
            this.GroupBox_Set.Controls.Add(this.Label_Address1);
            this.GroupBox_Set.Controls.Add(this.TextBox_Interval);
            this.GroupBox_Set.Controls.Add(this.TextBox_WaitTime);
            this.GroupBox_Set.Controls.Add(this.Label_Address2);
            this.GroupBox_Set.Controls.Add(this.TextBox_TimeOut);
            this.GroupBox_Set.Controls.Add(this.TextBox_Address2);
            this.GroupBox_Set.Controls.Add(this.TextBox_ReceivePort);
            this.GroupBox_Set.Controls.Add(this.Label_SendPort);
            this.GroupBox_Set.Controls.Add(this.TextBox_SendPort);
            this.GroupBox_Set.Controls.Add(this.Label_Interval);
            this.GroupBox_Set.Controls.Add(this.Label_ReceivePort);
            this.GroupBox_Set.Controls.Add(this.Label_WaitTime);
            this.GroupBox_Set.Controls.Add(this.Label_TimeOut);
            this.GroupBox_Set.Controls.Add(this.Label_Delimiter);
            this.GroupBox_Set.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(128)));
            this.GroupBox_Set.Location = new System.Drawing.Point(490, 280);
            this.GroupBox_Set.Name = "GroupBox_Set";
            this.GroupBox_Set.Size = new System.Drawing.Size(290, 300);
            this.GroupBox_Set.TabIndex = 30;
            this.GroupBox_Set.TabStop = false;
            this.GroupBox_Set.Text = " 設定 ";
            // 
            // TextBox_Interval
            // 
            this.TextBox_Interval.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(128)));
            this.TextBox_Interval.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.TextBox_Interval.Location = new System.Drawing.Point(160, 265);
            this.TextBox_Interval.MaxLength = 5;
            this.TextBox_Interval.Name = "TextBox_Interval";
            this.TextBox_Interval.Size = new System.Drawing.Size(120, 20);
            this.TextBox_Interval.TabIndex = 36;
            // 
            // Label_Interval
            // 
            this.Label_Interval.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(128)));
            this.Label_Interval.Location = new System.Drawing.Point(5, 265);
            this.Label_Interval.Name = "Label_Interval";
            this.Label_Interval.Size = new System.Drawing.Size(145, 20);
            this.Label_Interval.TabIndex = 35;
            this.Label_Interval.Text = "受信サイクル(mSec)";
            this.Label_Interval.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_Mode
            // 
            this.Label_Mode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label_Mode.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(128)));
            this.Label_Mode.Location = new System.Drawing.Point(600, 75);
            this.Label_Mode.Name = "Label_Mode";
            this.Label_Mode.Size = new System.Drawing.Size(180, 30);
            this.Label_Mode.TabIndex = 22;
            this.Label_Mode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Button_HistoryClear
            // 
            this.Button_HistoryClear.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button_HistoryClear.Location = new System.Drawing.Point(490, 220);
            this.Button_HistoryClear.Name = "Button_HistoryClear";
            this.Button_HistoryClear.Size = new System.Drawing.Size(100, 30);
            this.Button_HistoryClear.TabIndex = 13;
            this.Button_HistoryClear.Text = "履歴クリア";
            this.Button_HistoryClear.UseVisualStyleBackColor = true;
            this.Button_HistoryClear.Click += new System.EventHandler(this.Button_HistoryClear_Click);
            // 
            // Label_Mode0
            // 
            this.Label_Mode0.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(128)));
            this.Label_Mode0.Location = new System.Drawing.Point(600, 50);
            this.Label_Mode0.Name = "Label_Mode0";
            this.Label_Mode0.Size = new System.Drawing.Size(180, 20);
            this.Label_Mode0.TabIndex = 21;
            this.Label_Mode0.Text = "モード";
            this.Label_Mode0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label_Note0
            // 
            this.Label_Note0.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(128)));
            this.Label_Note0.Location = new System.Drawing.Point(600, 135);
            this.Label_Note0.Name = "Label_Note0";
            this.Label_Note0.Size = new System.Drawing.Size(180, 20);
            this.Label_Note0.TabIndex = 23;
            this.Label_Note0.Text = "メッセージ";
            this.Label_Note0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Button_HistoryWrite
            // 
            this.Button_HistoryWrite.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button_HistoryWrite.Location = new System.Drawing.Point(490, 180);
            this.Button_HistoryWrite.Name = "Button_HistoryWrite";
            this.Button_HistoryWrite.Size = new System.Drawing.Size(100, 30);
            this.Button_HistoryWrite.TabIndex = 12;
            this.Button_HistoryWrite.Text = "履歴保存";
            this.Button_HistoryWrite.UseVisualStyleBackColor = true;
            this.Button_HistoryWrite.Click += new System.EventHandler(this.Button_HistoryWrite_Click);
            // 
            // CheckBox_Log
            // 
            this.CheckBox_Log.AutoSize = true;
            this.CheckBox_Log.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CheckBox_Log.Location = new System.Drawing.Point(600, 257);
            this.CheckBox_Log.Name = "CheckBox_Log";
            this.CheckBox_Log.Size = new System.Drawing.Size(96, 17);
            this.CheckBox_Log.TabIndex = 25;
            this.CheckBox_Log.Text = "履歴の詳細";
            this.CheckBox_Log.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.CheckBox_Log);
            this.Controls.Add(this.GroupBox_Set);
            this.Controls.Add(this.TextBox_History);
            this.Controls.Add(this.TextBox_Send);
            this.Controls.Add(this.Button_HistoryWrite);
            this.Controls.Add(this.Button_HistoryClear);
            this.Controls.Add(this.Button_Send);
            this.Controls.Add(this.Label_Mode0);
            this.Controls.Add(this.Label_Mode);
            this.Controls.Add(this.Label_Note0);
            this.Controls.Add(this.Label_Note);
            this.Controls.Add(this.Label_History);
            this.Controls.Add(this.Label_Send);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DalviTo ( ソケット通信 )";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.GroupBox_Set.ResumeLayout(false);
            this.GroupBox_Set.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
