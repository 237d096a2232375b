/*
 * A Windows Forms tool for testing socket links, run in one of three modes picked from the menu:
 * TCP server, TCP client or UDP. Each mode handler first calls CanselJob to release any listener
 * or UdpClient and reset the buttons, then runs InputOK, which checks the settings boxes and
 * copies them into the shared BeSocket object that every network call reads. Client and UDP sends
 * go out from Button_Send_Click, while Timer_TCP and Timer_UDP poll for incoming data at the set
 * interval. All traffic is written to the history box with control codes shown as "[XX]", and
 * SendMake and SendBytes turn such tokens typed in the send box back into raw bytes. Load restores
 * saved texts and finds the local IPv4 address, and closing saves them again.
 */
using System;
using System.Configuration;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.IO;
using System.Text.RegularExpressions;

namespace DalviTo
{
    public partial class Form1 : Form
    {
        //-------------------------------------------------------------------------------------

        public const string S_Name    = "DalviTo";
        public const string S_Version = "Ver 1.00";
        public const string S_VersionDate = "2018/01/03";

        //-------------------------------------------------------------------------------------

        public IsSocket BeSocket = new IsSocket();

        //-------------------------------------------------------------------------------------

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The version is added to whatever title the designer gave the form.
            Text = Text + " " + S_Version;

            // 画面表示
            foreach ( string sKey in ConfigurationManager.AppSettings.AllKeys )
            {
                string sText = ConfigurationManager.AppSettings[ sKey ];

                // The string indexer searches only direct children, so controls inside
                // GroupBox_Set need the second lookup below.
                Control ctlFind = Controls[ sKey ];
                if ( ctlFind != null )
                {
                    ctlFind.Text = sText;
                    continue;
                }

                ctlFind = GroupBox_Set.Controls[ sKey ];
                if ( ctlFind != null )
                {
                    ctlFind.Text = sText;
                    continue;
                }

                // Menu items are not controls, so neither lookup finds them and they are matched
                // by name here. Keys that match nothing, such as "URL", are skipped in this loop.
                switch ( sKey )
                {
                    case "TCP_Server_ToolStripMenuItem":
                        TCP_Server_ToolStripMenuItem.Text = sText;
                        break;
                    case "TCP_Client_ToolStripMenuItem":
                        TCP_Client_ToolStripMenuItem.Text = sText;
                        break;
                    case "UDP_SendReceive_ToolStripMenuItem":
                        UDP_SendReceive_ToolStripMenuItem.Text = sText;
                        break;
                    case "Stop_ToolStripMenuItem":
                        Stop_ToolStripMenuItem.Text = sText;
                        break;
                    case "Help_ToolStripMenuItem":
                        Help_ToolStripMenuItem.Text = sText;
                        break;
                    case "End_ToolStripMenuItem":
                        End_ToolStripMenuItem.Text = sText;
                        break;
                }
            }

            // 記憶している情報の読み込み
            Properties.Settings.Default.Reload();

            TextBox_Send.Text = Properties.Settings.Default.TextBox_Send;
            TextBox_History.Text = Properties.Settings.Default.TextBox_Receive;

            TextBox_Address2.Text = Properties.Settings.Default.TextBox_Address2;
            TextBox_SendPort.Text = Properties.Settings.Default.TextBox_SendPort;
            TextBox_ReceivePort.Text = Properties.Settings.Default.TextBox_ReceivePort;
            TextBox_Delimiter.Text = Properties.Settings.Default.TextBox_Delimiter;
            TextBox_TimeOut.Text = Properties.Settings.Default.TextBox_TimeOut;
            TextBox_WaitTime.Text = Properties.Settings.Default.TextBox_WaitTime;
            TextBox_Interval.Text = Properties.Settings.Default.TextBox_Interval;

            // Joins the version fields and current settings with underscores. "$$" marks where the
            // local IPv4 address goes once it is found below.
            string sNote = S_Version + "_" + S_VersionDate + "_" +
                "$$_" +
                TextBox_Address2.Text + "_" +
                TextBox_SendPort.Text + "_" +
                TextBox_ReceivePort.Text + "_" +
                TextBox_Delimiter.Text + "_" +
                TextBox_TimeOut.Text + "_" +
                TextBox_WaitTime.Text + "_" +
                TextBox_Interval.Text;

