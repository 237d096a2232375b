/*
 * Shows a fixed-size help window whose read-only text box holds one page at a time: the version
 * page on load, or an outline, TCP server, TCP client, UDP or settings page chosen from the menu.
 * Each menu handler first calls MenuBarDefault to enable every item, then disables its own item,
 * so the item for the page on screen is the one greyed out. Every page handler ends by moving
 * focus to the return button. The designer hides the control box, so that button's Close is the
 * way the window is dismissed from the form. No state is kept besides the controls themselves.
 */
using System;
using System.Windows.Forms;

namespace DalviTo
{
  public partial class Form2 : Form
  {
    #region 変数

    #endregion

    #region フォーム部品

    /// <summary>
    /// Return button; its Click handler closes the form, and every page handler gives it focus.
    /// </summary>
    private Button Button_OK;
    /// <summary>
    /// Menu bar holding the six page items; the designer also makes it the form's MainMenuStrip.
    /// </summary>
    private MenuStrip menuStrip1;
    private ToolStripMenuItem TCP_Server_ToolStripMenuItem;
    private ToolStripMenuItem TCP_Client_ToolStripMenuItem;
    private ToolStripMenuItem UDP_ToolStripMenuItem;
    /// <summary>
    /// This item opens the settings page, through Stop_ToolStripMenuItem_MouseDown, whose text
    /// covers the address, port, delimiter and timing fields.
    /// </summary>
    private ToolStripMenuItem Stop_ToolStripMenuItem;
    private ToolStripMenuItem Version_ToolStripMenuItem;
    /// <summary>
    /// Borderless, multiline, read-only box that every page handler fills by replacing Text
    /// wholesale, so only one page shows at a time.
    /// </summary>
    private TextBox TextBox_MessageBox;
    /// <summary>
    /// Outline item; the designer places it first in the menu bar although it is declared last
    /// here.
    /// </summary>
    private ToolStripMenuItem Outline_ToolStripMenuItem;

    #endregion

    #region フォーム基本

    public Form2()
    {
      // Builds the controls and wires the Load, Click and MouseDown handlers, so it must run
      // before any page method touches a control.
      InitializeComponent();
    }

    #endregion

    #region 初期処理

    private void Form2_Load(object sender, EventArgs e)
    {
      // The version page is the first page shown, through the same method the version menu item
      // calls.
      FirstView();
    }
    
    #endregion

    #region フォーム機能

    private void Button_OK_Click(object sender, EventArgs e)
    {
      // Closes this help window; with the control box disabled by the designer, this button is the
      // on-form way out.
      Close();  // キャンセル終了
    }

    #endregion

    #region ヘルプ表示

    // 初回表示 兼 バージョン情報
    private void FirstView()
    {
      // メニューを通常状態に
      MenuBarDefault();
      // Greys out the version item after MenuBarDefault re-enabled it, marking the version page as
      // the current one.
      Version_ToolStripMenuItem.Enabled = false;

      // バージョン情報
      string strLog = "【バージョン】" + "\r\n\r\n"
        + "アプリケーション" + "\u3000DalviTo ( ソケット通信 ) " + "\r\n\r\n" + "バージョン" + "\u3000\u3000\u3000\u3000" + "Ver 1.00" + "\r\n\r\n"
        + "更新日付" + "\u3000\u3000\u3000\u3000" + "　2018/01/03" + "\r\n\r\n" + "開発受付" + "          アプリケーションの開発を行います" + "\r\n"
        + "                    お名前・開発内容・納期・予算等を" + "\r\n"
        + "                    メールでお知らせください" + "\r\n\r\n"
        + "┌────────────────────────────┐" + "\r\n"
        + "│サンプル工房情報                                        │" + "\r\n"
        + "│                                                        │" + "\r\n"
        + "│" + "\u3000\u3000\u3000\u3000\u3000\u3000〒" + "\u3000000-0000" + "                                │" + "\r\n"
        + "│" + "\u3000\u3000\u3000\u3000\u3000住所" + "\u3000東京都千代田区見本町1-2-3-456           │" + "\r\n"
        + "│" + "\u3000\u3000\u3000\u3000\u3000電話" + "\u3000000-0000-0000                           │" + "\r\n"
        + "│" + "\u3000\u3000\u3000\u3000メール" + "\u3000info@sample-studio.example              │" + "\r\n"
        + "│" + "\u3000\u3000\u3000\u3000\u3000ＨＰ" + "\u3000http://sample-studio.example            │" + "\r\n"
        + "│" + "\u3000\u3000\u3000\u3000\u3000担当" + "\u3000山田太郎                                │" + "\r\n"
        + "└────────────────────────────┘" + "\r\n";
      // Assigning Text replaces whatever page was shown before.
      TextBox_MessageBox.Text = strLog;

      // 終了を押した状態にする
      Button_OK.Select();
    }

