using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

// Window code under Mono is single-threaded.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DocDefragmenter.Tests
{
    public class MainFormTests : IDisposable
    {
        private readonly string _Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public MainFormTests()
        {
            Directory.CreateDirectory(_Folder);
        }

        public void Dispose()
        {
            Directory.Delete(_Folder, true);
        }

        private string Document(string name, string content = "map")
        {
            string path = Path.Combine(_Folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
            return path;
        }

        private string Read(string name)
        {
            return File.ReadAllText(Path.Combine(_Folder, name));
        }

        private bool Exists(string name)
        {
            return File.Exists(Path.Combine(_Folder, name));
        }

        // Chooses the options and the path as a user does, then presses OK.
        private static void Defragment(string path, Func<MainForm, RadioButton> fileType, Func<MainForm, RadioButton> behaviour)
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                fileType(form).Checked = true;
                behaviour(form).Checked = true;
                form.txtFileOrFolderPath.Text = path;
                form.btnOK.Enabled = true;
                form.btnOK.PerformClick();
            }
        }

        [Fact]
        public void SingleDocumentCreateNewKeepsTheOriginal()
        {
            Defragment(Document("city.mxd"), f => f.fileTypeOptionSingleFile, f => f.behaviorOptionCreateNew);

            Assert.Equal("map", Read("city.mxd"));
            Assert.Equal("map", Read("city_Defrag.mxd"));
        }

        [Fact]
        public void SingleDocumentRenameReplacesAnOlderBackup()
        {
            Document("city.mxd.old", "older");

            Defragment(Document("city.mxd"), f => f.fileTypeOptionSingleFile, f => f.behaviorOptionRename);

            Assert.Equal("map", Read("city.mxd.old"));
            Assert.Equal("map", Read("city.mxd"));
            Assert.False(Exists("city_Defrag.mxd"));

            // A document that an earlier run created keeps its own name.
            Defragment(Document("town_Defrag.mxd"), f => f.fileTypeOptionSingleFile, f => f.behaviorOptionRename);
            Assert.True(Exists("town_Defrag.mxd"));
            Assert.False(Exists("town.mxd"));
        }

        [Fact]
        public void SingleDocumentOverwriteLeavesOnlyTheCompactedDocument()
        {
            Defragment(Document("city.mxd"), f => f.fileTypeOptionSingleFile, f => f.behaviorOptionOverwrite);

            Assert.Equal("map", Read("city.mxd"));
            Assert.False(Exists("city_Defrag.mxd"));
            Assert.False(Exists("city.mxd.old"));

            Defragment(Document("town_Defrag.mxd"), f => f.fileTypeOptionSingleFile, f => f.behaviorOptionOverwrite);
            Assert.True(Exists("town_Defrag.mxd"));
            Assert.False(Exists("town.mxd"));
        }

        [Fact]
        public void FolderCompactsEachDocumentTypeOnItsTopLevel()
        {
            foreach (string name in new[] { "a.mxd", "b.mxt", "c.sxd", "d.3dd", "notes.txt", "sub/e.mxd" })
                Document(name);

            Defragment(_Folder, f => f.fileTypeOptionFolder, f => f.behaviorOptionCreateNew);

            foreach (string name in new[] { "a_Defrag.mxd", "b_Defrag.mxt", "c_Defrag.sxd", "d_Defrag.3dd" })
                Assert.True(Exists(name), name);
            Assert.False(Exists("notes_Defrag.txt"));
            Assert.False(Exists("sub/e_Defrag.mxd"));
        }

        [Fact]
        public void FolderAndSubfoldersCompactsTheSubfolderToo()
        {
            Document("a.mxd");
            Document("sub/e.mxd");

            Defragment(_Folder, f => f.fileTypeOptionFolderandSubFolders, f => f.behaviorOptionCreateNew);

            Assert.True(Exists("a_Defrag.mxd"));
            Assert.True(Exists("sub/e_Defrag.mxd"));
        }

        [Fact]
        public void SwitchingTheFileOptionClearsAPathOfTheWrongKind()
        {
            string document = Document("city.mxd");
            using (MainForm form = new MainForm())
            {
                form.Show();
                form.fileTypeOptionFolder.Checked = true;
                form.txtFileOrFolderPath.Text = _Folder;
                form.fileTypeOptionFolderandSubFolders.Checked = true;
                Assert.Equal(_Folder, form.txtFileOrFolderPath.Text);

                form.fileTypeOptionSingleFile.Checked = true;
                Assert.Equal("", form.txtFileOrFolderPath.Text);

                form.txtFileOrFolderPath.Text = document;
                form.fileTypeOptionFolder.Checked = true;
                Assert.Equal("", form.txtFileOrFolderPath.Text);
            }
        }

        [Fact]
        public void NothingToDefragmentWritesNothing()
        {
            Document("notes.txt");
            Defragment(_Folder, f => f.fileTypeOptionFolder, f => f.behaviorOptionCreateNew);

            string gone = Document("gone.mxd");
            File.Delete(gone);
            Defragment(gone, f => f.fileTypeOptionSingleFile, f => f.behaviorOptionCreateNew);

            Assert.Equal(new[] { Path.Combine(_Folder, "notes.txt") }, Directory.GetFiles(_Folder, "*", SearchOption.AllDirectories));
        }
    }
}
