using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace mentesdotnet
{
    // Starts the program as its command line does and answers its dialog.
    public class ProgramTests
    {
        static int Run(string kontirPath, params string[] args)
        {
            // A Windows Forms timer ticks on the message-loop thread, so the tick runs only once
            // Main has called Application.Run and the dialog is up. It stops itself at once so
            // that Apply is pressed only one time.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                timer.Stop();
                Form form = Application.OpenForms[0];
                form.Controls["textBoxKontir"].Text = kontirPath;
                ((Button)form.Controls["buttonFilePathSetApply"]).PerformClick();
            };
            timer.Start();
            return Program.Main(args);
        }

        static string Temp()
        {
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        }

        [Fact]
        public void BackupStoresThePathsAndCopiesTheDataFolder()
        {
            string backup = Temp(), data = Temp(), kontir = Temp() + "\\";
            Directory.CreateDirectory(Path.Combine(data, "sub"));
            File.WriteAllText(Path.Combine(data, "sub", "x.mdf"), "x");

            Assert.Equal(0, Run(kontir, "backup", backup, data));

            Assert.Equal("x", File.ReadAllText(Path.Combine(backup, "mentesdotnet", "data", "sub", "x.mdf")));
            Assert.True(File.Exists(Path.Combine(backup, "log.txt")));
            // Reload rereads the stored settings, so the kontir path found afterwards was saved by
            // the OnApplyHandler that Main adds, not just held in memory.
            Properties.Settings.Default.Reload();
            Assert.Equal(kontir, Properties.Settings.Default.kontirPath);
        }

        [Fact]
        public void RestorePutsListsAndDataBackAndAttachesTheDatabases()
        {
            string backup = Temp(), data = Temp(), kontir = Temp(), name = "r" + Guid.NewGuid().ToString("N");
            Directory.CreateDirectory(Path.Combine(backup, "mentesdotnet", "cegek"));
            Directory.CreateDirectory(Path.Combine(backup, "mentesdotnet", "data"));
            File.WriteAllText(Path.Combine(backup, "mentesdotnet", "cegek", "kontirdotnetcegek.xml"), "list");
            File.WriteAllText(Path.Combine(backup, "mentesdotnet", "data", name + ".mdf"), "db");

            Assert.Equal(0, Run(kontir + "\\", "restore", backup, data, Environment.GetEnvironmentVariable("SQL_INSTANCE"),
                Environment.GetEnvironmentVariable("SQL_USER"), Environment.GetEnvironmentVariable("SQL_PASSWORD")));

            Assert.Equal("list", File.ReadAllText(Path.Combine(kontir, "kontirdotnetcegek.xml")));
            Assert.Equal("db", File.ReadAllText(Path.Combine(data, name + ".mdf")));
            Assert.True(File.Exists(Path.Combine(data, name + "_log.ldf")));
            // Two information lines: one for the restored kontir list and one for the single
            // attached database.
            Assert.Equal(2, File.ReadAllLines(Path.Combine(backup, "log.txt")).Count(l => l.Contains("Információ")));
        }

        [Fact]
        public void RestoreStopsWhenTheUserAnswersNoToAnExistingFile()
        {
            string backup = Temp(), data = Temp();
            Directory.CreateDirectory(Path.Combine(backup, "mentesdotnet", "cegek"));
            Directory.CreateDirectory(Path.Combine(backup, "mentesdotnet", "data", "sub"));
            File.WriteAllText(Path.Combine(backup, "mentesdotnet", "data", "x.mdf"), "db");
            File.WriteAllText(Path.Combine(backup, "mentesdotnet", "data", "sub", "y.txt"), "y");
            Directory.CreateDirectory(data);
            File.WriteAllText(Path.Combine(data, "x.mdf"), "here before");
            // Every second, each open form other than the settings dialog is answered No. The form
            // expected is the copy's question about the existing x.mdf.
            Timer no = new Timer { Interval = 1000 };
            no.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is FilePathSettingsForm)).ToList())
                {
                    box.DialogResult = DialogResult.No;
                }
            };
            no.Start();

            Assert.Equal(0, Run("", "restore", backup, data, Environment.GetEnvironmentVariable("SQL_INSTANCE"),
                Environment.GetEnvironmentVariable("SQL_USER"), Environment.GetEnvironmentVariable("SQL_PASSWORD")));
            no.Stop();

            // After No, the copy stops before the subfolder and Main returns without attaching, so
            // no log file appears for x.
            Assert.False(Directory.Exists(Path.Combine(data, "sub")));
            Assert.False(File.Exists(Path.Combine(data, "x_log.ldf")));
        }

        [Fact]
        public void TooFewArgumentsGiveTheUsage()
        {
            // A restore needs a fourth argument, so three arguments give the usage text and 1
            // before any dialog opens.
            Assert.Equal(1, Program.Main(new[] { "restore", "a", "b" }));
        }
    }
}
