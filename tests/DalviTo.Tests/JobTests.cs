/*
 * Drives Form1 as a user would: controls are found by name, text is set, clicks and menu presses
 * are made, and the history box, note label and mode label are read back. Loopback sockets and
 * listeners act as the far side. In the Ui.Loopback calls the first port is the peer's and the
 * second is the one the form receives on. Each test runs one job end to end: start, captions, TCP
 * client, TCP server, UDP, stop, input checks, history save and clear, help, and end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DalviTo.Tests
{
  // One test a job of ../shared/JOBS.md, through Form1 as the program shows it.
  public class JobTests
  {
    [Fact]
    public void Start_ShowsVersionDefaultsAndOwnAddress()
    {
      using (Form1 f = Ui.Open())
      {
        // A fresh form shows the version in its title and the default timing values. Address1 must
        // be an IPv4 address held by one of this machine's interfaces.
        Assert.EndsWith(" Ver 1.00", f.Text);
        Assert.Equal("500", Ui.Text(f, "TextBox_TimeOut"));
        Assert.Equal("300", Ui.Text(f, "TextBox_WaitTime"));
        Assert.Equal("1000", Ui.Text(f, "TextBox_Interval"));
        Assert.Equal("", Ui.Text(f, "TextBox_History"));
        Assert.Equal("設定", Ui.Text(f, "Label_Mode"));

        IPAddress ip = IPAddress.Parse(Ui.Text(f, "TextBox_Address1"));
        Assert.Equal(AddressFamily.InterNetwork, ip.AddressFamily);
        Assert.Contains(ip, NetworkInterface.GetAllNetworkInterfaces()
          .SelectMany(n => n.GetIPProperties().UnicastAddresses).Select(a => a.Address));
      }
    }

    [Fact]
    public void Captions_ComeFromAppSettings()
    {
      // The keys are in this project's App.config.
      using (Form1 f = Ui.Open())
      {
        Assert.Equal("SEND DATA", Ui.Text(f, "Label_Send"));
        Assert.Equal("DELIMITER", Ui.Text(f, "Label_Delimiter"));
        Assert.Equal("HELP", Ui.Get<ToolStripItem>(f, "Help_ToolStripMenuItem").Text);
      }
    }

    [Fact]
    public void TcpClient_SendsCodesAsBytesAndShowsReply()
    {
      TcpListener peer = new TcpListener(IPAddress.Loopback, 0);
      peer.Start();
      string sGot = null;
      // The callback stores the request text in sGot.
      Thread th = Ui.AnswerOnce(peer, "OK\r\n", sRequest => sGot = sRequest);

      using (Form1 f = Ui.Open())
      {
        Ui.Loopback(f, ((IPEndPoint)peer.LocalEndpoint).Port, Ui.FreePort());
        Ui.Set(f, "TextBox_Send", "A[0d]B[0D][FF]");
        Ui.Get<CheckBox>(f, "CheckBox_Log").Checked = true;
        Ui.MouseDown(f, "TCP_Client_ToolStripMenuItem");
        Ui.Click(f, "Button_Send");
        // Joining waits until the peer has answered, so sGot is set before it is checked.
        th.Join();

        // Only upper-case codes are turned into bytes, [FF] too.
        Assert.Equal("A[0d]B\r\u00FF", sGot);
        string sHistory = Ui.Text(f, "TextBox_History");
        // The history keeps the send text as typed, but shows reply bytes as codes: "OK\r\n"
        // appears as "OK[0D][0A]".
        Assert.Contains("送信>A[0d]B[0D][FF]\r\n", sHistory);
        Assert.Contains("TCPc>接続(Connect)", sHistory);
        Assert.Contains("受信>OK[0D][0A]\r\n", sHistory);
        Assert.Equal("TCP_Client\r\nReceive", Ui.Text(f, "Label_Note"));
      }
      peer.Stop();
    }

    [Fact]
    public void TcpClient_RefusedPeerShowsTheErrorAndGoesOn()
    {
      // One good exchange first, then the peer stops: the refused 送信 must not show the old reply.
      TcpListener peer = new TcpListener(IPAddress.Loopback, 0);
      peer.Start();
      int iPort = ((IPEndPoint)peer.LocalEndpoint).Port;
      Thread th = Ui.AnswerOnce(peer, "ACK\r", sRequest => { });

      using (Form1 f = Ui.Open())
      {
        Ui.Loopback(f, iPort, Ui.FreePort());
        Ui.Set(f, "TextBox_Send", "HELLO[0D]");
        Ui.MouseDown(f, "TCP_Client_ToolStripMenuItem");
        Ui.Click(f, "Button_Send");
        th.Join();
        peer.Stop();
        // Connecting to the stopped port takes the system's refusal message, and the note label
        // must show exactly this text.
        string sRefused = Assert.Throws<SocketException>(() => new TcpClient().Connect(IPAddress.Loopback, iPort)).Message;
        Ui.Click(f, "Button_Send");

        Assert.Equal(sRefused, Ui.Text(f, "Label_Note"));
        string sHistory = Ui.Text(f, "TextBox_History");
        // The refused send still logs its send line, but nothing is logged after it.
        Assert.EndsWith("送信>HELLO[0D]\r\n", sHistory);
        // Only one receive line is allowed, the one from the first exchange, so the old ACK is not
        // logged again.
        Assert.Single(sHistory.Split('\n'), l => l.Contains("受信>"));
        Assert.Equal("TCP client", Ui.Text(f, "Label_Mode"));
      }
    }

    [Fact]
    public void TcpServer_ServesOneClientEachCycle()
    {
      int iPort = Ui.FreePort();
      using (Form1 f = Ui.Open())
      {
        Ui.Loopback(f, Ui.FreePort(), iPort);
        Ui.Set(f, "TextBox_Send", "PONG[0D]");
        Ui.MouseDown(f, "TCP_Server_ToolStripMenuItem");

        using (TcpClient c = new TcpClient())
        {
          // The client connects and sends before the timer cycle, so that one cycle can accept,
          // receive and reply.
          c.Connect(IPAddress.Loopback, iPort);
          c.GetStream().Write(Encoding.ASCII.GetBytes("PING"), 0, 4);
          Ui.Tick(f, "Timer_TCP");

          byte[] b = new byte[16];
          Assert.Equal("PONG\r", Encoding.ASCII.GetString(b, 0, c.GetStream().Read(b, 0, b.Length)));
        }
        string sHistory = Ui.Text(f, "TextBox_History");
        int iReceived = sHistory.IndexOf("受信>PING\r\n");
        // The receive line must come before the reply's send line.
        Assert.True(iReceived >= 0 && sHistory.IndexOf("送信>PONG[0D]\r\n") > iReceived, sHistory);

        // A client that resets the link before the reply shows an error and the mode goes on.
        TcpClient r = new TcpClient();
        r.Connect(IPAddress.Loopback, iPort);
        r.GetStream().Write(Encoding.ASCII.GetBytes("PING"), 0, 4);
        // Linger on with a zero timeout makes Close reset the link, not close it gracefully. The
        // pause lets the reset reach the server before the next cycle.
        r.LingerState = new LingerOption(true, 0);
        r.Close();
        Thread.Sleep(100);
        Ui.Tick(f, "Timer_TCP");
        Assert.NotEqual("TCP_Server\r\nReceive", Ui.Text(f, "Label_Note"));
        Assert.Equal("TCP server", Ui.Text(f, "Label_Mode"));

        // A receive port in use ends the mode again with the error.
        Ui.MouseDown(f, "Stop_ToolStripMenuItem");
        // Holding the receive port makes the next server start fail.
        TcpListener busy = new TcpListener(IPAddress.Loopback, iPort);
        busy.Start();
        Ui.MouseDown(f, "TCP_Server_ToolStripMenuItem");
        busy.Stop();
        // A failed start returns the form to its setup state with the settings group enabled.
        Assert.Equal("設定", Ui.Text(f, "Label_Mode"));
        Assert.True(Ui.Get<GroupBox>(f, "GroupBox_Set").Enabled);
        Assert.NotEqual("", Ui.Text(f, "Label_Note"));
      }
    }

    [Fact]
    public void Udp_ShowsDatagramTakesItsSenderAndSends()
    {
      int iPort = Ui.FreePort();
      using (UdpClient peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
      using (Form1 f = Ui.Open())
      {
        Ui.Loopback(f, ((IPEndPoint)peer.Client.LocalEndPoint).Port, iPort);
        // With no IPv4 address of its own found, the mode does not start.
        Ui.Set(f, "TextBox_Address1", "");
        Ui.MouseDown(f, "UDP_SendReceive_ToolStripMenuItem");
        Assert.Equal("設定", Ui.Text(f, "Label_Mode"));

        Ui.Set(f, "TextBox_Address1", "127.0.0.1");
        Ui.MouseDown(f, "UDP_SendReceive_ToolStripMenuItem");
        // Address2 is cleared so that only the received datagram's sender can fill it again.
        Ui.Set(f, "TextBox_Address2", "");

        peer.Send(Encoding.ASCII.GetBytes("HI\r"), 3, new IPEndPoint(IPAddress.Loopback, iPort));
        Ui.Tick(f, "Timer_UDP");
        Assert.Contains("受信>HI[0D]\r\n", Ui.Text(f, "TextBox_History"));
        Assert.Equal("127.0.0.1", Ui.Text(f, "TextBox_Address2"));

        Ui.Set(f, "TextBox_Send", "YO");
        Ui.Click(f, "Button_Send");
        // The timeout makes a missing reply fail the test rather than hang it.
        peer.Client.ReceiveTimeout = 3000;
        IPEndPoint from = null;
        Assert.Equal("YO", Encoding.ASCII.GetString(peer.Receive(ref from)));
        // The reply leaves from the form's receive port.
        Assert.Equal(iPort, from.Port);
      }
    }

    [Fact]
    public void Stop_EndsTheModeAndFreesThePort()
    {
      int iPort = Ui.FreePort();
      using (Form1 f = Ui.Open())
      {
        Ui.Loopback(f, Ui.FreePort(), iPort);
        Ui.MouseDown(f, "TCP_Server_ToolStripMenuItem");
        // While a mode runs, the settings group is disabled.
        Assert.False(Ui.Get<GroupBox>(f, "GroupBox_Set").Enabled);

        Ui.MouseDown(f, "Stop_ToolStripMenuItem");
        Assert.Equal("設定", Ui.Text(f, "Label_Mode"));
        Assert.True(Ui.Get<GroupBox>(f, "GroupBox_Set").Enabled);
        Assert.False(Ui.Get<Button>(f, "Button_Send").Enabled);
        TcpListener again = new TcpListener(IPAddress.Loopback, iPort);
        // Start would throw if the stopped server still held the port.
        again.Start();
        again.Stop();
      }
    }

    [Fact]
    public void InputChecks_EachBadFieldHasItsMessageAndNothingStarts()
    {
      // Each case gives one box, one bad value, and the message it must produce. Examples are
      // 70000 above the port range, a delimiter of 100 that is more than one hex byte, a negative
      // timeout and a zero interval.
      var cases = new[]
      {
        ("TextBox_Address2", "abc", "正しい相手IPアドレスを入力してください"),
        ("TextBox_SendPort", "x", "正しい送信ポートを入力してください"),
        ("TextBox_ReceivePort", "", "正しい受信ポートを入力してください"),
        ("TextBox_ReceivePort", "70000", "正しい受信ポートを入力してください"),
        ("TextBox_Delimiter", "G", "正しいデリミタを入力してください\r\n【例】制御コードCRの場合、0D(16進表記)と入力します"),
        ("TextBox_Delimiter", "100", "正しいデリミタを入力してください\r\n【例】制御コードCRの場合、0D(16進表記)と入力します"),
        ("TextBox_TimeOut", "1s", "正しいタイムアウトを入力してください"),
        ("TextBox_TimeOut", "-1", "正しいタイムアウトを入力してください"),
        ("TextBox_WaitTime", "x", "正しいウエイトタイムを入力してください"),
        ("TextBox_Interval", "x", "正しいインターバルを入力してください"),
        ("TextBox_Interval", "0", "正しいインターバルを入力してください"),
      };
      TcpListener peer = new TcpListener(IPAddress.Loopback, 0);
      peer.Start();
      using (Form1 f = Ui.Open())
      {
        Ui.Loopback(f, ((IPEndPoint)peer.LocalEndpoint).Port, Ui.FreePort());
        foreach (var (sBox, sBad, sMessage) in cases)
        {
          string sGood = Ui.Text(f, sBox);
          Ui.Set(f, sBox, sBad);
          Ui.MouseDown(f, "TCP_Server_ToolStripMenuItem");
          Assert.Equal(sMessage, Ui.Text(f, "Label_Note"));
          // No listener may be made when a check fails.
          Assert.Null(f.BeSocket.listener);
          // Restoring the good value keeps each case to a single bad field.
          Ui.Set(f, sBox, sGood);
        }

        // A one-digit delimiter is padded and taken as hex.
        Ui.Set(f, "TextBox_Delimiter", "d");
        Ui.MouseDown(f, "TCP_Client_ToolStripMenuItem");
        Assert.Equal("0D", Ui.Text(f, "TextBox_Delimiter"));
        Assert.Equal(0x0D, f.BeSocket.bReceiveDelimiter);

        Ui.Set(f, "TextBox_Send", "");
        Ui.Click(f, "Button_Send");
        Assert.Equal("送信データがありません", Ui.Text(f, "Label_Note"));
        // An empty send makes no connection attempt and writes no history.
        Assert.False(peer.Pending());
        Assert.Equal("", Ui.Text(f, "TextBox_History"));
      }
      peer.Stop();
    }

    [Fact]
    public void SaveHistory_AppendsToTheChosenFile()
    {
      string sFile = Path.GetTempFileName();
      File.WriteAllText(sFile, "old\r\n");
      using (Form1 f = Ui.Open())
      {
        Ui.Click(f, "Button_HistoryWrite");
        // With an empty history the save asks for no file and only sets the note.
        Assert.Equal("履歴がありません", Ui.Text(f, "Label_Note"));

        Ui.Set(f, "TextBox_History", "line1");
        Ui.OnDialog(f, d =>
        {
          Ui.Get<SaveFileDialog>(f, "saveFileDialog1").FileName = sFile;
          d.DialogResult = DialogResult.OK;
        });
        Ui.Click(f, "Button_HistoryWrite");
      }
      // The existing text is kept and the history is appended after it with a new line. The form
      // is disposed by now, so the file has been written.
      Assert.Equal("old\r\nline1" + Environment.NewLine, File.ReadAllText(sFile));
      File.Delete(sFile);
    }

    [Fact]
    public void ClearHistory_AsksFirst()
    {
      using (Form1 f = Ui.Open())
      {
        Ui.Click(f, "Button_HistoryClear");
        Assert.Equal("履歴がありません", Ui.Text(f, "Label_Note"));

        Ui.Set(f, "TextBox_History", "line1");
        // Answering No keeps the history, and only Yes clears it.
        Ui.OnDialog(f, d => d.DialogResult = DialogResult.No);
        Ui.Click(f, "Button_HistoryClear");
        Assert.Equal("line1", Ui.Text(f, "TextBox_History"));

        Ui.OnDialog(f, d => d.DialogResult = DialogResult.Yes);
        Ui.Click(f, "Button_HistoryClear");
        Assert.Equal("", Ui.Text(f, "TextBox_History"));
      }
    }

    [Fact]
    public void Help_ShowsEachPageAndGreysItsItem()
    {
      string[] items = { "Outline", "TCP_Server", "TCP_Client", "UDP", "Stop", "Version" };
      List<string> seen = new List<string>();
      using (Form1 f = Ui.Open())
      {
        Ui.OnDialog(f, d =>
        {
          // A page is named by its first text line plus the items that are disabled on it.
          Func<string> page = () => Ui.Text(d, "TextBox_MessageBox").Split('\r')[0] + " "
            + string.Join(",", items.Where(s => !Ui.Get<ToolStripItem>(d, s + "_ToolStripMenuItem").Enabled));
          seen.Add(d.GetType().Name + " " + page());
          foreach (string s in items)
          {
            Ui.MouseDown(d, s + "_ToolStripMenuItem");
            seen.Add(page());
          }
          Ui.Click(d, "Button_OK");
        });
        Ui.MouseDown(f, "Help_ToolStripMenuItem");
      }
      // The help form opens on the version page with Version greyed. Each item then shows its own
      // page and greys only itself, and Stop shows the setup heading.
      Assert.Equal(new[] { "Form2 【バージョン】 Version", "【概要】 Outline", "【TCP Server】 TCP_Server",
        "【TCP Client】 TCP_Client", "【UDP】 UDP", "【設定】 Stop", "【バージョン】 Version" }, seen);
    }

    [Fact]
    public void End_SavesTheBoxesForTheNextStart()
    {
      string[] boxes = { "TextBox_Send", "TextBox_History", "TextBox_Address2", "TextBox_SendPort", "TextBox_ReceivePort",
        "TextBox_Delimiter", "TextBox_TimeOut", "TextBox_WaitTime", "TextBox_Interval" };
      using (Form1 f = Ui.Open())
      {
        foreach (string s in boxes)
          Ui.Set(f, s, s.Length.ToString() + "7");
        // Answering Yes to the end question closes and disposes the form.
        Ui.OnDialog(f, d => d.DialogResult = DialogResult.Yes);
        Ui.MouseDown(f, "End_ToolStripMenuItem");
        Assert.True(f.IsDisposed);
      }
      // The URL setting holds today's date as yyyyMMdd.
      Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), Ui.Settings["URL"]);

      using (Form1 f = Ui.Open(false))
      {
        // A newly opened form shows each saved value again.
        foreach (string s in boxes)
          Assert.Equal(s.Length.ToString() + "7", Ui.Text(f, s));
      }
    }
  }
}
