namespace WcfServiceLibrary
{
    using System;
    using System.Configuration;
    using System.ServiceModel;
    using System.Threading;
    using System.Xml;

    public static class Program
    {
        /// <summary>
        /// NetTcpBinding without security, with message size and reader quotas raised for images and files; clients use it too.
        /// </summary>
        public static NetTcpBinding CreateBinding()
        {
            return new NetTcpBinding(SecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                ReaderQuotas = XmlDictionaryReaderQuotas.Max,
            };
        }

        /// <summary>
        /// Hosts WcfApiService through IWcfApiService at the address.
        /// </summary>
        public static ServiceHost Start(string address)
        {
            var host = new ServiceHost(typeof(WcfApiService));
            host.AddServiceEndpoint(typeof(IWcfApiService), CreateBinding(), address);
            // Mono does not apply IServiceBehavior attributes of the service class.
            if (host.Description.Behaviors.Find<InstanceProviderBehaviorAttribute>() == null)
                host.Description.Behaviors.Add(new InstanceProviderBehaviorAttribute());
            host.Open();
            return host;
        }

        static void Main()
        {
            var address = ConfigurationManager.AppSettings["ApiAddress"];
            var host = Start(address);
            Console.WriteLine($"WcfApiService listens at {address}");
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };
            stop.WaitOne();
            host.Close();
        }
    }
}
