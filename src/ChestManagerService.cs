/*
 * Keeps named chest files as ".bin" files in a work folder, next to one live game chest file at a
 * fixed path. The constructor creates the work folder if it is missing, so later listing and file
 * operations can rely on it. GetChestList reports the game chest name first, then each saved
 * chest's file name without its extension. Apply copies a saved chest over the game file and keeps
 * the old game file as a ".restore" backup. Update does the reverse, copying the game file over a
 * saved chest.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace SharedChests
{
    class ChestManagerService : IChestManagerService
    {
        private const string ChestFileExtension = ".bin";
        private const string RestoreFileExtension = ".restore";

        private readonly string _gameChestFilePath;
        private readonly string _workFolderPath;
        private readonly string _gameChestName = Properties.Resources.GameChestName;

        public ChestManagerService(string workFolderPath, string gameChestFilePath)
        {
            _workFolderPath = workFolderPath;
            _gameChestFilePath = gameChestFilePath;

            Initialize();
        }

        private void Initialize()
        {
            if (!Directory.Exists(_workFolderPath))
            {
                Directory.CreateDirectory(_workFolderPath);
            }
        }

        public IEnumerable<string> GetChestList()
        {
            // The game chest name comes out before the folder is read; iteration is lazy, so
            // directory errors appear only while enumerating.
            yield return _gameChestName;

            foreach(var file in Directory.EnumerateFiles(_workFolderPath, "*" + ChestFileExtension, SearchOption.TopDirectoryOnly))
            {
                yield return Path.GetFileNameWithoutExtension(file);
            }
        }

        public bool IsGameChest(string name)
        {
            return _gameChestName.Equals(name, StringComparison.OrdinalIgnoreCase);
        }

        public void Copy(string oldName, string newName)
        {
            // Only Copy maps the game chest name to the live file; Rename and Delete treat every
            // name as a work-folder file.
            var oldFilePath = IsGameChest(oldName) ? _gameChestFilePath : GetChestFilePath(oldName);
            var newFilePath = GetChestFilePath(newName);

            // Without the overwrite flag this throws if a chest named newName already exists.
            File.Copy(oldFilePath, newFilePath);
        }

        public void Rename(string oldName, string newName)
        {
            var oldFilePath = GetChestFilePath(oldName);
            var newFilePath = GetChestFilePath(newName);

            File.Move(oldFilePath, newFilePath);
        }

        public void Delete(string name)
        {
            File.Delete(GetChestFilePath(name));
        }

        public void Apply(string name)
        {
            var sourcePath = GetChestFilePath(name);
            var destPath = _gameChestFilePath;
            var backupPath = Path.ChangeExtension(destPath, RestoreFileExtension);

            // The stale backup is removed first because File.Move throws when its target exists.
            // If the game file is missing, Move throws before anything is copied.
            File.Delete(backupPath);
            File.Move(destPath, backupPath);
            File.Copy(sourcePath, destPath, true);
        }

        public void Update(string name)
        {
            var sourcePath = _gameChestFilePath;
            var destPath = GetChestFilePath(name);

            File.Copy(sourcePath, destPath, true);
        }

        private string GetChestFilePath(string name)
        {
            return Path.Combine(_workFolderPath, name + ChestFileExtension);
        }
    }
}
