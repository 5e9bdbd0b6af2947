namespace WcfServiceLibrary
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Items and folder listings shared by all sessions.
    /// A listing is stored only whole, by Add(path, items) after a full Enum,
    /// so the items of a Get, Copy, Move, Find or a filtered Enum never make Enum answer with a partial listing.
    /// </summary>
    public class Cache
    {
        readonly Dictionary<string, Item> items = new Dictionary<string, Item>();
        readonly Dictionary<string, HashSet<string>> listings = new Dictionary<string, HashSet<string>>();

        static string Key(IEnumerable<string> path)
        {
            return string.Join("/", path);
        }

        public Item Get(string[] path)
        {
            lock (items)
                return items.TryGetValue(Key(path), out var item) ? item : null;
        }

        public void Add(string[] path, Item item)
        {
            lock (items)
            {
                var key = Key(path);
                items[key] = item;
                if (listings.TryGetValue(Key(path.Take(path.Length - 1)), out var listing))
                    listing.Add(key);
            }
        }

        /// <summary>
        /// Stores the folder's full listing; each child is stored by Add(path, item) before.
        /// </summary>
        public void Add(string[] path, Item[] children)
        {
            lock (items)
                listings[Key(path)] = new HashSet<string>(children.Select(a => Key(Helper.PathAdd(path, a.Id))));
        }

        /// <summary>
        /// The folder's children in Index order, or null when no full listing is stored.
        /// </summary>
        public Item[] Enum(string[] path)
        {
            lock (items)
                return listings.TryGetValue(Key(path), out var listing) ? listing.Select(a => items[a]).OrderBy(a => a.Index).ToArray() : null;
        }

        /// <summary>
        /// Drops the path, all below it and its parent's listing; a null or empty path drops everything.
        /// </summary>
        public void Remove(string[] path)
        {
            lock (items)
            {
                if (path == null || path.Length == 0)
                {
                    items.Clear();
                    listings.Clear();
                    return;
                }
                var key = Key(path);
                foreach (var k in items.Keys.Where(a => a == key || a.StartsWith(key + "/")).ToList())
                    items.Remove(k);
                foreach (var k in listings.Keys.Where(a => a == key || a.StartsWith(key + "/")).ToList())
                    listings.Remove(k);
                listings.Remove(Key(path.Take(path.Length - 1)));
            }
        }
    }
}
