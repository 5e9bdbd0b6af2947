namespace WcfServiceLibrary
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Items and folder listings shared by all sessions.
    /// A listing is opened by a miss in Enum and filled by the Adds of its children that follow,
    /// so a lone Get, Copy or Move of a child never makes Enum answer with a partial listing.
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
        /// The folder's children in Index order, or null when the listing is not known.
        /// </summary>
        public Item[] Enum(string[] path)
        {
            lock (items)
            {
                var key = Key(path);
                if (listings.TryGetValue(key, out var listing) && listing.Count > 0)
                    return listing.Select(a => items[a]).OrderBy(a => a.Index).ToArray();
                listings[key] = new HashSet<string>();
                return null;
            }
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
