// Stand-in for the storage of one remote service (Zonerama, Mobile Photos, Facebook or Cloud) for one account:
// a tree of folders and files kept in memory. Each public method is an operation the back end's client sends.
namespace RemoteStub
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using WcfServiceLibrary;
    using WcfServiceLibrary.ContractTypes;

    public class Node
    {
        public Item Item;
        public Node Parent;
        public List<Node> Children = new List<Node>();
        /// <summary>
        /// A file's content or a folder's cover image.
        /// </summary>
        public byte[] Data;
        public Dictionary<string, byte[]> Streams = new Dictionary<string, byte[]>();
        public Dictionary<string, string> Metadata = new Dictionary<string, string>();

        public bool IsFolder => Item.Type == ItemType.Folder;

        public Node Clone(Node parent, bool newIds)
        {
            var clone = new Node
            {
                Item = new Item { Id = newIds ? RemoteTree.NewId() : Item.Id, DisplayName = Item.DisplayName, Type = Item.Type, Version = Item.Version },
                Parent = parent,
                Data = Data,
                Streams = new Dictionary<string, byte[]>(Streams),
                Metadata = new Dictionary<string, string>(Metadata),
            };
            clone.Children = Children.Select(a => a.Clone(clone, newIds)).ToList();
            return clone;
        }
    }

    public class RemoteTree
    {
        static long lastId = 0;
        static readonly string[] videoExtensions = { ".mp4", ".mov", ".avi", ".mkv", ".m4v", ".wmv", ".3gp" };
        Node root = new Node { Item = new Item { Id = "", DisplayName = "", Type = ItemType.Folder } };
        Node saved = null;

        public static string NewId() => "n" + Interlocked.Increment(ref lastId);

        /// <summary>
        /// Runs the public method named by the operation with the arguments of the same names.
        /// </summary>
        public object Run(string operation, JObject arguments)
        {
            var method = GetType().GetMethod(operation, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (method == null || operation == nameof(Run))
                throw new RemoteException(ErrorCode.InvalidParams, $"Unknown operation {operation}.");
            var parameters = method.GetParameters().Select(a => arguments[a.Name] == null ? null : arguments[a.Name].ToObject(a.ParameterType)).ToArray();
            try
            {
                return method.Invoke(this, parameters);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        Node At(string[] path)
        {
            var node = root;
            foreach (var id in path)
                node = node.Children.SingleOrDefault(a => a.Item.Id == id) ?? throw new RemoteException(ErrorCode.NotFound, $"{id} not found.");
            return node;
        }

        Node Folder(string[] path)
        {
            var node = At(path);
            if (!node.IsFolder)
                throw new RemoteException(ErrorCode.NotAllowed, $"{node.Item.DisplayName} is not a folder.");
            return node;
        }

        static void CheckName(Node folder, string name, Node except = null)
        {
            if (string.IsNullOrWhiteSpace(name))
                throw new RemoteException(ErrorCode.InvalidParams, "The name is empty.");
            if (folder.Children.Any(a => a != except && string.Compare(a.Item.DisplayName, name, true) == 0))
                throw new RemoteException(ErrorCode.AlreadyExists, $"{name} already exists.");
        }

        Item Add(string[] path, string name, ItemType type, byte[] data)
        {
            var folder = Folder(path);
            CheckName(folder, name);
            var node = new Node { Item = new Item { Id = NewId(), DisplayName = name, Type = type, Version = 1 }, Parent = folder, Data = data };
            folder.Children.Add(node);
            return node.Item;
        }

        static Item Changed(Node node)
        {
            node.Item.Version++;
            return node.Item;
        }

        public Item Get(string[] path) => At(path).Item;

        public Item[] Enum(string[] path, ItemType filter) => Folder(path).Children.Where(a => (a.Item.Type & filter) > 0).Select(a => a.Item).ToArray();

        public Item[] Find(string[] path, string name, ItemType filter) => Enum(path, filter).Where(a => string.Compare(a.DisplayName, name, true) == 0).ToArray();

        public Item CreateFolder(string[] path, string name) => Add(path, name, ItemType.Folder, null);

        public Item CreateFile(string[] path, string name, byte[] data) => Add(path, name, ItemType.File, data ?? new byte[0]);

        public void Delete(string[] path)
        {
            var node = At(path);
            if (node == root)
                throw new RemoteException(ErrorCode.NotAllowed, "The top can not be deleted.");
            node.Parent.Children.Remove(node);
        }

        public void Rename(string[] path, string name)
        {
            var node = At(path);
            if (node == root)
                throw new RemoteException(ErrorCode.NotAllowed, "The top can not be renamed.");
            CheckName(node.Parent, name, node);
            node.Item.DisplayName = name;
        }

        public void SortByKey(string[] path, string key, bool desc)
        {
            var folder = Folder(path);
            var property = typeof(Item).GetProperty(key ?? "") ?? throw new RemoteException(ErrorCode.InvalidParams, $"Unknown key {key}.");
            folder.Children = (desc ? folder.Children.OrderByDescending(a => property.GetValue(a.Item)) : folder.Children.OrderBy(a => property.GetValue(a.Item))).ToList();
        }

        public void SortCustom(string[] path, string[] id)
        {
            var folder = Folder(path);
            folder.Children = folder.Children.OrderBy(a => Array.IndexOf(id, a.Item.Id) is int i && i >= 0 ? i : int.MaxValue).ToList();
        }

        public void UpdateMetadata(string[] path, string name, string jsonValue)
        {
            var node = At(path);
            try
            {
                JToken.Parse(jsonValue ?? "");
            }
            catch (JsonException)
            {
                throw new RemoteException(ErrorCode.InvalidParams, "The value is not JSON.");
            }
            node.Metadata[name] = jsonValue;
        }

        public string GetMetadata(string[] path, string name)
        {
            return At(path).Metadata.TryGetValue(name, out var value) ? value : throw new RemoteException(ErrorCode.NotFound, $"No metadata {name}.");
        }

        public byte[] GetImage(string[] path) => At(path).Data ?? throw new RemoteException(ErrorCode.NotFound, "No image.");

        public Item UpdateImage(string[] path, byte[] data)
        {
            var node = At(path);
            node.Data = data;
            return Changed(node);
        }

        public void DeleteImage(string[] path)
        {
            var node = At(path);
            if (node.Data == null)
                throw new RemoteException(ErrorCode.NotFound, "No image.");
            node.Data = null;
            Changed(node);
        }

        public byte[] GetFileStream(string[] path, string name)
        {
            var node = At(path);
            if (string.IsNullOrEmpty(name))
                return node.Data ?? throw new RemoteException(ErrorCode.NotFound, "No content.");
            return node.Streams.TryGetValue(name, out var data) ? data : throw new RemoteException(ErrorCode.NotFound, $"No stream {name}.");
        }

        public Item UpdateFileStream(string[] path, byte[] data, string streamName)
        {
            var node = At(path);
            if (!string.IsNullOrEmpty(streamName))
            {
                node.Streams[streamName] = data;
                return node.Item;
            }
            node.Data = data;
            return Changed(node);
        }

        public void DeleteAltStream(string[] path, string name)
        {
            if (!At(path).Streams.Remove(name ?? ""))
                throw new RemoteException(ErrorCode.NotFound, $"No stream {name}.");
        }

        public void DeleteAllStreams(string[] path) => At(path).Streams.Clear();

        /// <summary>
        /// Into a folder: a new child; onto a file: the file takes the source's data.
        /// </summary>
        Item CopyOrMove(string[] src, string[] dst, bool move, bool check)
        {
            var source = At(src);
            var target = At(dst);
            if (source == root || (move && (source == target || source.Parent == target)))
                throw new RemoteException(ErrorCode.NotAllowed, "Can not move or copy there.");
            for (var node = target; node != null; node = node.Parent)
                if (node == source && move)
                    throw new RemoteException(ErrorCode.NotAllowed, "A folder can not be moved into itself.");
            if (!target.IsFolder && source.IsFolder)
                throw new RemoteException(ErrorCode.NotAllowed, "A folder can not be put onto a file.");
            if (target.IsFolder)
                CheckName(target, source.Item.DisplayName);
            if (check)
                return null;
            if (move)
                source.Parent.Children.Remove(source);
            if (!target.IsFolder)
            {
                target.Data = source.Data;
                return Changed(target);
            }
            var child = move ? source : source.Clone(target, true);
            child.Parent = target;
            target.Children.Add(child);
            return child.Item;
        }

        public Item Copy(string[] src, string[] dst) => CopyOrMove(src, dst, false, false);

        public Item Move(string[] src, string[] dst) => CopyOrMove(src, dst, true, false);

        public CanDoIt CanCopy(string[] src, string[] dst, bool localOnly) => Can(() => CopyOrMove(src, dst, false, true));

        public CanDoIt CanMove(string[] src, string[] dst, bool localOnly) => Can(() => CopyOrMove(src, dst, true, true));

        static CanDoIt Can(Action check)
        {
            try
            {
                check();
                return CanDoIt.Yes;
            }
            catch (RemoteException)
            {
                return CanDoIt.No;
            }
        }

        public void BeginTrans(TransType type)
        {
            saved = root.Clone(null, false);
        }

        public void Commit()
        {
            if (saved == null)
                throw new RemoteException(ErrorCode.NotAllowed, "No transaction.");
            saved = null;
        }

        public void Rollback()
        {
            if (saved == null)
                throw new RemoteException(ErrorCode.NotAllowed, "No transaction.");
            root = saved;
            saved = null;
        }

        public Video GetVideo(string[] path)
        {
            var node = At(path);
            if (node.IsFolder || !videoExtensions.Contains(Path.GetExtension(node.Item.DisplayName).ToLowerInvariant()))
                throw new RemoteException(ErrorCode.InvalidParams, $"{node.Item.DisplayName} is not a video.");
            return new Video { State = VideoState.Ready };
        }

        public Item CallCustomOp(string[] path, string name)
        {
            if (name != "EmptyFolder")
                throw new RemoteException(ErrorCode.InvalidParams, $"Unknown operation {name}.");
            var folder = Folder(path);
            folder.Children.Clear();
            return folder.Item;
        }
    }
}
