/*
 * Path and data helpers shared by the service. A path is a string array: its first element is a
 * service id from Services and the rest is the path inside that service. Root, null or an empty
 * array sits above the services. The class also wraps locking, copying streams to arrays, reading
 * embedded resources and plain downloads.
 */
namespace WcfServiceLibrary
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using WcfServiceLibrary.ContractTypes;

    public static class Helper
    {
        /// <summary>
        /// Its Id is the single element that IsRoot accepts as a root path.
        /// </summary>
        public static readonly Item Root = new Item { Id = "Root", DisplayName = "Root", Type = ItemType.Folder };

        /// <summary>
        /// Index sets the order of the services, because Cache.Enum sorts children by Index.
        /// </summary>
        public static readonly Item[] Services =
        {
            new Item { Id = "Zonerama", DisplayName = "Zonerama", Type = ItemType.Folder, Index = 0 },
            new Item { Id = "MobilePhotos", DisplayName = "Mobile Photos", Type = ItemType.Folder, Index = 1 },
            new Item { Id = "Facebook", DisplayName = "Facebook", Type = ItemType.Folder, Index = 2 },
            new Item { Id = "Cloud", DisplayName = "Cloud", Type = ItemType.Folder, Index = 3 },
        };

        public static string FormatPath(string[] path)
        {
            // A null path becomes the text "null" instead of making string.Join throw.
            return path == null ? "null" : string.Join("/", path);
        }

        public static bool IsRoot(string[] path)
        {
            // Null, an empty array and ["Root"] all count as root.
            return path == null || path.Length == 0 || (path.Length == 1 && path[0] == Root.Id);
        }

        /// <summary>
        /// These checks and IsSameService read path[0], so they need a non-null, non-empty path;
        /// test IsRoot first.
        /// </summary>
        public static bool IsZonerama(string[] path) => path[0] == "Zonerama";
        public static bool IsMobilePhotos(string[] path) => path[0] == "MobilePhotos";
        public static bool IsFacebook(string[] path) => path[0] == "Facebook";
        public static bool IsCloud(string[] path) => path[0] == "Cloud";

        public static bool IsSameService(string[] src, string[] dst)
        {
            return src[0] == dst[0];
        }

        /// <summary>
        /// The path without the service id.
        /// </summary>
        public static string[] PathForService(string[] path)
        {
            // For example, [Zonerama, A, B] becomes [A, B]; a one-element path gives an empty
            // array.
            return path.Skip(1).ToArray();
        }

        public static string[] PathAdd(string[] path, string id)
        {
            // Returns a new array and leaves the input unchanged, so callers can keep the parent
            // path.
            return path.Concat(new[] { id }).ToArray();
        }

        public static void Validate(Item item)
        {
            if (item == null || string.IsNullOrEmpty(item.Id))
                throw new Exception("The service answered an item without Id.");
        }

        public static void Lock(object obj, Action action)
        {
            lock (obj)
                action();
        }

        public static byte[] StreamToArray(Stream stream)
        {
            // The stream is disposed even when copying throws, so the caller hands over ownership.
            using (stream)
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }

        /// <summary>
        /// An embedded resource of this assembly: the service icons (Zonerama, MobilePhotos, Facebook, Cloud).
        /// </summary>
        public static byte[] ResxGetBytes(string name)
        {
            var stream = typeof(Helper).Assembly.GetManifestResourceStream(name);
            // A missing resource becomes a NotFound response carried by ResponseException.
            if (stream == null)
                throw new ResponseException(Response.NotFound);
            return StreamToArray(stream);
        }

        public static byte[] Download(string url)
        {
            // Blocks until the whole body is read; HTTP errors surface as WebException.
            using (var client = new WebClient())
                return client.DownloadData(url);
        }
    }
}
