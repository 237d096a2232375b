using System;
using System.Collections;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

// One display and one set of user settings serve every test, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DalviTo.Tests
{
  // Reaches Form1 as Program.Main joins it: controls by their designer names, handlers through
  // the events the designer wires them to.
  static class Ui
  {
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    // The user settings that Form1_Load restores and Form1_FormClosing saves.
    public static ApplicationSettingsBase Settings
    {
      get { return (ApplicationSettingsBase)typeof(Form1).Assembly.GetType("DalviTo.Properties.Settings").GetProperty("Default", Any).GetValue(null); }
    }

    // A Form1 made and shown as Program.Main does; by default from the default settings.
    public static Form1 Open(bool bDefaults = true)
    {
      if (bDefaults)
        Settings.Reset();
      Form1 f = new Form1();
      f.Show();
      Application.DoEvents();
      return f;
    }

    public static T Get<T>(object o, string sName)
    {
      return (T)o.GetType().GetField(sName, Any).GetValue(o);
    }

    public static string Text(Form f, string sName)
    {
      return Get<Control>(f, sName).Text;
    }

    public static void Set(Form f, string sName, string sText)
    {
      Get<Control>(f, sName).Text = sText;
    }

    public static void MouseDown(Form f, string sItem)
    {
      Raise(Get<ToolStripItem>(f, sItem), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
    }

    public static void Click(Form f, string sButton)
    {
      Get<Button>(f, sButton).PerformClick();
    }

    public static void Tick(Form f, string sTimer)
    {
      Raise(Get<Timer>(f, sTimer), "OnTick", EventArgs.Empty);
    }

    static void Raise(object o, string sMethod, EventArgs e)
    {
      o.GetType().GetMethod(sMethod, Any).Invoke(o, new object[] { e });
    }

    // A modal dialog waits for a person; this answers the next one that opens over the form.
    public static void OnDialog(Form owner, Action<Form> answer)
    {
      Timer t = new Timer { Interval = 50 };
      t.Tick += (s, e) =>
      {
        foreach (Form d in new ArrayList(Application.OpenForms))
        {
          if (d != owner)
          {
            t.Stop();
            answer(d);
            return;
          }
        }
      };
      t.Start();
    }

    public static int FreePort()
    {
      TcpListener l = new TcpListener(IPAddress.Loopback, 0);
      l.Start();
      int iPort = ((IPEndPoint)l.LocalEndpoint).Port;
      l.Stop();
      return iPort;
    }

    // A peer device that takes one request, hands it to got, answers sReply and stays a moment.
    public static System.Threading.Thread AnswerOnce(TcpListener peer, string sReply, Action<string> got)
    {
      System.Threading.Thread th = new System.Threading.Thread(() =>
      {
        using (TcpClient c = peer.AcceptTcpClient())
        {
          byte[] b = new byte[1024];
          got(Encoding.GetEncoding(28591).GetString(b, 0, c.GetStream().Read(b, 0, b.Length)));
          c.GetStream().Write(Encoding.ASCII.GetBytes(sReply), 0, sReply.Length);
          System.Threading.Thread.Sleep(300);
        }
      });
      th.Start();
      return th;
    }

    // Both addresses on loopback and the given ports, so that a mode can start.
    public static void Loopback(Form f, int iSendPort, int iReceivePort)
    {
      Set(f, "TextBox_Address1", "127.0.0.1");
      Set(f, "TextBox_Address2", "127.0.0.1");
      Set(f, "TextBox_SendPort", iSendPort.ToString());
      Set(f, "TextBox_ReceivePort", iReceivePort.ToString());
    }
  }
}