    // メニューを通常状態に
    private void MenuBarDefault()
    {
      // Re-enables all six items, undoing whichever item the previous page disabled. Every page
      // handler calls this before disabling its own item; the reverse order would leave every item
      // enabled.
      Outline_ToolStripMenuItem.Enabled = true;
      TCP_Server_ToolStripMenuItem.Enabled = true;
      TCP_Client_ToolStripMenuItem.Enabled = true;
      UDP_ToolStripMenuItem.Enabled = true;
      Stop_ToolStripMenuItem.Enabled = true;
      Version_ToolStripMenuItem.Enabled = true;
    }
    
    // 概要説明
    private void Outline_ToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
    {
      // Handlers are wired to MouseDown, not Click, so the page changes as the mouse button is
      // pressed.
      MenuBarDefault();
      // Disabling after MenuBarDefault leaves the outline item as the only greyed one.
      Outline_ToolStripMenuItem.Enabled = false;

      // 概要
      string strLog = "【概要】" + "\r\n"
        + "\u3000" + "DalviToは、TCP または UDP で ソケット通信するアプリです" + "\r\n\r\n"
        + "\u3000" + "設定で必要項目を入力し、" + "\r\n"
        + "\u3000" + "TCP server、TCP client または UDP を選択します" + "\r\n\r\n"
        + "・" + "TCP server" + "\r\n"
        + "\u3000" + "相手機器からのデータを受信します" + "\r\n"
        + "\u3000" + "受信後に、送信データを送信します" + "\r\n\r\n"
        + "・" + "TCP client" + "\r\n"
        + "\u3000" + "送信ボタンで、相手機器へ送信データを送信します" + "\r\n"
        + "\u3000" + "送信後、相手機器からのデータを受信します" + "\r\n\r\n"
        + "・" + "UDP" + "\r\n"
        + "\u3000" + "送信ボタンで、相手機器へ送信データを送信します" + "\r\n"
        + "\u3000" + "いつでも、相手機器からのデータを受信します" + "\r\n\r\n"
        + "\r\n"
        + "TCP (Transmission Control Protocol)" + "\r\n"
        + "(特徴)" + "\r\n"
        + "信頼性" +"\u3000\u3000" + "高い" + "\r\n"
        + "転送速度" + "\u3000" + "低速" + "\r\n"
        + "\r\n"
        + "UDP (User Datagram Protocol)" + "\r\n"
        + "(特徴)" + "\r\n"
        + "信頼性" + "\u3000\u3000" + "低い" + "\r\n"
        + "転送速度" + "\u3000" + "高速";
      // Lines are joined with CR LF because the multiline text box breaks lines on that pair.
      TextBox_MessageBox.Text = strLog;

      // 終了を押した状態にする
      Button_OK.Select();
    }

