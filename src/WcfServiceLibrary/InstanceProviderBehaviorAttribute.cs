/*
 * A service behavior that makes itself the instance provider of every endpoint, so WCF gets each
 * service object from GetInstance. It is applied as an attribute or added by Program.Start when it
 * is missing. One object serves all sessions, and the only shared state is the static counter
 * WcfApiService.Instances.
 */
namespace WcfServiceLibrary
{
    using System;
    using System.Collections.ObjectModel;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;
    using System.Threading;

    /// <summary>
    /// Creates each session's WcfApiService, counts WcfApiService.Instances and, when the session ends, calls OnClose and counts down.
    /// </summary>
    public class InstanceProviderBehaviorAttribute : Attribute, IServiceBehavior, IInstanceProvider
    {
        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            // Runs when the host opens, after the endpoints exist; every endpoint of every channel
            // dispatcher gets this same provider.
            foreach (ChannelDispatcher channelDispatcher in serviceHostBase.ChannelDispatchers)
                foreach (var endpointDispatcher in channelDispatcher.Endpoints)
                    endpointDispatcher.DispatchRuntime.InstanceProvider = this;
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }

        public object GetInstance(InstanceContext instanceContext)
        {
            // The overload without a message delegates to the one below, which ignores the
            // message.
            return GetInstance(instanceContext, null);
        }

        public object GetInstance(InstanceContext instanceContext, Message message)
        {
            var service = new WcfApiService();
            // Instances is static and changed from many threads, so it uses Interlocked.
            Interlocked.Increment(ref WcfApiService.Instances);
            // The handler captures this service, so its OnClose and the decrement pair with this
            // increment once the instance context closes.
            instanceContext.Closed += (sender, e) =>
            {
                service.OnClose();
                Interlocked.Decrement(ref WcfApiService.Instances);
            };
            return service;
        }

        /// <summary>
        /// The session's end is handled on InstanceContext.Closed (Mono never calls this).
        /// </summary>
        public void ReleaseInstance(InstanceContext instanceContext, object instance)
        {
        }
    }
}
