/*
 * Implements IService for one remote. Each operation is an HTTP POST to "{url}{Operation}" that
 * carries a bearer token, the culture and any headers a subclass adds, and the JSON answer is read
 * as a Response<T>. Most methods are one such call. GetFileStream and GetImage turn the returned
 * bytes into a Stream, GetImage also scales the image, the rotating UpdateImage downloads, rotates
 * and uploads through UpdateImage(path, stream), and CallCustomOp records a change. Two pieces of
 * state follow the results: Transaction tracks BeginTrans, Commit and Rollback, and the valid flag
 * is cleared by OnError when the remote reports an invalid token.
 */
using WcfServiceLibrary.ContractTypes; // outside the namespace, so that WcfServiceLibrary.Response is not hidden by ContractTypes.Response

namespace WcfServiceLibrary.Services
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using RotateFlipType = System.Drawing.RotateFlipType;

    /// <summary>
    /// A client of a service's remote: POST {url}{Operation} with the arguments as JSON; the remote answers a JSON Response,
    /// an error with a non-2xx status. The URL is the setting "{serviceId}Url". Images are worked on here.
    /// </summary>
    public abstract class RemoteService : IService
    {
        readonly string serviceId;
        /// <summary>
        /// The operation name is appended to this setting with no separator, so for a path such as
        /// ".../cloud/Get" the setting has to end with "/".
        /// </summary>
        readonly string url;
        readonly string accessToken;
        readonly string culture;
        protected readonly Logger Log;
        /// <summary>
        /// Subclasses fill this in their constructors, for example DeviceId or ZAID, and Call adds
        /// each entry to every request.
        /// </summary>
        protected readonly Dictionary<string, string> Headers = new Dictionary<string, string>();
        /// <summary>
        /// Only OnError clears this, and nothing in this class sets it back to true, so one
        /// InvalidToken answer makes IsValid false for the rest of this instance's life.
        /// </summary>
        bool valid = true;

        protected RemoteService(string serviceId, string accessToken, string culture, Logger log)
        {
            this.serviceId = serviceId;
            this.url = ConfigurationManager.AppSettings[serviceId + "Url"];
            this.accessToken = accessToken;
            this.culture = culture;
            this.Log = log;
        }

        /// <summary>
        /// Only a successful BeginTrans sets this, and only a successful Commit or Rollback clears
        /// it, so a failed call leaves the previous value in place.
        /// </summary>
        public TransType? Transaction { get; private set; }

        /// <summary>
        /// The JSON body comes from the anonymous object's property names. For example, new { path,
        /// name } becomes {"path":[...],"name":"..."}.
        /// </summary>
        protected Response<T> Call<T>(string operation, object arguments)
        {
            var request = (HttpWebRequest)WebRequest.Create(url + operation);
            request.Method = "POST";
            request.ContentType = "application/json";
            request.Headers[HttpRequestHeader.Authorization] = "Bearer " + accessToken;
            request.Headers[HttpRequestHeader.AcceptLanguage] = culture;
            // These headers are written after Authorization and Accept-Language, so a subclass
            // entry with one of those names would replace it.
            foreach (var header in Headers)
                request.Headers[header.Key] = header.Value;
            var body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(arguments));
            using (var stream = request.GetRequestStream())
                stream.Write(body, 0, body.Length);
            // For a non-2xx status, GetResponse throws a WebException instead of returning, and
            // that exception carries the answer OnError reads.
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
                return JsonConvert.DeserializeObject<Response<T>>(reader.ReadToEnd());
        }

        /// <summary>
        /// Turns the remote's error answer back into its Response. It returns null for any
        /// exception that has no HTTP answer, such as a connection failure or a non-web error.
        /// </summary>
        public Response OnError(Exception error, string[] path)
        {
            if (!((error as WebException)?.Response is HttpWebResponse answer))
                return null;
            using (var reader = new StreamReader(answer.GetResponseStream()))
            {
                Response response = JsonConvert.DeserializeObject<Response<object>>(reader.ReadToEnd());
                // An invalid token marks this service as unusable through IsValid, while the error
                // Response is still returned to the caller.
                if (response?.Error?.Code == ErrorCode.InvalidToken)
                    valid = false;
                return response;
            }
        }

        public bool IsValid()
        {
            return valid;
        }

        public Response<Item> Get(string[] path) => Call<Item>("Get", new { path });
        public Response<Item[]> Enum(string[] path, ItemType filter) => Call<Item[]>("Enum", new { path, filter });
        public Response<Item[]> Find(string[] path, string name, ItemType filter) => Call<Item[]>("Find", new { path, name, filter });
        public Response<Item> CreateFolder(string[] path, string name) => Call<Item>("CreateFolder", new { path, name });
        /// <summary>
        /// The stream is read whole into a byte array, and Json.NET sends a byte array as a Base64
        /// string.
        /// </summary>
        public Response<Item> CreateFile(string[] path, string name, Stream stream) => Call<Item>("CreateFile", new { path, name, data = Helper.StreamToArray(stream) });
        public Response Delete(string[] path) => Call<object>("Delete", new { path });
        /// <summary>
        /// The remote receives the flag under the name "desc".
        /// </summary>
        public Response SortByKey(string[] path, string key, bool descOrNewToBegin) => Call<object>("SortByKey", new { path, key, desc = descOrNewToBegin });
        public Response SortCustom(string[] path, string[] id) => Call<object>("SortCustom", new { path, id });
        public Response Rename(string[] path, string name) => Call<object>("Rename", new { path, name });
        public Response UpdateMetadata(string[] path, string name, string jsonValue) => Call<object>("UpdateMetadata", new { path, name, jsonValue });
        public Response<string> GetMetadata(string[] path, string name) => Call<string>("GetMetadata", new { path, name });
        public Response<Item> UpdateImage(string[] path, Stream stream) => Call<Item>("UpdateImage", new { path, data = Helper.StreamToArray(stream) });
        public Response DeleteImage(string[] path) => Call<object>("DeleteImage", new { path });
        public Response<Item> UpdateFileStream(string[] path, Stream stream, string streamName) => Call<Item>("UpdateFileStream", new { path, data = Helper.StreamToArray(stream), streamName });
        public Response DeleteAltStream(string[] path, string name) => Call<object>("DeleteAltStream", new { path, name });
        public Response DeleteAllStreams(string[] path) => Call<object>("DeleteAllStreams", new { path });
        public Response<CanDoIt> CanMove(string[] src, string[] dst, bool localOnly) => Call<CanDoIt>("CanMove", new { src, dst, localOnly });
        public Response<CanDoIt> CanCopy(string[] src, string[] dst, bool localOnly) => Call<CanDoIt>("CanCopy", new { src, dst, localOnly });
        public Response<Item> Copy(string[] src, string[] dst) => Call<Item>("Copy", new { src, dst });
        public Response<Item> Move(string[] src, string[] dst) => Call<Item>("Move", new { src, dst });
        public Response<Video> GetVideo(string[] path) => Call<Video>("GetVideo", new { path });

        /// <summary>
        /// The remote is told only the path and name. The changes list is not sent and is updated
        /// here only on success.
        /// </summary>
        public Response<Item> CallCustomOp(string[] path, string name, ChangeList changes)
        {
            var response = Call<Item>("CallCustomOp", new { path, name });
            // IService paths have no service id, so it is put in front. For example, ["Album"] on
            // the Cloud service is recorded as ["Cloud","Album"], as a folder with
            // ChangeType.UnknownAll.
            if (response.IsOK)
                changes.Add(new[] { serviceId }.Concat(path).ToArray(), ItemType.Folder, ChangeType.UnknownAll);
            return response;
        }

        public Response GetFileStream(string[] path, string name)
        {
            // The remote sends the content as bytes, and on success they are wrapped in a
            // MemoryStream, since the interface promises a Stream as the Result.
            var bytes = Call<byte[]>("GetFileStream", new { path, name });
            Response response = bytes;
            if (bytes.IsOK)
                response.Result = new MemoryStream(bytes.Result);
            return response;
        }

        /// <summary>
        /// Transaction records the type only after the remote accepts it.
        /// </summary>
        public Response BeginTrans(TransType type)
        {
            var response = Call<object>("BeginTrans", new { type });
            if (response.IsOK)
                Transaction = type;
            return response;
        }

        public Response Commit()
        {
            var response = Call<object>("Commit", new { });
            if (response.IsOK)
                Transaction = null;
            return response;
        }

        public Response Rollback()
        {
            var response = Call<object>("Rollback", new { });
            if (response.IsOK)
                Transaction = null;
            return response;
        }

        /// <summary>
        /// The stored image scaled to fit maxWidth x maxHeight, keeping its aspect and never enlarging.
        /// </summary>
        public Response GetImage(string[] path, int maxWidth, int maxHeight)
        {
            var bytes = Call<byte[]>("GetImage", new { path });
            Response response = bytes;
            if (!bytes.IsOK)
                return response;
            return OnImage(bytes.Result, image =>
            {
                // Example: a 4000x3000 image with limits 800x800 gives min(1, min(0.2, 0.267)) =
                // 0.2, so the result is 800x600. A 400x300 image in the same limits gives 1.0.
                var scale = Math.Min(1.0, Math.Min((double)maxWidth / image.Width, (double)maxHeight / image.Height));
                // An image that already fits is returned as the remote's original bytes, with no
                // decoding round trip and no re-encoding.
                if (scale == 1.0)
                {
                    response.Result = new MemoryStream(bytes.Result);
                    return response;
                }
                // A dimension that rounds to 0 becomes 1. This also means limits of zero or below
                // give a 1x1 image.
                var width = Math.Max(1, (int)Math.Round(image.Width * scale));
                var height = Math.Max(1, (int)Math.Round(image.Height * scale));
                using (var scaled = new Bitmap(width, height))
                {
                    using (var graphics = Graphics.FromImage(scaled))
                    {
                        graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        graphics.DrawImage(image, 0, 0, width, height);
                    }
                    // The scaled bitmap is written in the source's format, not in the Bitmap's own
                    // format.
                    response.Result = Save(scaled, image.RawFormat);
                }
                return response;
            });
        }

        /// <summary>
        /// Rotates or flips the stored image, keeps its format and uploads it; RotateNoneFlipNone uploads nothing.
        /// </summary>
        public Response<Item> UpdateImage(string[] path, RotateFlipType rotateFlip, bool isAdobeRgb)
        {
            // With nothing to change, the item is read back and no image is downloaded or
            // uploaded.
            if (rotateFlip == RotateFlipType.RotateNoneFlipNone)
                return Get(path);
            var bytes = Call<byte[]>("GetImage", new { path });
            if (!bytes.IsOK)
                return (Response)bytes;
            return OnImage(bytes.Result, image =>
            {
                // The format is read before RotateFlip, and the upload is saved in it.
                var format = image.RawFormat;
                image.RotateFlip(rotateFlip);
                // The rotated bytes go through the stream overload, so the remote sees an ordinary
                // UpdateImage call and its Item is the result.
                return UpdateImage(path, Save(image, format));
            });
        }

        /// <summary>
        /// Decodes the bytes and runs the action on the image. Data that is not an image gives
        /// InvalidParams instead of an exception.
        /// </summary>
        static Response OnImage(byte[] bytes, Func<Image, Response> action)
        {
            Image image;
            try
            {
                // The MemoryStream is left open because a GDI+ Image needs its source stream for
                // as long as the image lives.
                image = Image.FromStream(new MemoryStream(bytes));
            }
            catch (ArgumentException)
            {
                return Response.Failed(ErrorCode.InvalidParams, "The data is not an image.");
            }
            // The image is disposed as soon as the action returns, so the action copies what it
            // needs into a new stream through Save first.
            using (image)
                return action(image);
        }

        static MemoryStream Save(Image image, ImageFormat format)
        {
            var stream = new MemoryStream();
            image.Save(stream, new ImageFormat(format.Guid));
            // The stream is rewound so that a reader of the Result starts at the first byte rather
            // than at the end of the written data.
            stream.Position = 0;
            return stream;
        }
    }
}