    // 説明(TCP server)
    private void TCP_Server_ToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
    {
      MenuBarDefault();
      // Same pattern as the outline page: enable all items, then grey out this one.
      TCP_Server_ToolStripMenuItem.Enabled = false;

      // TCP server の説明
      string strLog = "【TCP Server】" + "\r\n"
        + "\u3000受信後に、相手機器へ送信データを送信" + "\r\n\r\n"
        + "■送信データ" + "\r\n" + "半角文字、全角文字、制御コード" + "\r\n" + "制御コードは、カギカッコ内に16進数で記述" + "\r\n"
        + "(例)" + "\r\n" + "STX" + "\u3000" + "123ABCソケット通信" + "\u3000" + "ETX" + "\u3000" + "CR" + "\u3000" + "LF" + "\r\n"
        + "\u3000↓" + "\r\n" + "[02]123ABCソケット通信[03][0D][0A]" + "\r\n\r\n"
        + "■履歴" + "\r\n" + "日時 と 送信> または 受信> の後にデータを表示" + "\r\n"
        + "(例)" + "\r\n" + "2018/01/02 12:34:56.789 受信>こんにちは 123[0D]" + "\r\n" + "2018/01/02 12:34:59.012 送信>元気ですか 456[0D]" + "\r\n\r\n"
        + "■履歴保存 ボタン" + "\r\n" + "ファイル名指定して、履歴をテキストファイルで保存" + "\r\n\r\n"
        + "■履歴クリア ボタン" + "\r\n" + "履歴のクリア" + "\r\n\r\n"
        + "■履歴の詳細 チェックボックス" + "\r\n" + "履歴に通信詳細を表示" + "\r\n"
        + "(例)" + "\r\n"
        + "2018/01/02 12:34:00.678 TCPs>接続準備(Listen)" + "\r\n"
        + "2018/01/02 12:34:00.678 TCPs>接続待機(Accept)" + "\r\n"
        + "2018/01/02 12:34:00.678 TCPs>データ受信(90)" + "\r\n"
        + "2018/01/02 12:34:00.678 TCPs>正常受信(デリミタ有)" + "\r\n"
        + "2018/01/02 12:34:00.678 TCPs>データ送信(26)" + "\r\n"
        + "2018/01/02 12:34:00.679 TCPs>閉じる(Close)";
      // The page shows send data writing control codes as two hex digits in brackets, the same
      // form the history examples use.
      TextBox_MessageBox.Text = strLog;

      // 終了を押した状態にする
      Button_OK.Select();
    }

    // 説明(TCP client)
    private void TCP_Client_ToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
    {
      MenuBarDefault();
      // Same pattern again: the TCP client item is greyed while its page is on screen.
      TCP_Client_ToolStripMenuItem.Enabled = false;

      // TCP client の説明
      string strLog = "【TCP Client】" + "\r\n"
        + "\u3000送信後に、相手機器からのデータを受信" + "\r\n\r\n"
        + "■送信データ" + "\r\n" + "半角文字、全角文字、制御コード" + "\r\n" + "制御コードは、カギカッコ内に16進数で記述" + "\r\n"
        + "(例)" + "\r\n" + "STX" + "\u3000" + "123ABCソケット通信" + "\u3000" + "ETX" + "\u3000" + "CR" + "\u3000" + "LF" + "\r\n"
        + "\u3000↓" + "\r\n" + "[02]123ABCソケット通信[03][0D][0A]" + "\r\n\r\n"
        + "■履歴" + "\r\n" + "日時 と 送信> または 受信> の後にデータを表示" + "\r\n"
        + "(例)" + "\r\n" + "2018/01/02 12:34:56.789 送信>こんにちは 123[0D]" + "\r\n" + "2018/01/02 12:34:59.012 受信>元気ですか 456[0D]" + "\r\n\r\n"
        + "■送信 ボタン" + "\r\n" + "送信データに文字を入力し、送信ボタンで送信" + "\r\n\r\n"
        + "■履歴保存 ボタン" + "\r\n" + "ファイル名指定して、履歴をテキストファイルで保存" + "\r\n\r\n"
        + "■履歴クリア ボタン" + "\r\n" + "履歴のクリア" + "\r\n\r\n"
        + "■履歴の詳細 チェックボックス" + "\r\n" + "履歴に通信詳細を表示" + "\r\n"
        + "(例)" + "\r\n"
        + "2018/01/02 12:34:00.123 TCPc>接続(Connect)" + "\r\n"
        + "2018/01/02 12:34:00.127 TCPc>データ送信(90)" + "\r\n"
        + "2018/01/02 12:34:00.337 TCPc>データ受信(26)" + "\r\n"
        + "2018/01/02 12:34:00.337 TCPc>正常受信(デリミタ有)" + "\r\n"
        + "2018/01/02 12:34:00.337 TCPc>閉じる(Close)";
      // The client page's history example puts the send entry before the receive entry, the
      // reverse of the server page.
      TextBox_MessageBox.Text = strLog;

      // 終了を押した状態にする
      Button_OK.Select();
    }

