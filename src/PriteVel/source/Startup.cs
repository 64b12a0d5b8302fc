/*
 * Runs the main window with process-wide and UI-thread exception handlers, each showing the
 * exception in a dialog that can quit the app.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using PriteVel;

internal static class Startup
{
    /// <summary>
    /// One shared settings instance, created when the class initializes, before Main runs.
    /// </summary>
    public static Config ViewerConfig = new Config();

    [STAThread]
    private static void Main()
    {
        // Registered before MainForm is constructed, so an exception thrown by its constructor,
        // outside the message loop, still reaches a dialog.
        AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledException);
        Application.ThreadException += new ThreadExceptionEventHandler(OnThreadException);
        Application.EnableVisualStyles();
        // Must run before any window exists, hence before MainForm is created.
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new MainForm());
    }

    private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs args)
    {
        if (args.ExceptionObject == null)
        {
            return;
        }
        ThreadExceptionDialog dialog = new ThreadExceptionDialog((Exception) args.ExceptionObject);
        if (dialog.ShowDialog() == DialogResult.Abort)
        {
            Application.Exit();
        }
    }

    private static void OnThreadException(object sender, ThreadExceptionEventArgs args)
    {
        if (args.Exception == null)
        {
            return;
        }
        ThreadExceptionDialog dialog = new ThreadExceptionDialog(args.Exception);
        // Only an Abort result exits; any other result lets the app continue.
        if (dialog.ShowDialog() == DialogResult.Abort)
        {
            Application.Exit();
        }
    }
}
