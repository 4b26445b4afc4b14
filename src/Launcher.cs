/*
 * Starts a bundled game client found beside the launcher and passes it a map file. Any failure is
 * shown in an error dialog, and the launcher exits with code 1.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

static class Launcher
{
    [STAThread]
    static int Main()
    {
        string gameFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "byond", "bin");
        string executable = Path.Combine(gameFolder, "dreamseeker.exe");
        string map = Path.Combine(gameFolder, "SOA.dmb");

        try
        {
            // Checked up front so a partial extraction shows a readable message in the catch
            // below.
            if (!File.Exists(executable) || !File.Exists(map))
            {
                throw new FileNotFoundException("Game files are missing. Extract the entire portable ZIP before playing, or reinstall SOA Season 2.");
            }

            ProcessStartInfo startInfo = new ProcessStartInfo(executable);
            startInfo.WorkingDirectory = gameFolder;
            // Quotes keep a map path containing spaces as one argument.
            startInfo.Arguments = "-trusted \"" + map + "\"";
            startInfo.UseShellExecute = false;
            // Only the process handle is disposed; the launcher exits with 0 without waiting for
            // the game.
            using (Process.Start(startInfo))
            {
                return 0;
            }
        }
        catch (Exception exception)
        {
            MessageBox.Show(exception.Message, "SOA Season 2 could not start",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            return 1;
        }
    }
}