            // 検索
            CanselJob();
            TextBox_Address1.Select();

            // Only interfaces that are up are used. If the ping below fails, the loop goes on to
            // the next interface, and 自 IPアドレス ends up holding the address from the last interface
            // tried.
            foreach ( NetworkInterface network in NetworkInterface.GetAllNetworkInterfaces() )
            {
                if ( network.OperationalStatus == OperationalStatus.Up )
                {
                    // IPアドレスV4
                    foreach ( UnicastIPAddressInformation UniIPadd in network.GetIPProperties().UnicastAddresses )
                    {
                        // Takes the first IPv4 address of the interface and ignores IPv6 ones.
                        if ( UniIPadd.Address.AddressFamily == AddressFamily.InterNetwork )
                        {
                            TextBox_Address1.Text = UniIPadd.Address.ToString();
                            // Has an effect only the first time, because once "$$" is replaced the
                            // marker is gone and later interfaces leave sNote unchanged.
                            sNote = sNote.Replace( "$$", TextBox_Address1.Text );
                            break;
                        }
                    }

                    // MACアドレス
                    PhysicalAddress MAC = network.GetPhysicalAddress();

                    // Pingで外部との接続確認
                    BeSocket.sAddress = "updates.example";
                    // PingCheck uses BeSocket.sAddress, which was set just above, and the code
                    // goes on only when the result is exactly "Ping OK".
                    string sWork = BeSocket.PingCheck();
                    if ( sWork == "Ping OK" )
                    {
                        // データベースでバージョンとデータチェック

                        string sSend = "s0=" + S_Name + "&s1=" + S_Version + "&s9=" + MAC.ToString() + "&sn=" + sNote + "&s10=0" + "\r\n";

                        // Builds a raw HTTP/1.1 POST by hand. The form-encoded body sends name,
                        // version, MAC address and the note, and the body's trailing CRLF is part
                        // of the counted length.
                        string sData = "POST /appver.php HTTP/1.1\r\n";
                        sData += "Host: " + BeSocket.sAddress + "\r\n";
                        sData += "Content-Type: application/x-www-form-urlencoded\r\n";
                        // The body length is counted with code page 932, while the request bytes
                        // below come from Encoding.Default.
                        sData += "Content-Length: " + Encoding.GetEncoding( 932 ).GetByteCount( sSend ) + "\r\n\r\n";
                        sData += sSend;

                        BeSocket.bSend = Encoding.Default.GetBytes( sData );

                        BeSocket.iSendPort = 80;

                        // A config value of "None" turns the request off. A missing "URL" key
                        // reads as null, which is not "None", so the request is still made.
                        if ( ConfigurationManager.AppSettings[ "URL" ] != "None" )
                        {
                            // The stored value is today's date in yyyyMMdd form, written on every
                            // close, so the request runs at most on the first launch of each day.
                            if ( Properties.Settings.Default.URL != DateTime.Now.ToString( "yyyyMMdd" ) )
                            {
                                string sLog = "";  // ログ (取得用文字型)

                                // 送受信
                                sWork = BeSocket.TCP_Client( ref sLog );

                                // リターンデータを格納し文字型に変換（画面表示用）
                                if ( BeSocket.bReceive != null )
                                    sWork = Encoding.Default.GetString( BeSocket.bReceive );
                            }
                        }
                        // Leaves the interface loop after the first interface whose ping
                        // succeeded, whether or not the request was sent.
                        break;
                    }
                }
            }
        }

