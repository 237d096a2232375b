/*
 * Checks the receive rules of IsSocket over loopback sockets, with a peer on a second thread
 * sending timed chunks or datagrams. Each TCP case starts the peer first and joins its thread
 * after the IsSocket call returns. Each result is checked as the returned status text joined with
 * bReceive, plus any reply, so one string covers both.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace DalviTo.Tests
{
  // The receive rules that the TCP and UDP jobs rest on.
  public class IsSocketTests
  {
    // Writes each chunk 150 ms after the last, then keeps the link open until the other side closes it.
    static void WriteChunks(TcpClient c, string[] chunks)
    {
      // The ReadTimeout set below makes a silent peer end this loop with IOException after 3 s, so
      // the thread always ends.
      try
      {
        NetworkStream s = c.GetStream();
        s.ReadTimeout = 3000;
        foreach (string sChunk in chunks)
        {
          Thread.Sleep(150);
          // The byte count is the string length, which holds only because ASCII gives one byte a
          // character.
          s.Write(Encoding.ASCII.GetBytes(sChunk), 0, sChunk.Length);
        }
        while (s.Read(new byte[64], 0, 64) > 0)
        {
        }
      }
      catch (IOException)
      {
        // the other side has closed
      }
      c.Close();
    }

    static string Client(byte bDelimiter, params string[] chunks)
    {
      // Port 0 lets the system pick a free port, which is read back from LocalEndpoint below.
      TcpListener peer = new TcpListener(IPAddress.Loopback, 0);
      peer.Start();
      Thread th = new Thread(() => WriteChunks(peer.AcceptTcpClient(), chunks));
      th.Start();

      IsSocket so = new IsSocket { sAddress = "127.0.0.1", iSendPort = ((IPEndPoint)peer.LocalEndpoint).Port,
        bSend = new byte[] { 0x41 }, bReceiveDelimiter = bDelimiter, iWaitTimeMiriSec = 600 };
      string sLog = "";
      string sResult = so.TCP_Client(ref sLog);
      // Joining before Stop lets the writer see the close and exit before its listener goes away.
      th.Join();
      peer.Stop();
      return sResult + "|" + Encoding.ASCII.GetString(so.bReceive);
    }

    [Fact]
    public void TcpClient_ReadsToTheDelimiterOrTakesTheFirstChunkOrTimesOut()
    {
      // With a 600 ms wait and chunks 150 ms apart, delimiter 0x0D reads on to "C\r" and gives
      // "ABC\r". Delimiter 0x00 keeps only the first chunk, "AB". Without "\r" the wait runs out,
      // and the status says TimeOut but still keeps "AB".
      Assert.Equal("TCP_Client\r\nReceive|ABC\r", Client(0x0D, "AB", "C\r"));
      Assert.Equal("TCP_Client\r\nReceive|AB", Client(0x00, "AB", "C\r"));
      Assert.Equal("TCP_Client\r\nReceive TimeOut|AB", Client(0x0D, "AB"));
    }

    static string Server(IsSocket so, params string[] chunks)
    {
      TcpClient c = new TcpClient();
      // The client connects before TCP_ServerReceive runs, so the connection is already queued on
      // the listener.
      c.Connect(IPAddress.Loopback, ((IPEndPoint)so.listener.LocalEndpoint).Port);
      string sReply = "";
      Thread th = new Thread(() =>
      {
        NetworkStream s = c.GetStream();
        foreach (string sChunk in chunks)
        {
          s.Write(Encoding.ASCII.GetBytes(sChunk), 0, sChunk.Length);
          Thread.Sleep(150);
        }
        byte[] b = new byte[64];
        // If the server closes without replying, Read returns 0 and sReply stays empty.
        sReply = Encoding.ASCII.GetString(b, 0, s.Read(b, 0, b.Length));
        c.Close();
      });
      th.Start();
      string sLog = "";
      string sResult = so.TCP_ServerReceive(ref sLog);
      th.Join();
      return sResult + "|" + Encoding.ASCII.GetString(so.bReceive) + "|" + sReply;
    }

    [Fact]
    public void TcpServer_RepliesOnlyAfterAWholeReceive()
    {
      IsSocket so = new IsSocket { listener = new TcpListener(IPAddress.Loopback, 0), bSend = Encoding.ASCII.GetBytes("OK"),
        bReceiveDelimiter = 0x0D, iWaitTimeMiriSec = 600 };
      so.listener.Start();
      string sLog = "";

      // With no client queued the call returns Disconnect at once.
      Assert.Equal("TCP_Server\r\nDisconnect", so.TCP_ServerReceive(ref sLog));
      Assert.Equal("TCP_Server\r\nReceive|ABC\r|OK", Server(so, "AB", "C\r"));
      // The empty last field shows that no reply is sent when the receive times out.
      Assert.Equal("TCP_Server\r\nReceive TimeOut|AB|", Server(so, "AB"));
      so.listener.Stop();
    }

    [Fact]
    public void Udp_WithADelimiterKeepsOnlyTheDatagramThatEndsWithIt()
    {
      using (UdpClient peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
      {
        IsSocket so = new IsSocket { udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)), bReceiveDelimiter = 0x0D, iWaitTimeMiriSec = 300 };
        IPEndPoint to = (IPEndPoint)so.udp.Client.LocalEndPoint;
        string sLog = "";

        peer.Send(Encoding.ASCII.GetBytes("A"), 1, to);
        peer.Send(Encoding.ASCII.GetBytes("B\r"), 2, to);
        // The pause lets both datagrams arrive before one receive call.
        Thread.Sleep(100);
        // Of the two datagrams, "A" is dropped and only "B\r", which ends with the delimiter, is
        // kept. The sender's port is taken as iSendPort.
        Assert.Equal("UDP_Receive\r\nOK", so.UDP_Receive(ref sLog));
        Assert.Equal("B\r", Encoding.ASCII.GetString(so.bReceive));
        Assert.Equal(((IPEndPoint)peer.Client.LocalEndPoint).Port, so.iSendPort);

        // Clearing bReceive shows that an empty queue leaves it untouched.
        so.bReceive = null;
        Assert.Equal("UDP_Receive\r\nNot Available", so.UDP_Receive(ref sLog));
        Assert.Null(so.bReceive);
        so.udp.Close();
      }
    }
  }
}