    // 説明(UDP)
    private void UDP_ToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
    {
      MenuBarDefault();
      // Greys out the UDP item while the UDP page is shown.
      UDP_ToolStripMenuItem.Enabled = false;

      // UDP の説明
      string strLog = "【UDP】" + "\r\n"
        + "\u3000送信 および 相手機器からのデータ受信" + "\r\n\r\n"
        + "■送信データ" + "\r\n" + "半角文字、全角文字、制御コード" + "\r\n" + "制御コードは、カギカッコ内に16進数で記述" + "\r\n"
        + "(例)" + "\r\n" + "STX" + "\u3000" + "123ABCソケット通信" + "\u3000" + "ETX" + "\u3000" + "CR" + "\u3000" + "LF" + "\r\n"
        + "\u3000↓" + "\r\n" + "[02]123ABCソケット通信[03][0D][0A]" + "\r\n\r\n"
        + "■履歴" + "\r\n" + "日時 と 送信> または 受信> の後にデータを表示" + "\r\n"
        + "(例)" + "\r\n" + "2018/01/02 12:34:56.789 送信>こんにちは 123[0D]" + "\r\n" + "2018/01/02 12:34:59.012 受信>元気ですか 456[0D]" + "\r\n\r\n"
        + "■送信 ボタン" + "\r\n" + "送信データに文字を入力し、送信ボタンで送信" + "\r\n\r\n"
        + "■履歴保存 ボタン" + "\r\n" + "ファイル名指定して、履歴をテキストファイルで保存" + "\r\n\r\n"
        + "■履歴クリア ボタン" + "\r\n" + "履歴のクリア" + "\r\n\r\n"
        + "■履歴の詳細 チェックボックス" + "\r\n" + "履歴に通信詳細を表示" + "\r\n"
        + "(例)" + "\r\n"
        + "2018/01/02 12:34:00.880 UDPr>データ受信(90)" + "\r\n"
        + "2018/01/02 12:34:00.880 UDPr>正常受信(デリミタ有)";
      // The UDP page's detail example lists only receive entries.
      TextBox_MessageBox.Text = strLog;

      // 終了を押した状態にする
      Button_OK.Select();
    }

    // 説明(設定)
    private void Stop_ToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
    {
      MenuBarDefault();
      // Greys out the settings item while the settings page is shown.
      Stop_ToolStripMenuItem.Enabled = false;

      // 設定の説明
      string strLog = "【設定】" + "\r\n"
        + "\u3000自 IPアドレス・デリミタ以外は、必ず設定" + "\r\n\r\n"
        + "■自 IPアドレス" + "\r\n" + "このパソコンのIPアドレスを表示" + "\r\n\r\n"
        + "■相手 IPアドレス" + "\r\n" + "通信する相手機器のIPアドレスを入力" + "\r\n\r\n"
        + "■送信ポート" + "\r\n" + "0 ～ 65535 の範囲で入力" + "\r\n\r\n"
        + "■受信ポート" + "\r\n" + "0 ～ 65535 の範囲で入力" + "\r\n\r\n"
        + "■デリミタ" + "\r\n" + "受信時の終了コード" + "\r\n"
        + "01～FFの16進表記で入力" + "\r\n"
        + "00は未入力と同じ扱い" + "\r\n\r\n"
        + "■接続待ち" + "\r\n" + "Pingの応答待ち時間" + "\r\n" + "TCPクライアントの接続待ち時間" + "\r\n"
        + "(例) 500" + "\u3000" + "(500ミリ秒)" + "\r\n\r\n"
        + "■受信待ち" + "\r\n" + "受信までの待ち時間" + "\r\n"
        + "(例) 300" + "\u3000" + "(300ミリ秒)" + "\r\n\r\n"
        + "■受信サイクル" + "\r\n" + "TCPサーバの受信確認サイクル" + "\r\n" + "UDPの受信確認サイクル" + "\r\n"
        + "(例) 1000" + "\u3000" + "(1000ミリ秒)";
      // The settings page gives ports as 0 to 65535 and the delimiter as hex 01 to FF with 00
      // meaning none, which matches IsSocket treating a zero bReceiveDelimiter as no delimiter.
      TextBox_MessageBox.Text = strLog;

      // 終了を押した状態にする
      Button_OK.Select();
    }

    // バージョン情報
    private void Version_ToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
    {
      // 初回表示 兼 バージョン情報
      FirstView();
    }

    #endregion
  }
}
