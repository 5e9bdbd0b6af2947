namespace BackEnd.Tests
{
    using RemoteStub;
    using System;
    using System.Configuration;
    using System.IO;
    using System.ServiceModel;
    using WcfServiceLibrary;
    using Xunit;

    /// <summary>
    /// The remote stand-in and the back end, started in the test process at the addresses of the program's settings.
    /// </summary>
    public class BackEndFixture : IDisposable
    {
        public readonly RemoteServer Remote;
        readonly ServiceHost host;
        readonly string address = ConfigurationManager.AppSettings["ApiAddress"];

        public BackEndFixture()
        {
            Remote = new RemoteServer("http://127.0.0.1:8731/", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.txt"));
            Remote.Start();
            host = Program.Start(address);
        }

        /// <summary>
        /// A client session of its own, not signed in.
        /// </summary>
        public IWcfApiService Open()
        {
            return new ChannelFactory<IWcfApiService>(Program.CreateBinding(), address).CreateChannel();
        }

        /// <summary>
        /// A client session signed in as the account.
        /// </summary>
        public IWcfApiService SignIn(string token = "alice-token")
        {
            var client = Open();
            Assert.True(client.Init("en", token, "device-1", "tests").IsOK);
            return client;
        }

        public void Dispose()
        {
            host.Close();
            Remote.Dispose();
        }
    }

    [CollectionDefinition("BackEnd")]
    public class BackEndCollection : ICollectionFixture<BackEndFixture>
    {
    }
}
