/*
 * Shows FilePathSettingsForm without a message loop and presses its buttons through PerformClick.
 * It then checks file_paths, the AppliedPaths of OnApplyHandler, Properties.Settings.Default, the
 * files and the log. A backup enables all five boxes and stores what is typed, a restore copies
 * each program's list from mentesdotnet\cegek into its folder and logs each outcome, and cancel
 * stores nothing. Parallel runs are turned off for the whole assembly because these facts and
 * ProgramTests share the settings and the process's open forms.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace mentesdotnet
{
    // The real dialog, shown under the virtual display and driven by clicking its buttons.
    public class FilePathSettingsFormTests
    {
        static readonly string[] boxes = { "textBoxKontir", "textBoxHP", "textBoxBer", "textBoxKalmar", "textBoxNaplo" };

        static string Temp()
        {
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        }

        static FilePathSettingsForm Show(string mode, string path, string[] paths, TextWriter log)
        {
            FilePathSettingsForm form = new FilePathSettingsForm(mode, path, paths, log);
            form.Show();
            return form;
        }

        static void Click(Form form, string button)
        {
            ((Button)form.Controls[button]).PerformClick();
        }

        static string[] StoredPaths()
        {
            Properties.Settings s = Properties.Settings.Default;
            return new[] { s.kontirPath, s.hpPath, s.berPath, s.kalmarPath, s.naploPath };
        }

        [Fact]
        public void BackupStoresTheFivePaths()
        {
            string[] paths = new string[5];
            FilePathSettingsForm form = Show("backup", Temp(), new[] { "", "", "", "", "" }, new StringWriter());
            string[] applied = null;
            form.OnApplyHandler += (sender, e) => applied = e.AppliedPaths;
            for (int i = 0; i < 5; i++)
            {
                Assert.True(form.Controls[boxes[i]].Enabled);
                form.Controls[boxes[i]].Text = paths[i] = Temp() + "\\";
            }

            Click(form, "buttonFilePathSetApply");

            Assert.Equal(paths, form.file_paths);
            Assert.Equal(paths, applied);
            // The settings already hold the typed paths even though Save is never called here, so
            // the form sets them itself.
            Assert.Equal(paths, StoredPaths());
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void RestorePutsEachBackedUpListInPlace()
        {
            // The backup lies on another drive (tmpfs) than the install folders.
            string root = Path.Combine("/dev/shm", Path.GetRandomFileName()), cegek = Path.Combine(root, "mentesdotnet", "cegek");
            Directory.CreateDirectory(cegek);
            foreach (string program in new[] { "kontir", "hp", "ber" })
            {
                File.WriteAllText(Path.Combine(cegek, program + "dotnetcegek.xml"), "new " + program);
            }
            // Three cases: kontir's folder does not exist yet, hp's folder holds an older list,
            // and ber's path is a plain file, so only ber's copy should fail.
            string kontir = Temp(), hp = Temp(), ber = Temp();
            Directory.CreateDirectory(hp);
            File.WriteAllText(Path.Combine(hp, "hpdotnetcegek.xml"), "old hp");
            File.WriteAllText(ber, "a file where the folder should be");
            StringWriter log = new StringWriter();
            FilePathSettingsForm form = Show("restore", root, new[] { kontir + "\\", hp + "\\", ber + "\\", "", "" }, log);

            Assert.Equal(new[] { true, true, true, false, false }, boxes.Select(b => form.Controls[b].Enabled));
            Click(form, "buttonFilePathSetApply");

            Assert.Equal("new kontir", File.ReadAllText(Path.Combine(kontir, "kontirdotnetcegek.xml")));
            Assert.Equal("new hp", File.ReadAllText(Path.Combine(hp, "hpdotnetcegek.xml")));
            // The older list is kept beside the new one, with .old added to its name.
            Assert.Equal("old hp", File.ReadAllText(Path.Combine(hp, "hpdotnetcegek.xml.old")));
            // Two information lines, one each for kontir and hp. The ber failure appears as an
            // error line instead.
            Assert.Equal(2, log.ToString().Split('\n').Count(l => l.Contains("Információ")));
            Assert.Contains("Hiba: Az pribelio Bér.NET", log.ToString());
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void CancelClosesWithoutStoring()
        {
            string[] paths = { "", "", "", "", "" };
            FilePathSettingsForm form = Show("backup", Temp(), paths, new StringWriter());
            bool applied = false;
            form.OnApplyHandler += (sender, e) => applied = true;
            string changed = form.Controls["textBoxKontir"].Text = Temp() + "\\";

            Click(form, "buttonFilePathSetCancel");

            Assert.False(applied);
            // The array given to the form is left as it was, so cancel writes nothing back into
            // it.
            Assert.Equal("", paths[0]);
            Assert.DoesNotContain(changed, StoredPaths());
            Assert.True(form.IsDisposed);
        }
    }
}
