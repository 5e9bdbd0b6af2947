namespace WcfServiceLibrary.Services
{
    using System;
    using System.Net;

    public class CloudService : RemoteService
    {
        public CloudService(string accessToken, string culture, Logger log, string deviceId)
            : base("Cloud", accessToken, culture, log)
        {
            // Added after Authorization and Accept-Language in Call, and sent with every request
            // this instance makes.
            Headers["DeviceId"] = deviceId;
        }

        /// <summary>
        /// In offline mode the Cloud can not be reached.
        /// </summary>
        public static void CheckNetworkErrors()
        {
            // ConnectFailure makes offline mode fail the way an unreachable host does.
            if (WcfApiService.OfflineMode)
                throw new WebException("The Cloud is offline.", WebExceptionStatus.ConnectFailure);
        }

        /// <summary>
        /// The session ends: an open transaction is rolled back. A rollback that fails is logged, not thrown:
        /// this runs in the session's InstanceContext.Closed handler, where an exception ends the whole back end.
        /// </summary>
        public void OnClose()
        {
            try
            {
                // Transaction is non-null only between a successful BeginTrans and a successful
                // Commit or Rollback, so null means there is nothing to undo.
                if (Transaction != null)
                    Rollback();
            }
            catch (Exception ex)
            {
                Log.Error($"Cloud rollback at the session's end: {ex.Message}");
            }
        }
    }
}
