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
    public void TcpClient_RefusedPeerShowsTheErrorAndGoesOn()
    {
      int iPort = Ui.FreePort();
      string sRefused = Assert.Throws<SocketException>(() => new TcpClient().Connect(IPAddress.Loopback, iPort)).Message;

      using (Form1 f = Ui.Open())
      {
        Ui.Loopback(f, iPort, Ui.FreePort());
        Ui.Set(f, "TextBox_Send", "HELLO[0D]");
        Ui.MouseDown(f, "TCP_Client_ToolStripMenuItem");
        Ui.Click(f, "Button_Send");

        Assert.Equal(sRefused, Ui.Text(f, "Label_Note"));
        Assert.Contains("送信>HELLO[0D]\r\n", Ui.Text(f, "TextBox_History"));
        Assert.DoesNotContain("受信>", Ui.Text(f, "TextBox_History"));
        Assert.Equal("TCP client", Ui.Text(f, "Label_Mode"));
      }
    }
  }
}
