using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Raltanex.Utils.Exceptions;
using Raltanex.WebScamin.Properties;
using Raltanex.WinFormsUtils;

namespace Raltanex.WebScamin
{
  static class Program
  {
    /// <summary>
    /// Starts the program with the files given to load
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Thread.CurrentThread.CurrentUICulture = new CultureInfo(Settings.Default.Language);
      Application.ThreadException += Application_ThreadException;
      Application.Run(new MainF(args));
    }

    /// <summary>
    /// A notice is shown as information, any other exception as an error
    /// </summary>
    private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
    {
      if (e.Exception is NoticeException)
        MessageBoxUtils.InfoOk(e.Exception.Message);
      else
        MessageBoxUtils.ErrorOk(e.Exception.Message);
    }
  }
}
