/*
 * The WCF contract that a client session calls. It covers polling numbered changes, reading and
 * listing items by path, creating, changing, sorting, copying, moving and deleting them, and
 * transferring content either as bytes in the message or through a pipe or local file name. It
 * also covers transactions and session setup such as Init. Paths start with a service id, as
 * Helper describes. Most operations answer with a Response or Response<T>, so failures come back
 * as an Error with a code instead of a fault.
 */
namespace WcfServiceLibrary
{
    using System.ServiceModel;
    using WcfServiceLibrary.ContractTypes;
    using RotateFlipType = System.Drawing.RotateFlipType;

    /// <summary>
    /// SessionMode.Required rejects bindings that have no sessions; the NetTcpBinding from
    /// Program.CreateBinding supports them. InstanceProviderBehaviorAttribute supplies the
    /// WcfApiService for each instance context.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface IWcfApiService
    {
        /// <summary>
        /// Same rules as ChangeList.GetChanges: firstNumber is inclusive and filter matches by
        /// shared bits, so a client that already holds change n asks from n + 1.
        /// </summary>
        [OperationContract]
        Response<Change[]> GetChanges(string[] path, long firstNumber, ItemType filter);
        [OperationContract]
        void SetChanges(ChangesState state);
        [OperationContract]
        void Ping();
        [OperationContract]
        void OpenConsole();
        [OperationContract]
        void RefreshAuthorization();
        [OperationContract]
        Response<Item> Get(string[] path);
        [OperationContract]
        Response<Item[]> Enum(string[] path, ItemType filter = ItemType.All);
        [OperationContract]
        Response<Item[]> Find(string[] path, string name, ItemType filter = ItemType.All);
        [OperationContract]
        Response<Item> CallCustomOp(string[] path, string name);
        [OperationContract]
        void RemoveFromCache(string[] path);
        [OperationContract]
        Response<Item> CreateFolder(string[] path, string name);
        /// <summary>
        /// The bytes travel inside the message, and CreateBinding raises the size limits for this.
        /// Pipe_CreateFile and File_CreateFile take a pipe name or a local file path instead.
        /// </summary>
        [OperationContract]
        Response<Item> CreateFile(string[] path, string name, byte[] bytes);
        [OperationContract]
        Response Delete(string[] path);
        [OperationContract]
        Response SortByKey(string[] path, string key, bool descOrNewToBegin);
        [OperationContract]
        Response SortCustom(string[] path, string[] id);
        [OperationContract]
        Response Rename(string[] path, string name);
        [OperationContract]
        Response UpdateMetadata(string[] path, string name, string jsonValue);
        [OperationContract]
        Response<Item> UpdateImage(string[] path, RotateFlipType rotateFlip, bool isAdobeRgb);
        [OperationContract]
        Response DeleteImage(string[] path);
        [OperationContract]
        Response UpdateFileStream(string[] path, byte[] bytes, string streamName);
        /// <summary>
        /// Here the result is bytes, while IService.GetFileStream returns a Stream as its untyped
        /// Result.
        /// </summary>
        [OperationContract]
        Response<byte[]> GetFileStream(string[] path, string name);
        [OperationContract]
        Response DeleteAltStream(string[] path, string name);
        [OperationContract]
        Response DeleteAllStreams(string[] path);
        [OperationContract]
        Response<byte[]> GetImage(string[] path, int maxWidth, int maxHeight);
        [OperationContract]
        Response<string> Pipe_GetFileStream(string[] path, string name);
        [OperationContract]
        Response<string> Pipe_GetImage(string[] path, int maxWidth, int maxHeight);
        [OperationContract]
        Response<Item> Pipe_CreateFile(string[] path, string name, string pipeName);
        [OperationContract]
        Response Pipe_UpdateImage(string[] path, string pipeName);
        [OperationContract]
        Response Pipe_UpdateFileStream(string[] path, string pipeName, string streamName);
        [OperationContract]
        Response<Item> File_CreateFile(string[] path, string name, string filePath);
        [OperationContract]
        Response<Item> File_UpdateFileStream(string[] path, string filePath, string streamName);
        /// <summary>
        /// CanDoIt has only No and Yes; the localOnly flag is passed on as given.
        /// </summary>
        [OperationContract]
        Response<CanDoIt> CanMove(string[] src, string[] dst, bool localOnly);
        [OperationContract]
        Response<CanDoIt> CanCopy(string[] src, string[] dst, bool localOnly);
        [OperationContract]
        Response<Item> Copy(string[] src, string[] dst);
        [OperationContract]
        Response<Item> Move(string[] src, string[] dst);
        [OperationContract]
        Response Timeout(int timeout);
        [OperationContract]
        Response<byte[]> GetIconStream(string id);
        [OperationContract]
        Response Commit(string[] path);
        [OperationContract]
        Response Rollback(string[] path);
        /// <summary>
        /// IService's BeginTrans, Commit and Rollback take no path, unlike these three operations.
        /// </summary>
        [OperationContract]
        Response BeginTrans(string[] path, TransType type);
        [OperationContract]
        Response<string> GetMetadata(string[] path, string name);
        [OperationContract]
        Response<Video> GetVideo(string[] path);
        [OperationContract]
        void SetOfflineMode(bool value);
        [OperationContract]
        Response Init(string culture, string accessToken, string deviceId, string logId);
        [OperationContract]
        void Sleep(int ms);
        [OperationContract]
        bool IsBeta();
        [OperationContract]
        void OnAuthorize(string[] path);
    }
}
