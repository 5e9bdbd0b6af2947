namespace WcfServiceLibrary.Services
{
    using WcfServiceLibrary.ContractTypes;

    public class FacebookService : RemoteService
    {
        /// <summary>
        /// The remote tells by the account's ID whose Facebook link to use.
        /// </summary>
        public FacebookService(string accessToken, QuaretixAccount account, string culture, Logger log)
            : base("Facebook", accessToken, culture, log)
        {
            Headers["ZAID"] = account.ID.ToString();
        }
    }
}
