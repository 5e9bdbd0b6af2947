/*
 * Resolves an access token to its account: it asks the service at the configured URL for XML,
 * reads it as an AccessTokenResponse and copies the account's fields onto this instance, which
 * keeps the result for later use.
 */
namespace WcfServiceLibrary.ContractTypes
{
    using System;
    using System.Configuration;
    using System.IO;
    using System.Net;
    using System.Xml.Serialization;

    public partial class QuaretixAccount
    {
        /// <summary>
        /// Asks the account service (setting "AccountServiceUrl") who owns the token, takes that account's fields
        /// and returns its ID; 0 when the answer carries an error.
        /// </summary>
        public ulong GetZAID(string accessToken)
        {
            string xml;
            // The token is URL-escaped and a null token is sent as an empty value; a failed
            // download throws a WebException instead of returning 0.
            using (var client = new WebClient())
                xml = client.DownloadString(ConfigurationManager.AppSettings["AccountServiceUrl"] + "AccessToken?access_token=" + Uri.EscapeDataString(accessToken ?? ""));
            var response = (AccessTokenResponse)new XmlSerializer(typeof(AccessTokenResponse)).Deserialize(new StringReader(xml));
            // Any of these three cases returns before a field is copied, so the instance keeps
            // whatever values it had.
            if (response.Error != null || response.AccountOperationError != null || response.Account == null)
                return 0;
            var account = response.Account;
            // Each ...Specified flag is copied along with its value, because XmlSerializer writes
            // an optional element only when its flag is true.
            CustomerType = account.CustomerType;
            CustomerTypeSpecified = account.CustomerTypeSpecified;
            Email = account.Email;
            ID = account.ID;
            IDSpecified = account.IDSpecified;
            IsNew = account.IsNew;
            IsNewSpecified = account.IsNewSpecified;
            Language = account.Language;
            Password = account.Password;
            PasswordHash = account.PasswordHash;
            State = account.State;
            StateSpecified = account.StateSpecified;
            // The ID is returned as copied, even when IDSpecified is false.
            return ID;
        }
    }
}
