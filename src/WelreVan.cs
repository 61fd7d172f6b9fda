/*
 * Starts the Windows Forms application with FormMain as its window and sends unhandled UI-thread
 * exceptions to a dialog where the user can abort or keep the program running.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace WelreVan
{
    static class WelreVan
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        [System.Diagnostics.DebuggerHidden]
        static void Main()
        {
            // Attaching the handler before Application.Run lets exceptions from the message loop
            // reach it.
            Application.ThreadException += new ThreadExceptionEventHandler(OnThreadException);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
        public static void OnThreadException(object sender, ThreadExceptionEventArgs t)
        {
            // Starting at Cancel means the finally block exits only when the user chose Abort;
            // Retry and Ignore leave the loop running.
            DialogResult sResult = System.Windows.Forms.DialogResult.Cancel;
            try
            {
                sResult = MessageBox.Show(t.Exception.Message,
                                          "Ein Anwendungsfehler ist aufgetreten",
                                          MessageBoxButtons.AbortRetryIgnore,
                                          MessageBoxIcon.Error);
            }
            catch
            {
                // If the first dialog fails, a fixed message is shown and the application exits
                // even if that dialog fails too.
                try
                {
                    MessageBox.Show("Unerwarteter Programmzustand",
                                    "Ein Anwendungsfehler ist aufgetreten",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
                finally
                {
                    Application.Exit();
                }
            }
            finally
            {
                if (sResult == DialogResult.Abort)
                {
                    Application.Exit();
                }
            }
        }
    }
}
