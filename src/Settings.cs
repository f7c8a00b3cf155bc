/*
 * Holds the three values SettingsManager reads and writes as key=value lines.
 */
namespace SharedChests
{
    class Settings
    {
        public string GameChestFilePath { get; set; }
        public string WorkFolderPath { get; set; }
        public string Language { get; set; }
    }
}
