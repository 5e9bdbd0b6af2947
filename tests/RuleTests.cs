/*
 * Integration tests that drive the running back end through clients opened from the shared
 * BackEndFixture, checking sign-in and culture, paused change numbering, pessimistic transactions,
 * image handling, piped uploads and locked local files. Being in the BackEnd collection, these
 * tests share one fixture and run one at a time; most work in a fresh folder from
 * JobTests.NewFolder, and Dispose closes the sessions each test opened.
 */
namespace BackEnd.Tests
{
    using System;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Text;
    using WcfServiceLibrary;
    using WcfServiceLibrary.ContractTypes;
    using Xunit;
    using RotateFlipType = System.Drawing.RotateFlipType;

    /// <summary>
    /// The rules the jobs rest on, through a client of the running back end.
    /// </summary>
    [Collection("BackEnd")]
    public class RuleTests : IDisposable
    {
        readonly BackEndFixture backEnd;

        public RuleTests(BackEndFixture backEnd)
        {
            this.backEnd = backEnd;
        }

        /// <summary>
        /// xUnit calls this after every test, so sessions close even when an assertion fails.
        /// </summary>
        public void Dispose()
        {
            backEnd.CloseSessions();
        }

        [Fact]
        public void Init_MapsAnUnknownCultureToEnglishAndRefusesAWrongToken()
        {
            var client = backEnd.Open();
            // The culture reaches the remote side only on a call that uses it, here an Enum of
            // Zonerama, and fr-FR arrives there as en-US.
            Assert.True(client.Init("fr-FR", "alice-token", "device-1", "tests").IsOK);
            client.Enum(new[] { "Zonerama" }, ItemType.All);
            Assert.Equal("en-US", backEnd.Remote.LastCulture);

            var wrong = backEnd.Open();
            // After a refused token the client stays refused, and later calls answer the same
            // code.
            Assert.Equal(ErrorCode.AccountCredentialsInvalid, wrong.Init("en", "wrong-token", "device-1", "tests").Error.Code);
            Assert.Equal(ErrorCode.AccountCredentialsInvalid, wrong.Enum(new[] { "Cloud" }, ItemType.All).Error.Code);
        }

        [Fact]
        public void SetChanges_HoldsTheChangeNumberUntilTheLastRunning()
        {
            var client = backEnd.SignIn();
            var folder = JobTests.NewFolder(client, "Cloud");
            var number = client.Get(folder).ChangeNumber;
            // Pausing is counted, so two Paused calls need two Running calls; while paused,
            // changes neither advance the number nor show up in GetChanges.
            client.SetChanges(ChangesState.Paused);
            client.SetChanges(ChangesState.Paused);
            try
            {
                Assert.Equal(number, client.CreateFolder(folder, "a").ChangeNumber);
                Assert.Empty(client.GetChanges(folder, number + 1, ItemType.All).Result);
                client.SetChanges(ChangesState.Running);
                Assert.Equal(number, client.Get(folder).ChangeNumber);
            }
            finally
            {
                // The second Running sits in finally so a failed assertion cannot leave the shared
                // back end paused for later tests.
                client.SetChanges(ChangesState.Running);
            }
            // Once resumed, the held change is reported once, as number+1.
            Assert.Equal(number + 1, client.Get(folder).ChangeNumber);
            Assert.Single(client.GetChanges(folder, number + 1, ItemType.All).Result);
        }

