/*
 * Declares the operations on named chests: listing them, telling the game chest apart, and
 * copying, renaming, deleting, applying or updating one by name.
 */
using System.Collections.Generic;

namespace SharedChests
{
    internal interface IChestManagerService
    {
        IEnumerable<string> GetChestList();
        bool IsGameChest(string name);
        void Copy(string oldName, string newName);
        void Rename(string oldName, string newName);
        void Delete(string name);
        void Apply(string name);
        void Update(string name);
    }
}
