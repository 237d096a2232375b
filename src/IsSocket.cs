/*
 * Runs single socket exchanges: a ping check, a TCP client send-then-receive, a TCP server
 * receive-then-reply, and a UDP receive. The caller fills the public fields before each call, and
 * the server and UDP methods need an existing listener or udp object. Each method returns a status
 * string and builds a timestamped log through its ref parameter; received bytes end up in
 * bReceive. The three receive paths share one loop shape: poll for data, collect it, and stop when
 * the last byte matches the delimiter, on the first non-empty data when the delimiter is 0, or
 * when iWaitTimeMiriSec has passed since the loop began.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using System.IO;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace DalviTo
{
  /// <summary>
  /// All settings live in public fields: sAddress and the ports, bSend, bReceiveDelimiter, the two
  /// timeouts, and listener or udp for the receiving methods. In the code, iTimeOutMiriSec bounds
  /// both the ping and the TCP connect, while iWaitTimeMiriSec bounds every receive loop, measured
  /// from the loop start rather than from the last chunk.
  /// </summary>
  public class IsSocket
  {
    // 接続先 IPアドレス文字列
    public string sAddress;
    // 接続先 送信ポート番号
    public int iSendPort;
    // 受信ポート番号
    public int iReceivePort;
    // 送信byte配列
    public byte[] bSend;
    // 受信byte配列
    public byte[] bReceive;
    // TCPのListener
    public TcpListener listener;
    // UDPのClient
    public UdpClient udp;
    // Pingのタイムアウト値
    public int iTimeOutMiriSec = 1000;
    // TCP client の Connect タイムアウト値
    public int iWaitTimeMiriSec = 1000;
    // 受信終了のデリミタ（EOLが0x0D なら 0x0A　という制御コードにする）（""は無し）[00] - [FF]
    public byte bReceiveDelimiter = 0x00;

    // Pingでのネットワーク状況確認
    public string PingCheck()
    {
      // 返信用文字列
      string strResult = "Ping Disconnect";

      // Without any usable network interface no ping is sent and the result stays the disconnect
      // text.
      if (NetworkInterface.GetIsNetworkAvailable())
      {
        strResult = "Ping TimeOut";

        Ping objPing = new Ping();

        try
        {
          // Send blocks for up to iTimeOutMiriSec; any status other than Success, such as an
          // unreachable host, keeps the timeout text.
          PingReply objPingReply = objPing.Send(sAddress, iTimeOutMiriSec);
          if (objPingReply.Status == IPStatus.Success)
          {
            strResult = "Ping OK";
          }
        }
        catch (PingException ex)
        {
          // 名前の解決ができないときの処理
          strResult = ex.Message;
        }
        catch (SocketException ex)
        {
          // 名前の解決ができないときの処理 (Mono)
          strResult = ex.Message;
        }

        // オブジェクトを解放
        objPing.Dispose();
      }

      // 返答
      return strResult;
    }

    // 相手機器へ送信データを送信して受信確認（ client から送信します ）
    public string TCP_Client(ref string Log)
    {
      // 返信用文字列
      string strResult = "TCP_Client Disconnect";

      // ログ
      Log = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff ") + "TCPc>未接続(Disconnect)" + "\r\n";

      // SocketException, a stream error (IOException), and a failed connect that task.Wait wraps
      // in AggregateException, are caught here; other exceptions, such as a null bSend, reach the
      // caller. The client is closed on every path.
      TcpClient tClient = null;
      try
      {
        tClient = new TcpClient();
        // ConnectAsync starts the connect, and task.Wait below limits it to iTimeOutMiriSec, 1000
        // ms by default.
        Task task = tClient.ConnectAsync(sAddress, iSendPort);
        // The Log assignment after this line replaces the Disconnect entry rather than appending
        // to it.
        strResult = "TCP_Client\r\nConnect";

        // ログ
        Log = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff ") + "TCPc>接続(Connect)" + "\r\n";

        // When Wait returns false the connect has not finished in time: the method returns the
        // timeout text, with a log holding the Connect and timeout lines, and bReceive keeps its
        // previous contents.
        if (!task.Wait(iTimeOutMiriSec))
        {
          tClient.Close();
          strResult = "TCP_Client\r\nConnect TimeOut";

          // ログ
          Log = Log + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff ") + "TCPc>タイムアウト(Connect TimeOut)" + "\r\n";

          // 返信
          return strResult;
        }

        // A refused connect throws from task.Wait above, and that exception is caught below.
        NetworkStream networkStream = tClient.GetStream();
        strResult = "TCP_Client\r\nStream";

        // 相手機器送信
        networkStream.Write(bSend, 0, bSend.Length);
        strResult = "TCP_Client\r\nSend";

        // ログ
        Log = Log + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff ") + "TCPc>データ送信(" + bSend.Length + ")" + "\r\n";

        // バイナリー用データストリーム
        MemoryStream mStream = new MemoryStream();
        // バイナリー用データストリームからbyteへ転送用
        byte[] bPlus = new byte[1024];
        // 確認用
        int ll = 0;

        // ディレイ用現在時刻（送信直後のデータ入力中は待機する）
        DateTime tStart = DateTime.Now;

        // TCP用のサーバからデータを読み取る
        while (true)
        {
          // TCP ＆ データを受信した場合
          if (networkStream.DataAvailable)
          {
            // One read takes at most 1024 bytes; a longer message arrives over several passes,
            // each appended to mStream.
            strResult = "TCP_Client\r\nReply";

            // 受信バイナリーデータ数を読み込む
            ll = networkStream.Read(bPlus, 0, bPlus.Length);

            // ログ
            Log = Log + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff ") + "TCPc>データ受信(" + ll + ")" + "\r\n";

            // 現在時刻
            DateTime tNow = DateTime.Now;
            // 時刻差
            TimeSpan ts = tNow - tStart;

            // 受信データが０かつデータ受信直後で無い場合はタイムアウト用
            if (ll == 0 && ts.TotalMilliseconds > iWaitTimeMiriSec)
            {
              // A zero-byte read ends the loop only once the wait time has passed; before that it
              // adds nothing and polling continues.
              strResult = "TCP_Client\r\nReply TimeOut";

              // ログ
              Log = Log + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff ") + "TCPc>タイムアウト(Reply TimeOut)" + "\r\n";

              break;
            }

            // バイナリー用データストリームへ転送する
            mStream.Write(bPlus, 0, ll);

            // 受信バイナリーデータ数が０より大きい場合
            if (ll > 0)
            {
              // デリミタコードが有る場合は最終字で判定する
              if (bReceiveDelimiter != 0)
              {
                // 最終字が終端を示すコードだったら終了する
                if (bPlus[ll - 1] == bReceiveDelimiter)
                {
                  // The delimiter is checked only against the last byte of each chunk. With
                  // delimiter 0x0A, a chunk ending 0D 0A stops here, but a chunk with 0x0A in the
                  // middle does not, and polling goes on.
                  strResult = "TCP_Client\r\nReceive";

                  // ログ
                  Log = Log + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff ") + "TCPc>正常受信(デリミタ有)" + "\r\n";

                  break;
                }
              }
              else
              {
                // With delimiter 0, the first non-empty chunk ends the exchange, even if the peer
                // sends more afterwards.
                strResult = "TCP_Client\r\nReceive";

                // ログ
                Log = Log + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff ") + "TCPc>正常受信(デリミタ無)" + "\r\n";

                break;
              }
            }
          }
          // TCP ＆ データを受信していない場合
          else
          {
            // テスト用現在時刻
            DateTime tNow = DateTime.Now;

            // データを受信しない場合はタイムアウト用
            if ((tNow - tStart).TotalMilliseconds > iWaitTimeMiriSec)
            {
              // tStart is set once before the loop and never reset. With a 1000 ms wait, the first
              // empty poll after one second ends the loop however many chunks came in before, and
              // bReceive then holds those partial bytes.
              strResult = "TCP_Client\r\nReceive TimeOut";

              // ログ
              Log = Log + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff ") + "TCPc>タイムアウト(Receive TimeOut)" + "\r\n";

              break;
            }
          }
        }

        // バイナリー用データストリームの全データを読み込みbyteデータへ変換する
        bReceive = mStream.ToArray();

        // データストリームを閉じる
        mStream.Close();

        networkStream.Close();
        tClient.Close();

        // ログ
        Log = Log + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff ") + "TCPc>閉じる(Close)" + "\r\n";
      }
      catch (SocketException ex)
      {
        // A caught exception's message replaces the status, and the log keeps whatever entries
        // were written before the failure.
        strResult = ex.Message;
      }
      catch (AggregateException ex)
      {
        // The connect error's own message becomes the result, as for a SocketException.
        strResult = ex.InnerException.Message;
      }
      catch (IOException ex)
      {
        // A peer that resets the link during the write or read.
        strResult = ex.Message;
      }
      finally
      {
        if (tClient != null)
          tClient.Close();
      }

      // 返信
      return strResult;
    }

    // 接続して受信したら、相手機器へ送信データを送信して受信確認（ server から送信します ）
    public string TCP_ServerReceive(ref string Log)
    {
      // 返信用文字列
      string strResult = "TCP_Server\r\nDisconnect";

      // ログ
      Log = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff ") + "TCPs>未接続(Disconnect)" + "\r\n";

      // This assignment replaces the "Disconnect" entry written just above, so that line never
      // reaches the caller. The accepted client is closed on every path.
      TcpClient tClient = null;
      // From here every log entry appends to the Listen entry. listener must be non-null and
      // already started. Pending lets the method return at once when no client is waiting, so the
      // caller can call it repeatedly without blocking in AcceptTcpClient.
      try
      {
        // ログ
        Log = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff ") + "TCPs>接続準備(Listen)" + "\r\n";

        // サーバーがリスニング中
        if (!listener.Pending())
        {
          // ログ
          Log = Log + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff ") + "TCPs>接続要求なし(Not Listen)" + "\r\n";

          // 返信
          return strResult;
        }

        // TCPクライアントを受け付ける
        tClient = listener.AcceptTcpClient();

        // ログ
        Log = Log + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff ") + "TCPs>接続待機(Accept)" + "\r\n";

        //ネットワークにアクセスするストリームを取得
        NetworkStream networkStream = tClient.GetStream();

        // バイナリー用データストリーム
        MemoryStream mStream = new MemoryStream();
        // バイナリー用データストリームからbyteへ転送用
        byte[] bPlus = new byte[1024];
        // 確認用
        int ll = 0;

        // ディレイ用現在時刻（送信直後のデータ入力中は待機する）
        DateTime tStart = DateTime.Now;

        // TCP用のサーバからデータを読み取る
        while (true)
        {
          // TCP ＆ データを受信した場合
          if (networkStream.DataAvailable)
          {
            // The receive loop matches the one in TCP_Client, except that the timer starts at
            // accept rather than after a send.
            strResult = "TCP_Server\r\nReply";

            // 受信バイナリーデータ数を読み込む
            ll = networkStream.Read(bPlus, 0, bPlus.Length);

            // ログ
            Log = Log + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff ") + "TCPs>データ受信(" + ll + ")" + "\r\n";

            // 現在時刻
            DateTime tNow = DateTime.Now;
            // 時刻差
            TimeSpan ts = tNow - tStart;

            // 受信データが０かつデータ受信直後で無い場合はタイムアウト用
            if (ll == 0 && ts.TotalMilliseconds > iWaitTimeMiriSec)
            {
              strResult = "TCP_Server\r\nReply TimeOut";

              // ログ
              Log = Log + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff ") + "TCPs>タイムアウト(Reply TimeOut)" + "\r\n";

              break;
            }

            // バイナリー用データストリームへ転送する
            mStream.Write(bPlus, 0, ll);

            // 受信バイナリーデータ数が０より大きい場合
            if (ll > 0)
            {
              // デリミタコードが有る場合は最終字で判定する
              if (bReceiveDelimiter != 0)
              {
                // 最終字が終端を示すコードだったら終了する
                if (bPlus[ll - 1] == bReceiveDelimiter)
                {
                  // Only this status, also set in the no-delimiter branch, lets bSend be written
                  // back after the loop; the timeout paths close the connection without replying.
                  strResult = "TCP_Server\r\nReceive";

                  // ログ
                  Log = Log + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff ") + "TCPs>正常受信(デリミタ有)" + "\r\n";

                  break;
                }
              }
              else
              {
                strResult = "TCP_Server\r\nReceive";

                // ログ
                Log = Log + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff ") + "TCPs>正常受信(デリミタ無)" + "\r\n";

                break;
              }
            }
          }
          // TCP ＆ データを受信していない場合
          else
          {
            // テスト用現在時刻
            DateTime tNow = DateTime.Now;

            // データを受信しない場合はタイムアウト用
            if ((tNow - tStart).TotalMilliseconds > iWaitTimeMiriSec)
            {
              strResult = "TCP_Server\r\nReceive TimeOut";

              // ログ
              Log = Log + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff ") + "TCPs>タイムアウト(Receive TimeOut)" + "\r\n";

              break;
            }
          }
        }

        // バイナリー用データストリームの全データを読み込みbyteデータへ変換する
        bReceive = mStream.ToArray();

        // データを受信した場合はデータを返す
        if (strResult == "TCP_Server\r\nReceive")
        {
          // 相手機器送信
          networkStream.Write(bSend, 0, bSend.Length);

          // ログ
          Log = Log + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff ") + "TCPs>データ送信(" + bSend.Length + ")" + "\r\n";
        }

        // データストリームを閉じる
        networkStream.Close();
        tClient.Close();

        // ログ
        Log = Log + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff ") + "TCPs>閉じる(Close)" + "\r\n";
      }
      catch (SocketException ex)
      {
        // As in TCP_Client, the message replaces the status; a failure before the write means no
        // reply went out.
        strResult = ex.Message;
      }
      catch (IOException ex)
      {
        // A client that resets the link during the read or the reply.
        strResult = ex.Message;
      }
      finally
      {
        if (tClient != null)
          tClient.Close();
      }

      // 返信
      return strResult;
    }

    // UDP で受信確認
    public string UDP_Receive(ref string Log)
    {
      // 返信用文字列
      string strResult;

      // Only a NullReferenceException is caught, such as when udp was never assigned; socket
      // errors from Receive reach the caller.
      try
      {
        // ディレイ用現在時刻
        DateTime tStart = DateTime.Now;

        // The loop leaves only through a break that sets strResult, which is why strResult needs
        // no starting value. Here Log is only appended to, never reset.
        while (true)
        {
          // UDP ＆ データを受信した場合
          if (udp.Available > 0)
          {
            // 受信したデータの送信先を取得
            IPEndPoint endpoint = null;

            // UDPdata受信時、Socket配列と送信先を出力
            bReceive = udp.Receive(ref endpoint);

            // 受信したデータの送信先の取得
            sAddress = endpoint.Address.ToString();
            // The sender's address and port overwrite sAddress and iSendPort, so a later ping
            // uses, and a later send can use, whichever peer sent the latest datagram.
            iSendPort = endpoint.Port;

            // ログ
            Log = Log + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff ") + "UDPr>データ受信(" + bReceive.Length + ")" + "\r\n";

            // 現在時刻
            DateTime tNow = DateTime.Now;
            // 時刻差
            TimeSpan ts = tNow - tStart;

            // データが無いかつデータ受信直後で無い場合はタイムアウト用
            if (bReceive.Length == 0 && ts.TotalMilliseconds > iWaitTimeMiriSec)
            {
              strResult = "UDP_Receive\r\nNot Available";

              // ログ
              Log = Log + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff ") + "UDPr>タイムアウト(Not Available)" + "\r\n";

              break;
            }

            // bReceive holds only the latest datagram. With delimiter 0x0D, datagrams 41 42 and
            // then 43 0D end with bReceive set to 43 0D and status OK; the first datagram is
            // dropped.
            if (bReceive.Length > 0)
            {
              // デリミタコードが有る場合は最終字で判定する
              if (bReceiveDelimiter != 0)
              {
                // 最終字が終端を示すコードだったら終了する
                if (bReceive[bReceive.Length - 1] == bReceiveDelimiter)
                {
                  strResult = "UDP_Receive\r\nOK";

                  // ログ
                  Log = Log + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff ") + "UDPr>正常受信(デリミタ有)" + "\r\n";

                  break;
                }
              }
              else
              {
                strResult = "UDP_Receive\r\nOK";

                // ログ
                Log = Log + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff ") + "UDPr>正常受信(デリミタ無)" + "\r\n";

                break;
              }
            }
          }
          // UDP ＆ データを受信していない場合
          else
          {
            // テスト用現在時刻
            DateTime tNow = DateTime.Now;

            // データを受信しない場合はタイムアウト用
            if ((tNow - tStart).TotalMilliseconds > iWaitTimeMiriSec)
            {
              // If no datagram arrives within iWaitTimeMiriSec of the start, the status reports
              // not available and bReceive keeps its previous contents.
              strResult = "UDP_Receive\r\nNot Available";

              // ログ
              Log = Log + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff ") + "UDPr>タイムアウト(Not Available)" + "\r\n";

              break;
            }
          }
        }
      }
      catch (NullReferenceException ex)
      {
        strResult = ex.Message;
      }

      // 返信
      return strResult;
    }
  }
}