        private void Form1_FormClosing( object sender, FormClosingEventArgs e )
        {
            // Button2 makes "No" the default, so pressing Enter keeps the form open. Closing from
            // the 終了 menu passes through here as well.
            DialogResult result = MessageBox.Show(  "終了しますか？",
                                                    Text,
                                                    MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Asterisk,
                                                    MessageBoxDefaultButton.Button2);
            if ( result == DialogResult.No )
            {
                //「いいえ」が選択された時
                e.Cancel = true;
                return;
            }

            // The settings are saved only after the user confirms, so a cancelled close writes
            // nothing.
            Properties.Settings.Default.TextBox_Send = TextBox_Send.Text;
            Properties.Settings.Default.TextBox_Receive = TextBox_History.Text;
            Properties.Settings.Default.TextBox_Address2 = TextBox_Address2.Text;
            Properties.Settings.Default.TextBox_SendPort = TextBox_SendPort.Text;
            Properties.Settings.Default.TextBox_ReceivePort = TextBox_ReceivePort.Text;
            Properties.Settings.Default.TextBox_Delimiter = TextBox_Delimiter.Text;
            Properties.Settings.Default.TextBox_TimeOut = TextBox_TimeOut.Text;
            Properties.Settings.Default.TextBox_WaitTime = TextBox_WaitTime.Text;
            Properties.Settings.Default.TextBox_Interval = TextBox_Interval.Text;

            // Marks today as done, so Form1_Load skips the version request until the date changes.
            Properties.Settings.Default.URL = DateTime.Now.ToString( "yyyyMMdd" );

            Properties.Settings.Default.Save();
        }

        //-------------------------------------------------------------------------------------

        private string LogTime()
        {
            // Gives a millisecond timestamp with a trailing space, so callers can append text
            // right after it.
            return DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss.fff " );
        }

        /// <summary>
        /// Moves the caret past the last character and scrolls there, so the newest history line is
        /// in view.
        /// </summary>
        private void HistoryBottomView()
        {
            TextBox_History.SelectionStart = TextBox_History.Text.Length;
            TextBox_History.Focus();
            TextBox_History.ScrollToCaret();
        }

        //-------

        private void Button_HistoryClear_Click( object sender, EventArgs e )
        {
            // An empty history only sets a message, and no dialog is shown.
            if ( TextBox_History.Text == "" )
            {
                Label_Note.Text = "履歴がありません";
                return;
            }

            // As with closing, "No" is the default button.
            DialogResult result = MessageBox.Show(  "履歴をクリアしますか？",
                                                    Text,
                                                    MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Asterisk,
                                                    MessageBoxDefaultButton.Button2);
            if ( result == DialogResult.No )
            {
                return;
            }

            TextBox_History.Text = "";
        }

        private void Button_HistoryWrite_Click( object sender, EventArgs e )
        {
            if ( TextBox_History.Text == "" )
            {
                Label_Note.Text = "履歴がありません";
                return;
            }

            // Reset clears the name chosen last time, so a cancelled dialog leaves FileName empty
            // and nothing is written; a file that can't be written shows the error.
            saveFileDialog1.Reset();
            saveFileDialog1.Filter = "テキストファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*";
            // 表示
            saveFileDialog1.ShowDialog();
            if ( saveFileDialog1.FileName == "" )
                return;

            try
            {
                // The file is opened in append mode, so saving twice to the same file adds the
                // history a second time. WriteLine adds a final line break.
                StreamWriter writer = new StreamWriter(  saveFileDialog1.FileName, true, Encoding.Default);
                writer.WriteLine( TextBox_History.Text );
                writer.Close();
            }
            catch ( Exception ex )
            {
                // An I/O or access error is shown in the message area and does not stop the
                // program.
                Label_Note.Text = ex.Message;
            }
        }

        //-------------------------------------------------------------------------------------

