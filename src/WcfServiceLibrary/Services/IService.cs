using WcfServiceLibrary.ContractTypes; // outside the namespace, so that WcfServiceLibrary.Response is not hidden by ContractTypes.Response

namespace WcfServiceLibrary.Services
{
    using System;
    using System.IO;
    using RotateFlipType = System.Drawing.RotateFlipType;

    /// <summary>
    /// A remote photo service. Paths have no service id.
    /// </summary>
    public interface IService
    {
        TransType? Transaction { get; }

        Response<Item> Get(string[] path);
        Response<Item[]> Enum(string[] path, ItemType filter);
        Response<Item[]> Find(string[] path, string name, ItemType filter);
        Response<Item> CallCustomOp(string[] path, string name, ChangeList changes);
        Response<Item> CreateFolder(string[] path, string name);
        Response<Item> CreateFile(string[] path, string name, Stream stream);
        Response Delete(string[] path);
        Response SortByKey(string[] path, string key, bool descOrNewToBegin);
        Response SortCustom(string[] path, string[] id);
        Response Rename(string[] path, string name);
        Response UpdateMetadata(string[] path, string name, string jsonValue);
        Response<string> GetMetadata(string[] path, string name);
        Response<Item> UpdateImage(string[] path, RotateFlipType rotateFlip, bool isAdobeRgb);
        Response<Item> UpdateImage(string[] path, Stream stream);
        Response DeleteImage(string[] path);
        Response<Item> UpdateFileStream(string[] path, Stream stream, string streamName);
        /// <summary>
        /// Result is a Stream.
        /// </summary>
        Response GetFileStream(string[] path, string name);
        Response DeleteAltStream(string[] path, string name);
        Response DeleteAllStreams(string[] path);
        /// <summary>
        /// Result is a Stream.
        /// </summary>
        Response GetImage(string[] path, int maxWidth, int maxHeight);
        Response<CanDoIt> CanMove(string[] src, string[] dst, bool localOnly);
        Response<CanDoIt> CanCopy(string[] src, string[] dst, bool localOnly);
        Response<Item> Copy(string[] src, string[] dst);
        Response<Item> Move(string[] src, string[] dst);
        Response BeginTrans(TransType type);
        Response Commit();
        Response Rollback();
        Response<Video> GetVideo(string[] path);
        /// <summary>
        /// The Response that the service's error stands for, or null.
        /// </summary>
        Response OnError(Exception error, string[] path);
        bool IsValid();
    }
}
