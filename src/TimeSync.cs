using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace TimeSync
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                
                ProcessStartInfo p1 = ProcessInfoProvider.GetProcessStartInfo("net start w32time");
                ProcessStartInfo p2 = ProcessInfoProvider.GetProcessStartInfo("w32tm /resync");
                Thread.Sleep(2000);
                Process.Start(p1);
                Thread.Sleep(4000);
                Process.Start(p2);
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "TimeSync Error");
            }
            finally
            {
                Application.Exit();
            }
        }
    }

    static class ProcessInfoProvider
    {
        public static ProcessStartInfo GetProcessStartInfo(string command)
        {
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = Environment.ExpandEnvironmentVariables("%SystemRoot%") +
                "\\System32\\cmd.exe";
            psi.Arguments = "/C " + command;
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            return psi;
        }
    }
}