        private void Button_Send_Click( object sender, EventArgs e )
        {
            // InputOK also copies the current settings into BeSocket, so the ping below targets 相手
            // IPアドレス even in UDP mode, where UDPReceiveJob had set BeSocket.sAddress to the local
            // address.
            if ( InputOK( true, true ) == false )
                return;

            // If the ping fails nothing is sent, and its result string is shown at the end.
            string sWork = BeSocket.PingCheck();
            if ( sWork == "Ping OK" )
            {
                // Only TCP client mode disables this menu item. Server mode never enables
                // Button_Send, so the else branch runs in UDP mode.
                if ( TCP_Client_ToolStripMenuItem.Enabled == false )
                {
                    // サーバー未使用時はクライアントとして使用
                    TextBox_History.Text += LogTime() + "送信>" + TextBox_Send.Text + "\r\n";
                    HistoryBottomView();

                    string sSend = SendMake( TextBox_Send.Text );

                    // 文字列をByte型配列に変換        
                    BeSocket.bSend = SendBytes( sSend );

                    // データを送受信するためのメソッド
                    string sLog = "";
                    // Cleared first so that a reply left from an earlier send is not shown again
                    // when no new reply arrives.
                    BeSocket.bReceive = null;
                    sWork = BeSocket.TCP_Client( ref sLog );
                    if ( BeSocket.bReceive != null )
                    {
                        // リターンデータを格納し文字型に変換（ログ＆画面表示用）
                        string sReceive = Encoding.Default.GetString( BeSocket.bReceive );

                        // 半角制御コードを表示用文字に変換
                        string sReceive2 = Regex.Replace(   sReceive, 
                                                            @"\p{Cc}", 
                                                            str => string.Format( "[{0:X2}]", (byte)str.Value[0]));

                        // ログに保存
                        if ( CheckBox_Log.Checked == true )
                            TextBox_History.Text += sLog;

                        // 画面上に表示
                        TextBox_History.Text += LogTime() + "受信>" + sReceive2 + "\r\n";
                        HistoryBottomView();
                    }
                }
                else
                {
                    // サーバー使用時はTCPでは送信メソッドは使用せずUDPが有効 or UDPクライアントの場合

                    if ( BeSocket.udp == null )
                        BeSocket.udp = new UdpClient();

                    // Sends through the UdpClient made by UDPReceiveJob, bound to the receive
                    // port, so replies come back to the port Timer_UDP_Tick polls.
                    TextBox_History.Text += LogTime() + "送信>" + TextBox_Send.Text + "\r\n";
                    HistoryBottomView();

                    string sSend = SendMake( TextBox_Send.Text );

                    // 文字列をByte型配列に変換        
                    BeSocket.bSend = SendBytes( sSend );

                    BeSocket.udp.Send(  BeSocket.bSend,
                                        BeSocket.bSend.Length,
                                        BeSocket.sAddress,
                                        BeSocket.iSendPort );
                    // 送信終了

                    // Receive はUDPでは送受信手段としては用いる事が出来ないのでパス
                }
            }

            // Shows the last status: the ping result, or the TCP_Client result string in client
            // mode.
            Label_Note.Text = sWork;
        }

        //--------

        private void Timer_TCP_Tick( object sender, EventArgs e )
        {
            // Runs on every tick, so a send box emptied while the server is running sets the
            // "送信データがありません" message each tick and no exchange takes place.
            if ( InputOK( true, true ) == false )
                return;

            // The reply is rebuilt from the send box on every tick, so edits take effect on the
            // next tick.
            string sSend = SendMake( TextBox_Send.Text );
            BeSocket.bSend = SendBytes( sSend );

            string sLog = "";
            string sWork = BeSocket.TCP_ServerReceive( ref sLog );
            // Only this exact result string counts as data received. Any other string is shown in
            // the message area only.
            if ( sWork == "TCP_Server\r\nReceive" )
            {
                // リターンデータを格納し文字型に変換（ログ＆画面表示用）
                string sReceive = Encoding.Default.GetString( BeSocket.bReceive );
                string sReceive2 = Regex.Replace(   sReceive, 
                                                    @"\p{Cc}", 
                                                    str => string.Format( "[{0:X2}]", (byte)str.Value[0]));
                // ログに保存
                if ( CheckBox_Log.Checked == true )
                    TextBox_History.Text += sLog;

                // 画面上に表示
                TextBox_History.Text += LogTime() + "受信>" + sReceive2 + "\r\n";
                // The reply is logged as typed, with "[XX]" tokens left unexpanded.
                TextBox_History.Text += LogTime() + "送信>" + TextBox_Send.Text + "\r\n";
                HistoryBottomView();
            }

            Label_Note.Text = sWork;
        }

        private void Timer_UDP_Tick( object sender, EventArgs e )
        {
            // Cleared so that an empty poll leaves it null and nothing is logged.
            BeSocket.bReceive = null;

            string sLog = "";
            string sWork = BeSocket.UDP_Receive( ref sLog );
            if ( BeSocket.bReceive != null )
            {
                // リターンデータを格納し文字型に変換（ログ＆画面表示用）
                string sReceive = Encoding.Default.GetString( BeSocket.bReceive );
                string sReceive2 = Regex.Replace(   sReceive, 
                                                    @"\p{Cc}", 
                                                    str => string.Format( "[{0:X2}]", (byte)str.Value[0]));
                // ログに保存
                if ( CheckBox_Log.Checked == true )
                    TextBox_History.Text += sLog;

                // 画面上に表示
                TextBox_History.Text += LogTime() + "受信>" + sReceive2 + "\r\n";
                HistoryBottomView();

                // Copies the address BeSocket holds after UDP_Receive into 相手 IPアドレス, which the
                // next send's InputOK reads.
                TextBox_Address2.Text = BeSocket.sAddress;
            }

            Label_Note.Text = sWork;
        }

