namespace WcfServiceLibrary.Services
{
    using System.Net;

    public class CloudService : RemoteService
    {
        public CloudService(string accessToken, string culture, Logger log, string deviceId)
            : base("Cloud", accessToken, culture, log)
        {
            Headers["DeviceId"] = deviceId;
        }

        /// <summary>
        /// In offline mode the Cloud can not be reached.
        /// </summary>
        public static void CheckNetworkErrors()
        {
            if (WcfApiService.OffineMode)
                throw new WebException("The Cloud is offline.", WebExceptionStatus.ConnectFailure);
        }

        /// <summary>
        /// The session ends: an open transaction is rolled back.
        /// </summary>
        public void OnClose()
        {
            if (Transaction != null)
                Rollback();
        }
    }
}
