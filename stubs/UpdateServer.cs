// Stand-in for the update server that Form1_Load posts its version check to (POST /appver.php).
// The real server can't be had here; this one listens on 127.0.0.1, prints the form fields of each
// request on one line and answers 200 OK with the name and version it was sent.
// Build: mcs stubs/UpdateServer.cs   Run: mono stubs/UpdateServer.exe [port]   (port 80 by default)
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace DalviTo.Stubs
{
  public static class UpdateServer
  {
    public static void Main(string[] args)
    {
      int iPort = args.Length > 0 ? int.Parse(args[0]) : 80;
      TcpListener listener = new TcpListener(IPAddress.Loopback, iPort);
      listener.Start();
      Console.WriteLine("UpdateServer listening on 127.0.0.1:" + iPort);

      while (true)
      {
        using (TcpClient tClient = listener.AcceptTcpClient())
        {
          NetworkStream networkStream = tClient.GetStream();
          networkStream.ReadTimeout = 5000;
          try
          {
            Serve(networkStream);
          }
          catch (IOException ex)
          {
            Console.WriteLine("request failed: " + ex.Message);
          }
        }
      }
    }

    // Reads one request (head up to the blank line, then Content-Length bytes of body) and answers it.
    static void Serve(NetworkStream networkStream)
    {
      MemoryStream mStream = new MemoryStream();
      int iHeadEnd = -1;
      int iLength = 0;
      byte[] bPlus = new byte[1024];

      while (iHeadEnd < 0 || mStream.Length < iHeadEnd + iLength)
      {
        int ll = networkStream.Read(bPlus, 0, bPlus.Length);
        if (ll == 0)
          break;
        mStream.Write(bPlus, 0, ll);

        if (iHeadEnd < 0)
        {
          string sSoFar = Encoding.UTF8.GetString(mStream.ToArray());
          int iBlank = sSoFar.IndexOf("\r\n\r\n", StringComparison.Ordinal);
          if (iBlank >= 0)
          {
            string sHead = sSoFar.Substring(0, iBlank);
            iHeadEnd = Encoding.UTF8.GetByteCount(sHead) + 4;
            foreach (string sLine in sHead.Split(new[] { "\r\n" }, StringSplitOptions.None))
            {
              if (sLine.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                iLength = int.Parse(sLine.Substring(15).Trim());
            }
          }
        }
      }

      byte[] bAll = mStream.ToArray();
      if (iHeadEnd < 0)
        iHeadEnd = bAll.Length;
      string sRequestLine = Encoding.UTF8.GetString(bAll).Split('\r')[0];
      string sBody = Encoding.UTF8.GetString(bAll, iHeadEnd, Math.Min(iLength, bAll.Length - iHeadEnd));

      string sName = "", sVersion = "";
      StringBuilder sbLine = new StringBuilder(sRequestLine);
      foreach (string sPair in sBody.Trim().Split('&'))
      {
        int iEq = sPair.IndexOf('=');
        if (iEq < 0)
          continue;
        string sKey = Decode(sPair.Substring(0, iEq));
        string sValue = Decode(sPair.Substring(iEq + 1));
        sbLine.Append(" " + sKey + "=" + sValue);
        if (sKey == "s0")
          sName = sValue;
        if (sKey == "s1")
          sVersion = sValue;
      }
      Console.WriteLine(sbLine.ToString());

      byte[] bReply = Encoding.UTF8.GetBytes(sName + " " + sVersion + "\r\n");
      string sHeader = "HTTP/1.1 200 OK\r\nContent-Type: text/plain; charset=utf-8\r\n"
        + "Content-Length: " + bReply.Length + "\r\nConnection: close\r\n\r\n";
      // One write, since the caller takes its first chunk as the whole reply.
      MemoryStream mReply = new MemoryStream();
      mReply.Write(Encoding.ASCII.GetBytes(sHeader), 0, sHeader.Length);
      mReply.Write(bReply, 0, bReply.Length);
      networkStream.Write(mReply.ToArray(), 0, (int)mReply.Length);
    }

    static string Decode(string sText)
    {
      return Uri.UnescapeDataString(sText.Replace('+', ' '));
    }
  }
}