        //-------------------------------------------------------------------------------------

        private string SendMake( string sSend )
        {
            // Turns each "[XX]" token into the single character with that code, for every XX from
            // 00 to 7F, so "ABC[0D]" becomes "ABC" followed by a CR; 80 to FF become U+F780 to
            // U+F7FF, which SendBytes sends as that byte. Only upper-case hex is matched, so
            // "[0d]" is sent as typed.
            for ( int k = 0; k < 256; k++ )
            {
                // k runs upward, so a character made by one replacement can form a new token only
                // with a higher code. "[[5B]0D]" becomes "[[0D]" after the 0D pass has run, and it
                // stays as it is.
                string sEntry = "[" + k.ToString( "X2" ) + "]";
                sSend = sSend.Replace( sEntry, ((char)( k < 0x80 ? k : 0xF700 + k )).ToString() );
            }

            return sSend;
        }

        private byte[] SendBytes( string sSend )
        {
            // The typed text is encoded with Encoding.Default, each [80] - [FF] code as its own byte.
            MemoryStream mStream = new MemoryStream();
            // The capture group keeps each separator in the split result, so each high-code
            // character becomes its own one-character part. For "A" then U+F78D the parts are "A",
            // U+F78D and "", which gives the bytes 41 8D.
            foreach ( string sPart in Regex.Split( sSend, "([\uF780-\uF7FF])" ) )
            {
                byte[] bPart = ( sPart.Length == 1 && sPart[ 0 ] >= '\uF780' && sPart[ 0 ] <= '\uF7FF' )
                    ? new byte[] { (byte)( sPart[ 0 ] - 0xF700 ) }
                    : Encoding.Default.GetBytes( sPart );
                mStream.Write( bPart, 0, bPart.Length );
            }
            return mStream.ToArray();
        }

        /// <summary>
        /// Checks proceed in a fixed order and stop at the first failure. Fields checked before the
        /// failure have already been copied into BeSocket, and the message explains the failed
        /// field.
        /// </summary>
        private bool InputOK( bool CheckIP, bool CheckSend )
        {
            if ( CheckIP )
            {
                if ( !IPAddress.TryParse( TextBox_Address2.Text, out IPAddress ip ) )
                {
                    Label_Note.Text = "正しい相手IPアドレスを入力してください";
                    return false;
                }

                BeSocket.sAddress = TextBox_Address2.Text;
            }

            // The send port must be 1 to 65535, while the receive port below also accepts 0.
            if ( !int.TryParse( TextBox_SendPort.Text, out int i ) || i <= IPEndPoint.MinPort || i > IPEndPoint.MaxPort )
            {
                Label_Note.Text = "正しい送信ポートを入力してください";
                return false;
            }

            BeSocket.iSendPort = int.Parse( TextBox_SendPort.Text );

            //-----
            if ( !int.TryParse( TextBox_ReceivePort.Text, out i ) || i < IPEndPoint.MinPort || i > IPEndPoint.MaxPort )
            {
                Label_Note.Text = "正しい受信ポートを入力してください";
                return false;
            }

            BeSocket.iReceivePort = int.Parse( TextBox_ReceivePort.Text );

            //-----

            string sM = TextBox_Delimiter.Text;
            // An empty delimiter skips the check and leaves bReceiveDelimiter as it was. Input "d"
            // becomes "0D" in the box, and "0x0D" then gives 13.
            if ( sM != "" )
            {
                sM = sM.ToUpper();
                if ( sM.Length == 1 )
                    sM = "0" + sM;

                TextBox_Delimiter.Text = sM;
                sM = "0x" + sM;

                // int.TryParse never accepts a "0x" prefix, so valid hex always takes the
                // Convert.ToByte path, which also refuses a value above FF. The else branch is
                // reached only if TryParse succeeds.
                if ( !int.TryParse( sM, out int J ) )
                {
                    try
                    {
                        // Convert.ToByte with base 16 accepts the "0x" prefix, and a value over FF
                        // throws, which lands in the catch.
                        J = Convert.ToByte( sM, 16 );
                    }
                    catch
                    {
                        Label_Note.Text = "正しいデリミタを入力してください\r\n【例】制御コードCRの場合、0D(16進表記)と入力します";
                        return false;
                    }
                    BeSocket.bReceiveDelimiter = Convert.ToByte( J );
                }
                else
                {
                    Label_Note.Text = "正しいデリミタを入力してください\r\n【例】制御コードCRの場合、0D(16進表記)と入力します";
                    return false;
                }
            }

            // Ping refuses a negative time-out.
            if ( !int.TryParse( TextBox_TimeOut.Text, out i ) || i < 0 )
            {
                Label_Note.Text = "正しいタイムアウトを入力してください";
                return false;
            }

            BeSocket.iTimeOutMiriSec = int.Parse( TextBox_TimeOut.Text );

            //-------

            if ( !int.TryParse( TextBox_WaitTime.Text, out i ) )
            {
                Label_Note.Text = "正しいウエイトタイムを入力してください";
                return false;
            }

            BeSocket.iWaitTimeMiriSec = int.Parse( TextBox_WaitTime.Text );

            //-----

            // The timers take only an interval above 0.
            if ( !int.TryParse( TextBox_Interval.Text, out i ) || i <= 0 )
            {
                Label_Note.Text = "正しいインターバルを入力してください";
                return false;
            }

            // Mode switches pass false here, so a mode can start with an empty send box.
            if ( CheckSend )
            {
                if ( TextBox_Send.Text == "" )
                {
                    Label_Note.Text = "送信データがありません";
                    return false;
                }
            }

            //-----

            return true;
        }

