/*
 * Tests the chest service against real files in a temporary folder. Each test gets a fresh root
 * holding a game file whose text is "game", writes settings.txt beside the test host pointing at
 * it and at a work folder, then loads and verifies those settings and builds the service from
 * them. Tests place named .bin files in the work folder and then check the chest list, file
 * contents and the restore file. Dispose removes settings.txt and the whole root. Because every
 * test shares one settings path, parallel runs are turned off for the assembly.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

// Every test here shares settings.txt beside the test host.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SharedChests.Tests
{
    public class ChestManagerServiceTests : IDisposable
    {
        private static readonly string SettingsPath = Path.Combine(Application.StartupPath, "settings.txt");
        /// <summary>
        /// xUnit makes a new class instance for each test, so every test gets its own GUID-named
        /// root and cannot see another test's files.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("n"));
        private readonly string _gameFile;
        private readonly string _workFolder;
        private readonly IChestManagerService _service;

        public ChestManagerServiceTests()
        {
            Directory.CreateDirectory(_root);
            _gameFile = Path.Combine(_root, "sharedstash_v2.bin");
            _workFolder = Path.Combine(_root, "work");
            File.WriteAllText(_gameFile, "game");
            File.WriteAllLines(SettingsPath, new[] { "game-chest-file=" + _gameFile, "work-folder=" + _workFolder });

            // As MainForm.CreateService joins them.
            var settings = SettingsManager.Load();
            // Verify must pass before the service is built. It also creates the work folder, as
            // SettingsManagerTests shows, so the tests can write into the folder without creating
            // it.
            Assert.True(SettingsManager.Verify(settings));
            _service = new ChestManagerService(settings.WorkFolderPath, settings.GameChestFilePath);
        }

        public void Dispose()
        {
            File.Delete(SettingsPath);
            Directory.Delete(_root, true);
        }

        /// <summary>
        /// Maps a chest name to its file in the work folder, so "A" becomes work/A.bin.
        /// </summary>
        private string Copy(string name) => Path.Combine(_workFolder, name + ".bin");

        [Fact]
        public void CopyOfTheGameChestIsListedAfterIt()
        {
            _service.Copy(Properties.Resources.GameChestName, "A");

            // The game chest is listed first, ahead of the copies, and the copy holds the game
            // file's bytes.
            Assert.Equal(new[] { Properties.Resources.GameChestName, "A" }, _service.GetChestList());
            Assert.Equal("game", File.ReadAllText(Copy("A")));
            // An upper-cased name still counts as the game chest, so the match ignores case.
            Assert.True(_service.IsGameChest(Properties.Resources.GameChestName.ToUpper()));
            Assert.False(_service.IsGameChest("A"));
        }

        [Fact]
        public void ListHoldsOnlyTopLevelBinFiles()
        {
            // A .bin file in a subfolder and a top-level .txt file are both left out of the list,
            // so only B.bin shows up after the game chest.
            Directory.CreateDirectory(Path.Combine(_workFolder, "sub"));
            File.WriteAllText(Path.Combine(_workFolder, "sub", "deep.bin"), "");
            File.WriteAllText(Path.Combine(_workFolder, "note.txt"), "");
            File.WriteAllText(Copy("B"), "");

            Assert.Equal(new[] { Properties.Resources.GameChestName, "B" }, _service.GetChestList());
        }

        [Fact]
        public void CopyOntoAnExistingNameThrows()
        {
            File.WriteAllText(Copy("A"), "a");
            File.WriteAllText(Copy("B"), "b");

            // B already exists, so Copy throws and B keeps its text "b".
            Assert.Throws<IOException>(() => _service.Copy("A", "B"));
            Assert.Equal("b", File.ReadAllText(Copy("B")));
        }

        [Fact]
        public void RenameMovesTheCopy()
        {
            File.WriteAllText(Copy("A"), "a");

            _service.Rename("A", "B");

            Assert.False(File.Exists(Copy("A")));
            Assert.Equal("a", File.ReadAllText(Copy("B")));
        }

        [Fact]
        public void DeleteRemovesTheCopy()
        {
            File.WriteAllText(Copy("A"), "a");

            _service.Delete("A");

            Assert.Equal(new[] { Properties.Resources.GameChestName }, _service.GetChestList());
        }

        [Fact]
        public void ApplyKeepsOnlyThePreviousGameFileAsRestore()
        {
            // The restore file sits beside the game file, with the same name and the .restore
            // extension.
            var restore = Path.Combine(_root, "sharedstash_v2.restore");
            File.WriteAllText(Copy("A"), "a");
            File.WriteAllText(Copy("B"), "b");

            _service.Apply("A");
            Assert.Equal("a", File.ReadAllText(_gameFile));
            Assert.Equal("game", File.ReadAllText(restore));

            // The second Apply overwrites the restore file with "a", so only one earlier game file
            // is kept. The applied copy A is left unchanged.
            _service.Apply("B");
            Assert.Equal("b", File.ReadAllText(_gameFile));
            Assert.Equal("a", File.ReadAllText(restore));
            Assert.Equal("a", File.ReadAllText(Copy("A")));
        }

        [Fact]
        public void ApplyWithoutAGameFileThrowsAndCopiesNothing()
        {
            File.WriteAllText(Copy("A"), "a");
            File.Delete(_gameFile);

            // With no game file present, Apply throws, and the copy is not written to the missing
            // game path.
            Assert.Throws<FileNotFoundException>(() => _service.Apply("A"));
            Assert.False(File.Exists(_gameFile));
        }

        [Fact]
        public void UpdateOverwritesTheCopyWithTheGameFile()
        {
            File.WriteAllText(Copy("A"), "a");

            _service.Update("A");

            Assert.Equal("game", File.ReadAllText(Copy("A")));
        }
    }
}
