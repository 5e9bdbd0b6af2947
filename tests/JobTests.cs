namespace BackEnd.Tests
{
    using System.Linq;
    using WcfServiceLibrary;
    using WcfServiceLibrary.ContractTypes;
    using Xunit;

    [Collection("BackEnd")]
    public class JobTests
    {
        readonly BackEndFixture backEnd;

        public JobTests(BackEndFixture backEnd)
        {
            this.backEnd = backEnd;
        }

        [Fact]
        public void Browse_RootListsTheFourServices()
        {
            var client = backEnd.SignIn();
            var response = client.Enum(new string[0], ItemType.All);
            Assert.True(response.IsOK);
            Assert.Equal(new[] { "Zonerama", "MobilePhotos", "Facebook", "Cloud" }, response.Result.Select(a => a.Id));
        }
    }
}
