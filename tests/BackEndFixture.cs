namespace BackEnd.Tests
{
    using RemoteStub;
    using System;
    using System.Collections.Generic;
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
        /// Every channel that Open hands out is kept here, so that CloseSessions can end it.
        /// </summary>
        readonly List<ICommunicationObject> sessions = new List<ICommunicationObject>();

        /// <summary>
        /// A client session of its own, not signed in; CloseSessions ends it.
        /// </summary>
        public IWcfApiService Open()
        {
            var client = new ChannelFactory<IWcfApiService>(Program.CreateBinding(), address).CreateChannel();
            sessions.Add((ICommunicationObject)client);
            return client;
        }

        public void CloseSessions()
        {
            foreach (var session in sessions)
                session.Abort();
            sessions.Clear();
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
            // Client sessions end first, then the host, then the remote that the host calls.
            CloseSessions();
            host.Close();
            Remote.Dispose();
        }
    }

    [CollectionDefinition("BackEnd")]
    public class BackEndCollection : ICollectionFixture<BackEndFixture>
    {
    }
}
