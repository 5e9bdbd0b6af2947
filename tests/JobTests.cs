namespace BackEnd.Tests
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.IO.Pipes;
    using System.Linq;
    using System.Net;
    using System.ServiceModel;
    using System.Threading;
    using System.Threading.Tasks;
    using WcfServiceLibrary;
    using WcfServiceLibrary.ContractTypes;
    using Xunit;
    using RotateFlipType = System.Drawing.RotateFlipType;

    /// <summary>
    /// One test a job of the back end, each through a client session of the running back end.
    /// </summary>
    [Collection("BackEnd")]
    public class JobTests : IDisposable
    {
        /// <summary>
        /// One fixture instance, given by xUnit to every test class of the "BackEnd" collection, so
        /// the back end, the remote and its stored items outlive each test.
        /// </summary>
        readonly BackEndFixture backEnd;

        public JobTests(BackEndFixture backEnd)
        {
            this.backEnd = backEnd;
        }

        /// <summary>
        /// xUnit builds and disposes a new JobTests for each test, so every session a test opened
        /// is aborted before the next test starts.
        /// </summary>
        public void Dispose()
        {
            backEnd.CloseSessions();
        }

        /// <summary>
        /// A new folder of its own under the service's top.
        /// </summary>
        internal static string[] NewFolder(IWcfApiService client, string service)
        {
            // The "N" format gives 32 hex digits without hyphens, so the name differs from every
            // earlier folder and creation does not fail with AlreadyExists; the failed result's
            // text is the assertion's message.
            var folder = client.CreateFolder(new[] { service }, "Folder " + Guid.NewGuid().ToString("N"));
            Assert.True(folder.IsOK, folder.ToString());
            // A path is the service id followed by item ids, so this folder's children are reached
            // by appending their ids to it.
            return new[] { service, folder.Result.Id };
        }

        /// <summary>
        /// Gives the PNG bytes of a bitmap of the given size; the image tests compare scaled sizes
        /// against these dimensions.
        /// </summary>
        internal static byte[] Png(int width, int height)
        {
            using (var bitmap = new Bitmap(width, height))
            using (var stream = new MemoryStream())
            {
                bitmap.SetPixel(0, 0, Color.Red);
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// The stream is not disposed here because a Bitmap built from a stream needs that stream
        /// for as long as the Bitmap lives; callers dispose the Bitmap.
        /// </summary>
        internal static Bitmap Image(byte[] bytes) => new Bitmap(new MemoryStream(bytes));

        /// <summary>
        /// Serves the client's own pipe to an operation that reads it: the length, then the bytes.
        /// </summary>
        internal static T WritePipe<T>(byte[] bytes, long length, Func<string, T> operation)
        {
            // The server side exists before the operation runs, and it allows one instance, so the
            // back end's connection reaches this writer.
            var name = "tests_" + Guid.NewGuid().ToString("N");
            using (var pipe = new NamedPipeServerStream(name, PipeDirection.InOut, 1))
            {
                // The writer runs on its own task because WaitForConnection blocks until the
                // operation, on this thread, makes the back end connect.
                var writer = Task.Run(() =>
                {
                    pipe.WaitForConnection();
                    // The length goes first as 8 bytes in the host's byte order from BitConverter;
                    // it is a separate argument, so it need not equal bytes.Length.
                    pipe.Write(BitConverter.GetBytes(length), 0, 8);
                    pipe.Write(bytes, 0, bytes.Length);
                    pipe.Flush();
                    pipe.Disconnect();
                });
                var result = operation(name);
                // Waiting after the operation returns lets an exception thrown by the writer
                // surface here, wrapped in an AggregateException.
                writer.Wait();
                return result;
            }
        }

        /// <summary>
        /// Reads a pipe whose name a Pipe_ operation returned, connecting as its client.
        /// </summary>
        internal static byte[] ReadPipe(string name)
        {
            using (var pipe = new NamedPipeClientStream(".", name, PipeDirection.InOut))
            using (var stream = new MemoryStream())
            {
                // The connection waits at most 5000 ms and throws a TimeoutException when no
                // server is there.
                pipe.Connect(5000);
                // CopyTo keeps reading until a read returns 0 bytes, so the result holds
                // everything the back end sent through its PipeStream.
                new WcfServiceLibrary.PipeStream(pipe).CopyTo(stream);
                return stream.ToArray();
            }
        }

        [Fact]
        public void Start_ListensAtTheConfiguredAddress()
        {
            // Open gives a session without Init, so Ping and IsBeta must answer without signing
            // in.
            var client = backEnd.Open();
            client.Ping();
            Assert.False(client.IsBeta());
        }

        [Fact]
        public void SignIn_ChecksTheTokenWithTheAccountService()
        {
            var client = backEnd.Open();
            // An operation before Init fails with AccountCredentialsInvalid rather than NotFound,
            // even for a made-up path.
            Assert.Equal(ErrorCode.AccountCredentialsInvalid, client.Get(new[] { "Cloud", "x" }).Error.Code);
            Assert.True(client.Init("sk", "alice-token", "device-1", "tests").IsOK);
            Assert.True(client.Enum(new[] { "Cloud" }, ItemType.All).IsOK);
            // The two-letter language "sk" given to Init reaches the account service as the
            // culture name "sk-SK".
            Assert.Equal("sk-SK", backEnd.Remote.LastCulture);
        }

        /// <summary>
        /// Runs the same steps once for each of the four service ids.
        /// </summary>
        [Theory]
        [InlineData("Zonerama")]
        [InlineData("MobilePhotos")]
        [InlineData("Facebook")]
        [InlineData("Cloud")]
        public void Browse_GetEnumAndFindOnEachService(string service)
        {
            var client = backEnd.SignIn();
            var folder = NewFolder(client, service);
            var sub = client.CreateFolder(folder, "Sub").Result;
            var file = client.CreateFile(folder, "Photo.jpg", new byte[] { 1, 2 }).Result;

            Assert.Equal("Photo.jpg", client.Get(Helper.PathAdd(folder, file.Id)).Result.DisplayName);
            // Find compares names without regard to case: "PHOTO.JPG" finds "Photo.jpg".
            Assert.Equal(new[] { file.Id }, client.Find(folder, "PHOTO.JPG", ItemType.All).Result.Select(a => a.Id));
            Assert.Equal(new[] { sub.Id }, client.Enum(folder, ItemType.Folder).Result.Select(a => a.Id));
            // Enum lists children in creation order: the subfolder, then the file.
            Assert.Equal(new[] { sub.Id, file.Id }, client.Enum(folder, ItemType.All).Result.Select(a => a.Id));
            Assert.Equal(new[] { file.Id }, client.Enum(folder, ItemType.File).Result.Select(a => a.Id));
        }

        [Fact]
        public void Create_FolderFileFromBytesPipeAndLocalFile()
        {
            var client = backEnd.SignIn();
            var folder = NewFolder(client, "Zonerama");
            Assert.Equal(ItemType.Folder, client.CreateFolder(folder, "Album").Result.Type);
            Assert.Equal(ItemType.File, client.CreateFile(folder, "a.jpg", new byte[] { 1 }).Result.Type);
            // The stated length 3 matches the three bytes written into the pipe.
            var piped = WritePipe(new byte[] { 1, 2, 3 }, 3, pipe => client.Pipe_CreateFile(folder, "b.jpg", pipe));
            Assert.True(piped.IsOK, piped.ToString());
            // GetTempFileName creates an empty file, which WriteAllBytes then overwrites.
            var local = Path.GetTempFileName();
            File.WriteAllBytes(local, new byte[] { 4, 5 });
            var created = client.File_CreateFile(folder, "c.jpg", local);
            Assert.True(created.IsOK, created.ToString());

            Assert.Equal(new byte[] { 1, 2, 3 }, client.GetFileStream(Helper.PathAdd(folder, piped.Result.Id), "").Result);
            Assert.Equal(new byte[] { 4, 5 }, client.GetFileStream(Helper.PathAdd(folder, created.Result.Id), "").Result);
            // Four children: Album, a.jpg, b.jpg and c.jpg.
            Assert.Equal(4, client.Enum(folder, ItemType.All).Result.Length);
        }

        [Fact]
        public void Delete_RemovesTheItem()
        {
            var client = backEnd.SignIn();
            var folder = NewFolder(client, "MobilePhotos");
            var file = Helper.PathAdd(folder, client.CreateFile(folder, "a.jpg", new byte[] { 1 }).Result.Id);
            Assert.Single(client.Enum(folder, ItemType.All).Result);

            Assert.True(client.Delete(file).IsOK);
            Assert.Empty(client.Enum(folder, ItemType.All).Result);
            // The deleted path no longer resolves, so Get fails with NotFound.
            Assert.Equal(ErrorCode.NotFound, client.Get(file).Error.Code);
        }

        [Fact]
        public void Rename_ChangesTheDisplayName()
        {
            var client = backEnd.SignIn();
            var folder = NewFolder(client, "Facebook");
            var file = Helper.PathAdd(folder, client.CreateFile(folder, "a.jpg", new byte[] { 1 }).Result.Id);
            Assert.Equal("a.jpg", client.Get(file).Result.DisplayName);

            Assert.True(client.Rename(file, "b.jpg").IsOK);
            // Rename keeps the id, so the same path now reports the new name.
            Assert.Equal("b.jpg", client.Get(file).Result.DisplayName);
            Assert.Equal("b.jpg", client.Enum(folder, ItemType.All).Result.Single().DisplayName);
        }

        [Fact]
        public void Sort_EnumFollowsSortByKeyAndSortCustom()
        {
            var client = backEnd.SignIn();
            var folder = NewFolder(client, "Cloud");
            // The ids are kept in creation order, so ids[0] is "b", ids[1] is "c" and ids[2] is
            // "a".
            var ids = new[] { "b", "c", "a" }.Select(a => client.CreateFile(folder, a, new byte[] { 1 }).Result.Id).ToArray();
            Assert.Equal(new[] { "b", "c", "a" }, client.Enum(folder, ItemType.All).Result.Select(a => a.DisplayName));

            // Descending by the DisplayName property gives c, b, a.
            Assert.True(client.SortByKey(folder, "DisplayName", true).IsOK);
            Assert.Equal(new[] { "c", "b", "a" }, client.Enum(folder, ItemType.All).Result.Select(a => a.DisplayName));
            // The custom order ids[2], ids[0], ids[1] stands for a, b, c, and Enum follows it.
            Assert.True(client.SortCustom(folder, new[] { ids[2], ids[0], ids[1] }).IsOK);
            Assert.Equal(new[] { "a", "b", "c" }, client.Enum(folder, ItemType.All).Result.Select(a => a.DisplayName));
        }

        [Fact]
        public void Metadata_UpdateThenGet()
        {
            var client = backEnd.SignIn();
            var folder = NewFolder(client, "Cloud");
            // The value is JSON text, stored and returned as given.
            Assert.True(client.UpdateMetadata(folder, "rating", "{\"stars\":4}").IsOK);
            Assert.Equal("{\"stars\":4}", client.GetMetadata(folder, "rating").Result);
            // Text that does not parse as JSON is refused with InvalidParams.
            Assert.Equal(ErrorCode.InvalidParams, client.UpdateMetadata(folder, "rating", "not json").Error.Code);
        }

        [Fact]
        public void Images_GetRotateReplaceAndDelete()
        {
            var client = backEnd.SignIn();
            var folder = NewFolder(client, "Zonerama");
            var file = Helper.PathAdd(folder, client.CreateFile(folder, "a.png", Png(40, 20)).Result.Id);
            // The 40×20 image fits a 10×10 box by the smaller scale, 10/40 = 0.25, which gives
            // 10×5.
            using (var image = Image(client.GetImage(file, 10, 10).Result))
                Assert.Equal(new Size(10, 5), image.Size);
            // Pipe_GetImage returns a pipe name rather than bytes; in a 20×20 box the scale is
            // 0.5, which gives 20×10.
            using (var image = Image(ReadPipe(client.Pipe_GetImage(file, 20, 20).Result)))
                Assert.Equal(new Size(20, 10), image.Size);

            var version = client.Get(file).Result.Version;
            // A 90° rotation must give the file a new version.
            var rotated = client.UpdateImage(file, RotateFlipType.Rotate90FlipNone, false);
            Assert.NotEqual(version, rotated.Result.Version);
            // The rotated image is 20×40; in a 100×100 box it keeps that size, so images smaller
            // than the box are not enlarged.
            using (var image = Image(client.GetImage(file, 100, 100).Result))
                Assert.Equal(new Size(20, 40), image.Size);

            // Replacing the image through a pipe with an 8×8 PNG makes later reads report 8×8.
            Assert.True(WritePipe(Png(8, 8), Png(8, 8).Length, pipe => client.Pipe_UpdateImage(file, pipe)).IsOK);
            using (var image = Image(client.GetImage(file, 100, 100).Result))
                Assert.Equal(new Size(8, 8), image.Size);
            Assert.True(client.DeleteImage(file).IsOK);
            // Once the image is deleted, reading it fails with NotFound.
            Assert.Equal(ErrorCode.NotFound, client.GetImage(file, 100, 100).Error.Code);
        }

        [Fact]
        public void FileStreams_ContentAndAlternateStreams()
        {
            var client = backEnd.SignIn();
            var folder = NewFolder(client, "MobilePhotos");
            var file = Helper.PathAdd(folder, client.CreateFile(folder, "a.jpg", new byte[] { 1 }).Result.Id);
            // An empty stream name writes the file's main content; any other name writes an
            // alternate stream.
            Assert.True(client.UpdateFileStream(file, new byte[] { 2 }, "").IsOK);
            Assert.True(client.UpdateFileStream(file, new byte[] { 3 }, "xmp").IsOK);
            // Writes each named stream by a different route: bytes ("xmp"), a pipe ("thumb") and a
            // local file ("raw").
            Assert.True(WritePipe(new byte[] { 4 }, 1, pipe => client.Pipe_UpdateFileStream(file, pipe, "thumb")).IsOK);
            var local = Path.GetTempFileName();
            File.WriteAllBytes(local, new byte[] { 5 });
            Assert.True(client.File_UpdateFileStream(file, local, "raw").IsOK);

            // The main content is the 2 from the first update, not the 1 it was created with.
            Assert.Equal(new byte[] { 2 }, client.GetFileStream(file, "").Result);
            Assert.Equal(new byte[] { 3 }, ReadPipe(client.Pipe_GetFileStream(file, "xmp").Result));
            Assert.Equal(new byte[] { 4 }, client.GetFileStream(file, "thumb").Result);
            Assert.Equal(new byte[] { 5 }, client.GetFileStream(file, "raw").Result);
            Assert.True(client.DeleteAltStream(file, "xmp").IsOK);
            Assert.Equal(ErrorCode.NotFound, client.GetFileStream(file, "xmp").Error.Code);
            // DeleteAllStreams removes the named streams but leaves the main content, as the last
            // two checks show.
            Assert.True(client.DeleteAllStreams(file).IsOK);
            Assert.Equal(ErrorCode.NotFound, client.GetFileStream(file, "raw").Error.Code);
            Assert.Equal(new byte[] { 2 }, client.GetFileStream(file, "").Result);
        }

        [Fact]
        public void CopyAndMove_IntoAFolderOntoAFileNotAcrossServices()
        {
            var client = backEnd.SignIn();
            var source = NewFolder(client, "Facebook");
            var target = NewFolder(client, "Facebook");
            var file = Helper.PathAdd(source, client.CreateFile(source, "a.jpg", new byte[] { 1 }).Result.Id);
            var other = Helper.PathAdd(target, client.CreateFile(target, "b.jpg", new byte[] { 2 }).Result.Id);
            // Both checks answer Yes because no child of the target is yet named a.jpg.
            Assert.Equal(CanDoIt.Yes, client.CanCopy(file, target, false).Result);
            Assert.Equal(CanDoIt.Yes, client.CanMove(file, target, false).Result);

            // Copying into a folder makes a new child under the source's name.
            var copy = client.Copy(file, target).Result;
            Assert.Equal("a.jpg", copy.DisplayName);
            // Copying onto a file returns that same file, whose content becomes the source's 1.
            Assert.Equal(other.Last(), client.Copy(file, other).Result.Id);
            Assert.Equal(new byte[] { 1 }, client.GetFileStream(other, "").Result);
            // The earlier copy already holds the name a.jpg in the target, so the move is refused
            // with AlreadyExists until that copy is deleted.
            Assert.Equal(ErrorCode.AlreadyExists, client.Move(file, target).Error.Code);
            Assert.True(client.Delete(Helper.PathAdd(target, copy.Id)).IsOK);
            Assert.True(client.Move(file, target).IsOK);
            Assert.Empty(client.Enum(source, ItemType.All).Result);
            // The moved file is appended after the existing b.jpg.
            Assert.Equal(new[] { "b.jpg", "a.jpg" }, client.Enum(target, ItemType.All).Result.Select(a => a.DisplayName));

            // Copying from Facebook into Cloud is refused with NotAllowed.
            Assert.Equal(ErrorCode.NotAllowed, client.Copy(other, new[] { "Cloud" }).Error.Code);
            // CanMove across services fails with an error rather than returning CanDoIt.No.
            Assert.Equal(ErrorCode.NotAllowed, client.CanMove(other, new[] { "Cloud" }, false).Error.Code);
        }

        [Fact]
        public void Transactions_RollbackRestoresCommitKeeps()
        {
            var client = backEnd.SignIn();
            var folder = NewFolder(client, "Zonerama");
            // BeginTrans, Rollback and Commit take a path; rollback undoes the create made inside
            // the transaction.
            Assert.True(client.BeginTrans(folder, TransType.Optimistic).IsOK);
            client.CreateFile(folder, "a.jpg", new byte[] { 1 });
            Assert.True(client.Rollback(folder).IsOK);
            Assert.Empty(client.Enum(folder, ItemType.All).Result);

            // A committed create stays.
            Assert.True(client.BeginTrans(folder, TransType.Optimistic).IsOK);
            client.CreateFile(folder, "b.jpg", new byte[] { 1 });
            Assert.True(client.Commit(folder).IsOK);
            Assert.Equal("b.jpg", client.Enum(folder, ItemType.All).Result.Single().DisplayName);
        }

        [Fact]
        public void ChangeFeed_ReportsChangesUnderThePath()
        {
            var client = backEnd.SignIn();
            var folder = NewFolder(client, "Cloud");
            // Each response carries a change number; one past the number of this Enum is where the
            // changes of this test begin.
            var first = client.Enum(folder, ItemType.All).ChangeNumber + 1;
            var file = client.CreateFile(folder, "a.jpg", new byte[] { 1 });
            client.Rename(Helper.PathAdd(folder, file.Result.Id), "b.jpg");

            var changes = client.GetChanges(folder, first, ItemType.All).Result;
            // Creating and renaming the file gives a Create change and then a Rename change, in
            // that order.
            Assert.Equal("Create Rename", string.Join(" ", changes.Select(a => a.ChangeType)));
            Assert.Equal(Helper.PathAdd(folder, file.Result.Id), changes[0].Path);
            // The Create change carries the file's path and the change number returned with the
            // create response.
            Assert.Equal(file.ChangeNumber, changes[0].Number);
            // Both changes concern a file, so filtering by Folder leaves none.
            Assert.Empty(client.GetChanges(folder, first, ItemType.Folder).Result);
            client.RemoveFromCache(folder);
        }

        [Fact]
        public void Authorization_RequiredUntilOnAuthorize()
        {
            var bob = backEnd.SignIn("bob-token");
            try
            {
                // Bob's account cannot list Facebook until it is authorized.
                Assert.Equal(ErrorCode.RequireAuthorization, bob.Enum(new[] { "Facebook" }, ItemType.All).Error.Code);
                backEnd.Remote.SetFacebookLink("bob-token", true);
                // Linking at the remote alone is not enough; the session must call OnAuthorize
                // before Enum succeeds.
                Assert.Equal(ErrorCode.RequireAuthorization, bob.Enum(new[] { "Facebook" }, ItemType.All).Error.Code);
                bob.OnAuthorize(new[] { "Facebook" });
                Assert.True(bob.Enum(new[] { "Facebook" }, ItemType.All).IsOK);
            }
            finally
            {
                // Unlinks and authorizes again, so later tests sharing the remote find Bob
                // unlinked.
                backEnd.Remote.SetFacebookLink("bob-token", false);
                bob.OnAuthorize(new[] { "Facebook" });
            }
        }

        [Fact]
        public void Authorization_RefreshStartsTheAccountsServicesAnew()
        {
            // Two sessions of the same account; the second holds a pessimistic transaction on the
            // folder.
            var first = backEnd.SignIn();
            var second = backEnd.SignIn();
            var folder = NewFolder(first, "Cloud");
            Assert.True(second.BeginTrans(folder, TransType.Pessimistic).IsOK);
            var number = second.CreateFolder(folder, "held").ChangeNumber;

            first.RefreshAuthorization();
            second.CreateFolder(folder, "not held");
            // The refresh records an UnknownAll change, which comes before the Create of "not
            // held".
            Assert.Equal("UnknownAll Create", string.Join(" ", second.GetChanges(folder, number + 1, ItemType.All).Result.Select(a => a.ChangeType)));
            // Rolls back through the other session of the same account; the result is not checked.
            first.Rollback(folder);
        }

        [Fact]
        public void Video_ReadyForAVideoFile()
        {
            var client = backEnd.SignIn();
            var folder = NewFolder(client, "MobilePhotos");
            var video = Helper.PathAdd(folder, client.CreateFile(folder, "clip.mp4", new byte[] { 1 }).Result.Id);
            var photo = Helper.PathAdd(folder, client.CreateFile(folder, "a.jpg", new byte[] { 1 }).Result.Id);
            // A file named with a video extension reports Ready.
            Assert.Equal(VideoState.Ready, client.GetVideo(video).Result.State);
            // A photo is refused with InvalidParams.
            Assert.Equal(ErrorCode.InvalidParams, client.GetVideo(photo).Error.Code);
        }

        [Fact]
        public void CustomOp_EmptyFolder()
        {
            var client = backEnd.SignIn();
            var folder = NewFolder(client, "Zonerama");
            client.CreateFile(folder, "a.jpg", new byte[] { 1 });
            var number = client.Enum(folder, ItemType.All).ChangeNumber;

            // The custom operation returns the emptied folder itself.
            Assert.Equal(folder.Last(), client.CallCustomOp(folder, "EmptyFolder").Result.Id);
            Assert.Empty(client.Enum(folder, ItemType.All).Result);
            // Emptying records exactly one change, UnknownAll on the folder's path, rather than a
            // change per removed child.
            var change = client.GetChanges(folder, number + 1, ItemType.All).Result.Single();
            Assert.Equal(ChangeType.UnknownAll, change.ChangeType);
            Assert.Equal(folder, change.Path);
        }

        [Fact]
        public void Icons_ResourcesAndDownloadedOnce()
        {
            var client = backEnd.SignIn();
            foreach (var service in Helper.Services)
                Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, client.GetIconStream("resx:" + service.Id).Result.Take(4));

            var requests = 0;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:8732/");
                listener.Start();
                // The callback is registered once, so the listener answers only the first request.
                listener.BeginGetContext(result =>
                {
                    var context = listener.EndGetContext(result);
                    Interlocked.Increment(ref requests);
                    context.Response.OutputStream.Write(new byte[] { 7, 8 }, 0, 2);
                    context.Response.Close();
                }, null);
                // A new file name each run, so an icon cached by an earlier run cannot answer.
                var url = "http://127.0.0.1:8732/icon-" + Guid.NewGuid().ToString("N") + ".png";
                Assert.Equal(new byte[] { 7, 8 }, client.GetIconStream(url).Result);
                // The second call gets the same bytes without a new request, so the back end keeps
                // the icon after the first download.
                Assert.Equal(new byte[] { 7, 8 }, client.GetIconStream(url).Result);
            }
            // Exactly one download reached the listener.
            Assert.Equal(1, requests);
        }

        [Fact]
        public void OfflineMode_CloudFailsUntilTurnedOff()
        {
            var client = backEnd.SignIn();
            Assert.True(client.Enum(new[] { "Cloud" }, ItemType.All).IsOK);
            try
            {
                client.SetOfflineMode(true);
                // In offline mode Cloud fails while Zonerama still answers.
                Assert.False(client.Enum(new[] { "Cloud" }, ItemType.All).IsOK);
                Assert.True(client.Enum(new[] { "Zonerama" }, ItemType.All).IsOK);
            }
            finally
            {
                // Turned off in finally, so later tests sharing the back end find Cloud online.
                client.SetOfflineMode(false);
            }
            Assert.True(client.Enum(new[] { "Cloud" }, ItemType.All).IsOK);
        }

        [Fact]
        public void SessionEnd_RollsBackTheCloudTransactionAndCountsDown()
        {
            var client = backEnd.SignIn();
            var folder = NewFolder(client, "Cloud");
            // Instances counts the live service instances; signing in one more session raises it
            // by 1.
            var instances = Interlocked.Read(ref WcfApiService.Instances);
            var closing = backEnd.SignIn();
            Assert.Equal(instances + 1, Interlocked.Read(ref WcfApiService.Instances));
            closing.BeginTrans(folder, TransType.Optimistic);
            var created = Helper.PathAdd(folder, closing.CreateFolder(folder, "in transaction").Result.Id);

            // Closing the session ends its instance and rolls back its open transaction, so the
            // folder created inside it is gone.
            Close(closing, instances);
            Assert.Equal(ErrorCode.NotFound, client.Get(created).Error.Code);

            // Another session of the account rolls the remote's transaction back: the closing session's rollback
            // is refused, and the back end goes on serving.
            closing = backEnd.SignIn();
            Assert.True(closing.BeginTrans(folder, TransType.Optimistic).IsOK);
            // Rolled back by the other session, before the closing session's own rollback.
            Assert.True(client.Rollback(folder).IsOK);
            Close(closing, instances);
            // A new session can still list Cloud after the refused rollback.
            Assert.True(backEnd.SignIn().Enum(new[] { "Cloud" }, ItemType.All).IsOK);
        }

        static void Close(IWcfApiService session, long instances)
        {
            ((ICommunicationObject)session).Close();
            // The instance count falls after Close returns, so this waits up to 50 × 100 ms = 5 s
            // for it to drop back.
            for (int i = 0; i < 50 && Interlocked.Read(ref WcfApiService.Instances) > instances; i++)
                Thread.Sleep(100);
            Assert.Equal(instances, Interlocked.Read(ref WcfApiService.Instances));
        }

        [Fact]
        public void Diagnostics_TimeoutSleepAndConsole()
        {
            var client = backEnd.SignIn();
            client.OpenConsole();
            client.Sleep(10);
            // Sleep and Timeout with 10 both answer OK.
            var response = client.Timeout(10);
            Assert.True(response.IsOK);
            // Nothing changes between the calls, so GetChanges reports the same change number as
            // the Timeout response.
            Assert.Equal(client.GetChanges(null, 0, ItemType.All).ChangeNumber, response.ChangeNumber);
        }
    }
}
