/*
 * Persists Settings as UTF-8 "settings.txt" beside the executable, using "key=value" lines and
 * ";"-prefixed comment lines. Load starts from defaults under the user's Documents save folder. If
 * the file is missing, Load writes those defaults out. Otherwise it overrides defaults with each
 * recognised non-empty value, so the last occurrence of a key wins. Save rewrites the whole file,
 * and Verify checks the paths and may create the work folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SharedChests
{
    static class SettingsManager
    {
        private static readonly string FilePath = Path.Combine(Application.StartupPath, "settings.txt");
        private static readonly Encoding FileEncoding = Encoding.UTF8;

        public static Settings Load()
        {
            var settings = GetDefault();

            if (!File.Exists(FilePath))
            {
                Save(settings);
                return settings;
            }

            var lines = File.ReadAllLines(FilePath, FileEncoding);
            foreach(var line in lines)
            {
                var i = line.IndexOf('=');
                // A value of 0 or less skips lines with no "=" or a leading "=". Comment lines
                // yield keys like ";text" that match nothing.
                if (i > 0)
                {
                    var name = line.Substring(0, i).Trim().ToLower();
                    // Only the key is trimmed: " Language = en" gives name "language" and value "
                    // en".
                    var value = line.Substring(i+1);
                    // An empty value keeps the default, e.g. "language=" leaves Language null.
                    if (value.Length > 0)
                    {
                        if ("work-folder".Equals(name, StringComparison.OrdinalIgnoreCase))
                            settings.WorkFolderPath = value;
                        else if ("game-chest-file".Equals(name, StringComparison.OrdinalIgnoreCase))
                            settings.GameChestFilePath = value;
                        else if ("language".Equals(name, StringComparison.OrdinalIgnoreCase))
                            settings.Language = value;
                        
                    }
                }
            }
            return settings;
        }

        private static Settings GetDefault()
        {
            var userDocumentsFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var torchlight2SaveFolderPath = Path.Combine(userDocumentsFolderPath, @"My Games\Runic Games\Torchlight 2\save");
            var workFolderPath = Path.Combine(torchlight2SaveFolderPath, Properties.Resources.WorkFolderName);
            var gameChestFilePath = Path.Combine(torchlight2SaveFolderPath, "sharedstash_v2.bin");

            return new Settings
            {
                WorkFolderPath = workFolderPath,
                GameChestFilePath = gameChestFilePath,
            };
        }

        public static void Save(Settings settings)
        {
            if (settings == null)
                return;

            // Null properties concatenate as empty text, so an unset language is written as
            // "language=" and reloads as the default.
            var lines = new List<string>
            {
                ";" + Properties.Resources.SettingsGamingChestFileComment,
                "game-chest-file=" + settings.GameChestFilePath,

                ";" + Properties.Resources.SettingsWorkFolderComment,
                "work-folder=" + settings.WorkFolderPath,

                ";" + Properties.Resources.SettingsLanguageComment,
                "language=" + settings.Language,
            };

            File.WriteAllLines(FilePath, lines, FileEncoding);
        }

        public static bool Verify(Settings settings)
        {
            if (settings == null)
                return false;

            // Whitespace-only paths fail here, before any file system call.
            if (string.IsNullOrWhiteSpace(settings.WorkFolderPath) || string.IsNullOrWhiteSpace(settings.GameChestFilePath))
                return false;

            try
            {
                // Verify creates the work folder as a side effect, and any file system exception
                // turns into false.
                if (!Directory.Exists(settings.WorkFolderPath))
                    Directory.CreateDirectory(settings.WorkFolderPath);

                // The game chest file must already exist.
                if (!File.Exists(settings.GameChestFilePath))
                    return false;
            }
            catch
            {
                return false;
            }

            return true;
        }
    }
}
