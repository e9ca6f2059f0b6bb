using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace mentesdotnet
{
    // Runs against the SQL Server stand-in that test.sh starts; it names it in the environment.
    public class DatabaseAttachTests
    {
        static readonly string instance = Environment.GetEnvironmentVariable("SQL_INSTANCE");
        static readonly string user = Environment.GetEnvironmentVariable("SQL_USER");
        static readonly string password = Environment.GetEnvironmentVariable("SQL_PASSWORD");

        // A backup folder and a data folder that both hold two new .mdf files; returns the names.
        static string[] Backup(out string backupPath, out string dataPath)
        {
            backupPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            dataPath = backupPath + "-data";
            Directory.CreateDirectory(Path.Combine(backupPath, "mentesdotnet", "data"));
            Directory.CreateDirectory(dataPath);
            // A GUID in "N" form has no hyphens or spaces, so each name survives the split on
            // spaces in the progress checks.
            string[] names = { "a" + Guid.NewGuid().ToString("N"), "b" + Guid.NewGuid().ToString("N") };
            foreach (string name in names)
            {
                File.WriteAllText(Path.Combine(backupPath, "mentesdotnet", "data", name + ".mdf"), name);
                File.WriteAllText(Path.Combine(dataPath, name + ".mdf"), name);
            }
            return names;
        }

        static string[] Attach(string backupPath, string dataPath, string pass, List<string> progress)
        {
            StringWriter log = new StringWriter();
            DatabaseAttach attach = new DatabaseAttach();
            attach.OnUpdateStatus += (sender, e) => progress.Add(e.Percentage + " " + e.Status);
            attach.databaseAttach(true, user, pass, backupPath, instance, dataPath, false, log);
            // Splits the captured log into lines, dropping blank ones, so the facts can count
            // lines by their marker text.
            return log.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void AttachesEveryBackedUpDatabase()
        {
            string backupPath, dataPath;
            string[] names = Backup(out backupPath, out dataPath);
            var progress = new List<string>();

            string[] log = Attach(backupPath, dataPath, password, progress);

            Assert.Equal(2, log.Count(l => l.Contains("Információ: A(z) ")));
            Assert.All(names, n => Assert.True(File.Exists(Path.Combine(dataPath, n + "_log.ldf"))));
            // Two databases give 50 and then 100: each database adds one half.
            Assert.Equal(new[] { 50, 100 }, progress.Select(p => int.Parse(p.Split(' ')[0])));
            // Both sides are sorted because only each name being reported once is checked, not the
            // order of the reports.
            Assert.Equal(names.OrderBy(n => n), progress.Select(p => p.Split(' ')[1]).OrderBy(n => n));
        }

        [Fact]
        public void LogsTheServersReasonWhenAnAttachFails()
        {
            string backupPath, dataPath;
            Backup(out backupPath, out dataPath);
            Attach(backupPath, dataPath, password, new List<string>());

            // The first Attach already attached both names, so this run meets error 1801 and the
            // next run meets a login failure. Each is expected in the log once per database.
            string[] again = Attach(backupPath, dataPath, password, new List<string>());
            string[] refused = Attach(backupPath, dataPath, password + "x", new List<string>());

            Assert.Equal(2, again.Count(l => l.Contains("Hiba: A(z) ") && l.Contains("already exists")));
            Assert.Equal(2, refused.Count(l => l.Contains("Hiba: A(z) ") && l.Contains("Login failed")));
        }
    }
}