        [Fact]
        public void PessimisticTransaction_HoldsChangesUntilCommitAndDropsThemOnRollback()
        {
            var client = backEnd.SignIn();
            var folder = JobTests.NewFolder(client, "MobilePhotos");
            var number = client.Enum(folder, ItemType.All).ChangeNumber;

            // The transaction's own Enum sees the new folder at once, but its change is published
            // only by Commit.
            Assert.True(client.BeginTrans(folder, TransType.Pessimistic).IsOK);
            client.CreateFolder(folder, "kept");
            Assert.Single(client.Enum(folder, ItemType.All).Result);
            Assert.Empty(client.GetChanges(folder, number + 1, ItemType.All).Result);
            Assert.True(client.Commit(folder).IsOK);
            Assert.Single(client.GetChanges(folder, number + 1, ItemType.All).Result);

            number = client.Enum(folder, ItemType.All).ChangeNumber;
            Assert.True(client.BeginTrans(folder, TransType.Pessimistic).IsOK);
            client.CreateFolder(folder, "dropped");
            // Rollback discards both the folder and its change, so only kept remains.
            Assert.True(client.Rollback(folder).IsOK);
            Assert.Empty(client.GetChanges(folder, number + 1, ItemType.All).Result);
            Assert.Equal("kept", client.Enum(folder, ItemType.All).Result.Single().DisplayName);
        }

        [Fact]
        public void Images_NeverEnlargedKeepTheirFormatAndMustBeImages()
        {
            var client = backEnd.SignIn();
            var folder = JobTests.NewFolder(client, "Cloud");
            var png = JobTests.Png(30, 10);
            var file = Helper.PathAdd(folder, client.CreateFile(folder, "a.png", png).Result.Id);
            // A 30 by 10 image asked for at up to 300 by 300 comes back as its original bytes,
            // never enlarged.
            Assert.Equal(png, client.GetImage(file, 300, 300).Result);

            var version = client.Get(file).Result.Version;
            // A rotate-flip that changes nothing leaves the version as it was.
            Assert.Equal(version, client.UpdateImage(file, RotateFlipType.RotateNoneFlipNone, false).Result.Version);
            // A horizontal flip moves column 0 to column 29 of this 30-wide image, and the result
            // stays PNG.
            client.UpdateImage(file, RotateFlipType.RotateNoneFlipX, false);
            using (var image = JobTests.Image(client.GetImage(file, 300, 300).Result))
            {
                Assert.Equal(ImageFormat.Png, image.RawFormat);
                Assert.Equal(System.Drawing.Color.Red.ToArgb(), image.GetPixel(29, 0).ToArgb());
            }

            var text = Helper.PathAdd(folder, client.CreateFile(folder, "a.txt", Encoding.UTF8.GetBytes("text")).Result.Id);
            // A text file answers InvalidParams both when read and when updated as an image.
            Assert.Equal(ErrorCode.InvalidParams, client.GetImage(text, 10, 10).Error.Code);
            Assert.Equal(ErrorCode.InvalidParams, client.UpdateImage(text, RotateFlipType.Rotate90FlipNone, false).Error.Code);
        }

        [Fact]
        public void Pipe_EndingEarlyAnswersAborted()
        {
            var client = backEnd.SignIn();
            var folder = JobTests.NewFolder(client, "Zonerama");
            // The upload answers Cancelled, and the folder stays empty, so no partial file is
            // kept.
            var response = JobTests.WritePipe(new byte[] { 1, 2 }, 10, pipe => client.Pipe_CreateFile(folder, "a.jpg", pipe));
            Assert.Equal(ErrorCode.Cancelled, response.Error.Code);
            Assert.Empty(client.Enum(folder, ItemType.All).Result);
        }

        [Fact]
        public void LocalFile_LockedByAWriterAnswersSharingViolation()
        {
            var client = backEnd.SignIn();
            var folder = JobTests.NewFolder(client, "Cloud");
            var file = Helper.PathAdd(folder, client.CreateFile(folder, "a.jpg", new byte[] { 1 }).Result.Id);
            // GetTempFileName creates an empty file, and FileShare.None blocks every other open
            // until the using block ends.
            var local = Path.GetTempFileName();
            using (File.Open(local, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                Assert.Equal(ErrorCode.SharingViolation, client.File_CreateFile(folder, "b.jpg", local).Error.Code);
                Assert.Equal(ErrorCode.SharingViolation, client.File_UpdateFileStream(file, local, "").Error.Code);
            }
            // Once the handle is closed, the same local file uploads normally.
            Assert.True(client.File_CreateFile(folder, "b.jpg", local).IsOK);
        }
    }
}