        //---------------------------------------------------

        private void CanselJob()
        {
            // The TCP timer is stopped only together with the listener that it polls.
            if ( BeSocket.listener != null )
            {
                BeSocket.listener.Stop();
                BeSocket.listener = null;
                Timer_TCP.Enabled = false;
            }

            // Closing the UdpClient frees the receive port, so a later UDP or server start can
            // bind it again.
            if ( BeSocket.udp != null )
            {
                BeSocket.udp.Close();
                BeSocket.udp = null;
                Timer_UDP.Enabled = false;
            }

            // Puts the form in the stopped state: settings editable, send disabled and every mode
            // item enabled again.
            GroupBox_Set.Enabled = true;
            Button_Send.Enabled = false;
            TextBox_Send.Enabled = true;

            Label_Mode.Text = "";
            Label_Note.Text = "";

            TCP_Server_ToolStripMenuItem.Enabled = true;
            TCP_Client_ToolStripMenuItem.Enabled = true;
            UDP_SendReceive_ToolStripMenuItem.Enabled = true;
            Stop_ToolStripMenuItem.Enabled = false;
            Help_ToolStripMenuItem.Enabled = true;

            // The mode label shows the Stop item's text, which may come from appSettings.
            Label_Mode.Text = Stop_ToolStripMenuItem.Text;
        }

        private void UDPReceiveJob()
        {
            // Binds to 自 IPアドレス and the receive port. BeSocket.sAddress keeps this local address
            // until the next InputOK sets it back to 相手 IPアドレス.
            BeSocket.sAddress = TextBox_Address1.Text;
            // CanselJob runs before this, so udp is normally null here and a new socket is bound.
            if ( BeSocket.udp == null )
            {
                IPEndPoint endpoint = new IPEndPoint( IPAddress.Parse( BeSocket.sAddress ),
                                                      BeSocket.iReceivePort );
                BeSocket.udp = new UdpClient( endpoint );

                // InputOK has checked that the interval is above 0, as the Interval setter needs.
                Timer_UDP.Interval = int.Parse( TextBox_Interval.Text );
                Timer_UDP.Enabled = true;
            }
        }

        //-----

