using System;
using System.Windows.Forms;

namespace ClientApp
{
    /// <summary>The client program: runs the main window that the client's start gives, then closes the client down.</summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.ThreadException += (sender, e) => _App.CatchException(e.Exception);
            Application.Run(_App.Start());
            _App.Stop();
        }
    }
}
