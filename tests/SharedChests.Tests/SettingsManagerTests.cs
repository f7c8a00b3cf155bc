/*
 * Tests how settings are loaded, saved and verified, and how language names map to cultures, using
 * settings.txt beside the test host. The constructor and Dispose both delete that file, so each
 * test starts with no settings. Dispose removes the temporary root only if a test created it. This
 * class writes the same path as the chest service tests, so it relies on the assembly-wide setting
 * that turns off parallel runs.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SharedChests.Tests
{
    public class SettingsManagerTests : IDisposable
    {
        private static readonly string SettingsPath = Path.Combine(Application.StartupPath, "settings.txt");
        private readonly string _root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("n"));

        public SettingsManagerTests()
        {
            File.Delete(SettingsPath);
        }

        public void Dispose()
        {
            File.Delete(SettingsPath);
            if (Directory.Exists(_root))
                Directory.Delete(_root, true);
        }

        [Fact]
        public void FirstLoadWritesTheDefaultsWithComments()
        {
            var settings = SettingsManager.Load();

            var lines = File.ReadAllLines(SettingsPath);
            // Loading with no file writes the defaults, and exactly three of the written lines are
            // comments starting with ';'.
            Assert.Equal(3, lines.Count(l => l.StartsWith(";")));
            Assert.Contains("game-chest-file=" + settings.GameChestFilePath, lines);
            Assert.Contains("work-folder=" + settings.WorkFolderPath, lines);
            // The language line is written with an empty value, and Language loads as null.
            Assert.Contains("language=", lines);
            Assert.EndsWith("sharedstash_v2.bin", settings.GameChestFilePath);
            Assert.EndsWith(Properties.Resources.WorkFolderName, settings.WorkFolderPath);
            Assert.Null(settings.Language);
        }

        [Fact]
        public void NamedLinesOverrideAndEmptyValuesKeepTheDefault()
        {
            var defaults = SettingsManager.Load();
            // The ';' line is a comment, and "Work-Folder" matches its key ignoring case, giving
            // "/w". The empty game-chest-file keeps the default. Neither "=x", which has no key,
            // nor "language", which has no '=', sets anything.
            File.WriteAllLines(SettingsPath, new[] { ";work-folder=ignored", "Work-Folder=/w", "game-chest-file=", "=x", "language" });

            var settings = SettingsManager.Load();

            Assert.Equal("/w", settings.WorkFolderPath);
            Assert.Equal(defaults.GameChestFilePath, settings.GameChestFilePath);
            Assert.Null(settings.Language);
        }

        [Fact]
        public void ChosenLanguageIsSavedAndGivesChineseText()
        {
            var settings = SettingsManager.Load();
            settings.Language = "简体中文";
            SettingsManager.Save(settings);

            var culture = Languages.GetDesiredCulture(SettingsManager.Load().Language);

            // The saved name "简体中文" maps to the zh-CHS culture, whose error title is localized.
            // WorkFolderName comes back the same as in the default resources.
            Assert.Equal("zh-CHS", culture.Name);
            Assert.Equal("错误", Properties.Resources.ResourceManager.GetString("ErrorPromptTitle", culture));
            Assert.Equal(Properties.Resources.WorkFolderName, Properties.Resources.ResourceManager.GetString("WorkFolderName", culture));
        }

        [Fact]
        public void VerifyCreatesTheWorkFolderAndNeedsTheGameFile()
        {
            var settings = new Settings { WorkFolderPath = Path.Combine(_root, "work"), GameChestFilePath = Path.Combine(_root, "game.bin") };

            // Verify returns false while the game file is missing, yet it still creates the work
            // folder.
            Assert.False(SettingsManager.Verify(settings));
            Assert.True(Directory.Exists(settings.WorkFolderPath));

            File.WriteAllText(settings.GameChestFilePath, "");
            Assert.True(SettingsManager.Verify(settings));

            // A work folder path made only of whitespace fails verification, even though the game
            // file exists.
            settings.WorkFolderPath = " ";
            Assert.False(SettingsManager.Verify(settings));
        }

        [Fact]
        public void LanguageNamesMatchIgnoringCase()
        {
            // The first entry, "Language", gives no culture, and it is also what null normalizes
            // to. Other names match ignoring case and come back in their listed spelling.
            Assert.Equal("Language", Languages.GetAllLanguages().First());
            Assert.Equal("en", Languages.GetDesiredCulture("english").Name);
            Assert.Null(Languages.GetDesiredCulture("Language"));
            Assert.Equal("简体中文", Languages.NormalizeLanguage("简体中文"));
            Assert.Equal("English", Languages.NormalizeLanguage("ENGLISH"));
            Assert.Equal("Language", Languages.NormalizeLanguage(null));
        }
    }
}
