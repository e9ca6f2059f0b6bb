/*
 * Exercises DirectoryCopy on a small tree made by Tree: two files at the top and one in a
 * subfolder. The facts cover a full copy with its progress, a copy that must keep a file already
 * at the destination and skip the subfolder, and a source that does not exist.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace mentesdotnet
{
    public class DirectoryCopyTests
    {
        static string Tree()
        {
            string source = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(source, "sub"));
            File.WriteAllText(Path.Combine(source, "a.txt"), "a");
            File.WriteAllText(Path.Combine(source, "b.txt"), "b");
            File.WriteAllText(Path.Combine(source, "sub", "c.txt"), "c");
            return source;
        }

        [Fact]
        public void CopiesTheTreeAndReportsEachFile()
        {
            string source = Tree(), dest = source + "-copy";
            var percentages = new List<int>();
            DirectoryCopy copy = new DirectoryCopy();
            copy.OnUpdateStatus += (sender, e) => percentages.Add(e.Percentage);

            copy.directoryCopy(source, dest, true, false, new StringWriter());

            Assert.Equal("a", File.ReadAllText(Path.Combine(dest, "a.txt")));
            Assert.Equal("b", File.ReadAllText(Path.Combine(dest, "b.txt")));
            Assert.Equal("c", File.ReadAllText(Path.Combine(dest, "sub", "c.txt")));
            // The percentage is counted per folder. The top folder's two files give 50 and 100,
            // and the subfolder's single file gives 100 again.
            Assert.Equal(new[] { 50, 100, 100 }, percentages);
        }

        [Fact]
        public void KeepsAnExistingFileAndLeavesSubfoldersOutWhenAsked()
        {
            string source = Tree(), dest = source + "-copy";
            Directory.CreateDirectory(dest);
            File.WriteAllText(Path.Combine(dest, "a.txt"), "here before");
            StringWriter log = new StringWriter();

            // With false as the third argument the subfolder is left out, and the file already in
            // place is kept and only logged as a warning.
            new DirectoryCopy().directoryCopy(source, dest, false, false, log);

            Assert.Equal("here before", File.ReadAllText(Path.Combine(dest, "a.txt")));
            Assert.Contains("Figyelmeztetés: A(z) a.txt nevű állomány létezik", log.ToString());
            Assert.True(File.Exists(Path.Combine(dest, "b.txt")));
            Assert.False(Directory.Exists(Path.Combine(dest, "sub")));
        }

        [Fact]
        public void AMissingSourceThrows()
        {
            // The destination is the temp folder itself, so the exception can only come from the
            // missing source.
            Assert.Throws<DirectoryNotFoundException>(() =>
                new DirectoryCopy().directoryCopy(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), Path.GetTempPath(), true, false, new StringWriter()));
        }
    }
}