        private void TCP_Server_ToolStripMenuItem_MouseDown( object sender, MouseEventArgs e )
        {
            // Runs first so that a running mode's sockets are released before the listener binds
            // the receive port.
            CanselJob();
            // If validation fails the form stays stopped, and the message that InputOK set stays
            // visible because CanselJob has already cleared the old one.
            if ( InputOK( true, false ) == false )
                return;

            Label_Mode.Text = TCP_Server_ToolStripMenuItem.Text;

            TCP_Server_ToolStripMenuItem.Enabled = false;
            Stop_ToolStripMenuItem.Enabled = true;
            Help_ToolStripMenuItem.Enabled = false;

            // Send stays disabled in this mode, because replies go out from Timer_TCP_Tick with
            // the send box text. The box stays editable so the reply can be changed while the
            // server runs.
            if ( BeSocket.listener == null )
            {
                BeSocket.sAddress = TextBox_Address1.Text;

                // A bad 自 IPアドレス, or a receive port already in use, ends the mode again and
                // shows the error.
                try
                {
                    BeSocket.listener = new TcpListener( IPAddress.Parse( BeSocket.sAddress ),
                                                         BeSocket.iReceivePort );
                    BeSocket.listener.Start();
                }
                catch ( Exception ex ) when ( ex is FormatException || ex is SocketException )
                {
                    CanselJob();
                    Label_Note.Text = ex.Message;
                    return;
                }

                // InputOK has confirmed the interval is a positive integer.
                Timer_TCP.Interval = int.Parse( TextBox_Interval.Text );
                Timer_TCP.Enabled = true;

                TextBox_Send.Enabled = true;
                // Settings are locked while listening, because the timer runs InputOK on every
                // tick and would otherwise pick up edits.
                GroupBox_Set.Enabled = false;
            }
        }

        private void TCP_Client_ToolStripMenuItem_MouseDown( object sender, MouseEventArgs e )
        {
            // No socket is opened here. Each TCP exchange happens when Button_Send is clicked.
            CanselJob();
            if ( InputOK( true, false ) == false )
                return;

            Label_Mode.Text = TCP_Client_ToolStripMenuItem.Text;

            TCP_Client_ToolStripMenuItem.Enabled = false;
            Stop_ToolStripMenuItem.Enabled = true;
            Help_ToolStripMenuItem.Enabled = false;
            Button_Send.Enabled = true;
            TextBox_Send.Enabled = true;
            // Settings are locked while the mode runs, as in the other modes.
            GroupBox_Set.Enabled = false;
        }

        private void UDP_SendReceive_ToolStripMenuItem_MouseDown( object sender, MouseEventArgs e )
        {
            // Releases any earlier socket before UDPReceiveJob binds the receive port.
            CanselJob();
            if ( InputOK( true, false ) == false )
                return;

            Label_Mode.Text = UDP_SendReceive_ToolStripMenuItem.Text;

            UDP_SendReceive_ToolStripMenuItem.Enabled = false;
            Stop_ToolStripMenuItem.Enabled = true;
            Help_ToolStripMenuItem.Enabled = false;
            Button_Send.Enabled = true;
            TextBox_Send.Enabled = true;
            // A bad 自 IPアドレス, or a receive port already in use, ends the mode again and shows
            // the error.
            try
            {
                // Runs after the menu items are set, so a failure undoes them through CanselJob.
                UDPReceiveJob();
            }
            catch ( Exception ex ) when ( ex is FormatException || ex is SocketException )
            {
                CanselJob();
                Label_Note.Text = ex.Message;
                return;
            }
            GroupBox_Set.Enabled = false;
        }

        private void Stop_ToolStripMenuItem_MouseDown( object sender, MouseEventArgs e )
        {
            // Stops any timer and socket and restores the stopped menu state.
            CanselJob();
            Label_Mode.Text = Stop_ToolStripMenuItem.Text;
            Stop_ToolStripMenuItem.Enabled = false;
            Help_ToolStripMenuItem.Enabled = true;
        }

        private void End_ToolStripMenuItem_MouseDown( object sender, MouseEventArgs e )
        {
            // Goes through Form1_FormClosing, which asks for confirmation and saves the settings.
            Close();
        }

        private void Help_ToolStripMenuItem_MouseDown( object sender, MouseEventArgs e )
        {
            // Shown modally, so the main form waits until the help form closes.
            Form2 F2 = new Form2();
            F2.ShowDialog();
            // ShowDialog does not dispose the form it shows, so it is disposed here.
            F2.Dispose();
        }

    }
}
