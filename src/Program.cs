using System;
using System.IO;
using System.Windows.Forms;

namespace mentesdotnet
{
    /// <summary>
    /// Opens the path dialog, then runs the backup or the restore given on the command line.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 3 || (args[0] != "backup" && args[0] != "restore") || (args[0] == "restore" && args.Length < 4))
            {
                Console.WriteLine("BackEnd.exe backup <mentés mappa> <data mappa>");
                Console.WriteLine("BackEnd.exe restore <mentés mappa> <data mappa> <SQL példány> [<felhasználó> <jelszó>]");
                return 1;
            }

            string mode = args[0];
            string backupPath = args[1];
            string dataPath = args[2];

            Directory.CreateDirectory(backupPath);

            // The log is owned here: the classes below write to it but never close it.
            using (TextWriter tw = new StreamWriter(backupPath + "\\log.txt", true))
            {
                string[] paths = { Properties.Settings.Default.kontirPath, Properties.Settings.Default.hpPath, Properties.Settings.Default.berPath,
                                   Properties.Settings.Default.kalmarPath, Properties.Settings.Default.naploPath };

                FilePathSettingsForm form = new FilePathSettingsForm(mode, backupPath, paths, tw);
                form.OnApplyHandler += delegate { Properties.Settings.Default.Save(); };
                Application.Run(form);

                DirectoryCopy copy = new DirectoryCopy();
                DatabaseAttach attach = new DatabaseAttach();
                copy.OnUpdateStatus += WriteProgress;
                attach.OnUpdateStatus += WriteProgress;

                // Ctrl+C stops the running job before its next file; each job clears its own flag
                // when it starts. A restore whose copy was stopped, by Ctrl+C or by No in the copy's
                // warning, attaches nothing.
                Console.CancelKeyPress += delegate(object sender, ConsoleCancelEventArgs e)
                {
                    e.Cancel = true;
                    copy.cancelFlag = attach.cancelFlag = true;
                };

                if (mode == "backup")
                {
                    copy.directoryCopy(dataPath, backupPath + "\\mentesdotnet\\data", true, true, tw);
                }
                else
                {
                    copy.directoryCopy(backupPath + "\\mentesdotnet\\data", dataPath, true, true, tw);
                    if (copy.cancelFlag)
                    {
                        return 0;
                    }
                    bool dbUser = args.Length > 5;
                    attach.databaseAttach(dbUser, dbUser ? args[4] : null, dbUser ? args[5] : null, backupPath, args[3], dataPath, true, tw);
                }
            }
            return 0;
        }

        static void WriteProgress(object sender, ProgressEventArgs e)
        {
            Console.WriteLine(e.Percentage + "% " + e.Status);
        }
    }
}
