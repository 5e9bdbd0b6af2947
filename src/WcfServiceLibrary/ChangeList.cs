/*
 * Keeps an in-memory log of changes numbered from 1 and returns those at or after a number, under
 * a path and matching a type filter. When a Cache is set, each added change invalidates that path
 * in the cache.
 */
namespace WcfServiceLibrary
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WcfServiceLibrary.ContractTypes;

    public class ChangeList
    {
        readonly List<Change> changes = new List<Change>();

        /// <summary>
        /// When set, each change drops its path from the cache.
        /// </summary>
        public Cache Cache { get; set; }

        /// <summary>
        /// The last number given.
        /// </summary>
        public long Number { get; private set; }

        public Change Add(string[] path, ItemType itemType, ChangeType changeType, DateTime? dateTime = null)
        {
            // Without a time, the change gets the local current time.
            return Add(new Change { Path = path, ItemType = itemType, ChangeType = changeType, DateTime = dateTime ?? DateTime.Now });
        }

        public Change Add(Change change)
        {
            lock (changes)
            {
                // Numbering and appending happen under one lock, so the list stays in Number order
                // and no two changes share a number.
                change.Number = ++Number;
                changes.Add(change);
            }
            // This runs outside the lock; a null Path clears the whole cache.
            Cache?.Remove(change.Path);
            return change;
        }

        public Change[] GetChanges(string[] path, long firstNumber, ItemType filter)
        {
            // For example, with changes 1 to 5 and firstNumber 3, only 3, 4 and 5 can match. A
            // change with a null Path matches every path.
            lock (changes)
                return changes.Where(c => c.Number >= firstNumber && (c.ItemType & filter) > 0 && (c.Path == null || IsAtOrUnder(c.Path, path))).ToArray();
        }

        public void Remove(string[] path)
        {
            // Removes matching changes whatever their number; a root path clears the whole log.
            lock (changes)
                changes.RemoveAll(c => c.Path == null || IsAtOrUnder(c.Path, path));
        }

        static bool IsAtOrUnder(string[] changePath, string[] path)
        {
            // Root matches everything. Otherwise path must be an element-wise prefix: [Zonerama,
            // A] matches [Zonerama, A, B] but not [Zonerama, AB].
            return Helper.IsRoot(path) || (changePath.Length >= path.Length && path.SequenceEqual(changePath.Take(path.Length)));
        }
    }
}
