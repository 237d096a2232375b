/*
 * Starts the main window only when no other instance already holds the mutex named after the
 * application; a second launch shows an error and exits. After the window closes, the finally
 * block releases and closes the mutex, even if the run ended with an exception.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace DalviTo
{
  static class Program
  {
    [STAThread]
    static void Main()
    {
      bool result;
      string appname = "DalviTo";

      // Mutexを作成し、所有権を要求する
      Mutex mutex = new Mutex(true, appname, out result);

      // 所有権を得られなかった場合
      if (result == false)
      {
        // すでに起動していると判断して終了
        MessageBox.Show("二重起動されました。\r\n\r\nこのプログラムを終了します。", appname, MessageBoxButtons.OK, MessageBoxIcon.Error);
        mutex.Close();
        return;
      }

      try
      {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new Form1());
      }
      finally
      {
        // ミューテックスを解放する
        mutex.ReleaseMutex();
        mutex.Close();
      }
    }
  }
}
