// Stand-in for the remote services that the back end calls (Zonerama, Mobile Photos, Facebook, Cloud)
// and for the account service. It keeps each account's four trees in memory and does the real work on them.
namespace RemoteStub
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Threading;
    using System.Xml.Serialization;
    using WcfServiceLibrary;
    using WcfServiceLibrary.ContractTypes;
    using WcfServiceLibrary.InsightAccount;
    using Response = WcfServiceLibrary.Response;

    public class Account
    {
        public string Token;
        public ulong ZAID;
        public string Email;
        public bool FacebookLinked;
        public readonly Dictionary<string, RemoteTree> Trees = new[] { "zonerama", "mobilephotos", "facebook", "cloud" }.ToDictionary(a => a, a => new RemoteTree());
    }

    /// <summary>
    /// HTTP server: "{prefix}account/AccessToken?access_token=…" answers an XML AccessTokenResponse;
    /// "POST {prefix}{service}/{Operation}" with JSON arguments runs the operation on the account's tree of that service
    /// and answers a JSON Response, an error with a non-2xx status.
    /// </summary>
    public class RemoteServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly List<Account> accounts;

        public RemoteServer(string prefix, string accountsFile)
        {
            listener.Prefixes.Add(prefix);
            accounts = File.ReadAllLines(accountsFile)
                .Where(a => a.Trim().Length > 0 && !a.StartsWith("#"))
                .Select(a => a.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                .Select(a => new Account { Token = a[0], ZAID = ulong.Parse(a[1]), Email = a[2], FacebookLinked = a[3] == "linked" })
                .ToList();
        }

        public void Start()
        {
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The Accept-Language of the last request to a service.
        /// </summary>
        public string LastCulture { get; private set; }

        public void SetFacebookLink(string token, bool linked)
        {
            lock (accounts)
                accounts.Single(a => a.Token == token).FacebookLinked = linked;
        }

        public void Dispose()
        {
            listener.Close();
        }

        void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                lock (accounts)
                    Answer(context);
            }
        }

        void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            var parts = request.Url.AbsolutePath.Trim('/').Split('/');
            try
            {
                if (parts[0] == "account")
                {
                    var token = request.QueryString["access_token"];
                    var account = accounts.SingleOrDefault(a => a.Token == token);
                    var answer = account == null
                        ? new AccessTokenResponse { Error = AccessTokenErrors.INVALID_GRANT, ErrorSpecified = true, ErrorDescription = "Unknown access token." }
                        : new AccessTokenResponse { AccessToken = token, Account = new QuaretixAccount { ID = account.ZAID, IDSpecified = true, Email = account.Email } };
                    var xml = new StringWriter();
                    new XmlSerializer(typeof(AccessTokenResponse)).Serialize(xml, answer);
                    Write(context, 200, "application/xml", xml.ToString());
                    return;
                }
                LastCulture = request.Headers["Accept-Language"];
                var owner = accounts.SingleOrDefault(a => "Bearer " + a.Token == request.Headers["Authorization"]);
                if (owner == null)
                    throw new RemoteException(ErrorCode.InvalidToken, "Unknown access token.");
                if (parts[0] == "facebook" && !accounts.Any(a => a.ZAID.ToString() == request.Headers["ZAID"] && a.FacebookLinked))
                    throw new RemoteException(ErrorCode.RequireAuthorization, "The account's Facebook link is not set.");
                if (parts.Length != 2 || !owner.Trees.TryGetValue(parts[0], out var tree))
                    throw new RemoteException(ErrorCode.NotFound, $"Unknown address {request.Url.AbsolutePath}.");
                string body;
                using (var reader = new StreamReader(request.InputStream))
                    body = reader.ReadToEnd();
                var result = tree.Run(parts[1], JObject.Parse(body));
                Write(context, 200, "application/json", JsonConvert.SerializeObject(new Response<object> { Result = result }));
            }
            catch (RemoteException ex)
            {
                var status = ex.Code == ErrorCode.NotFound ? 404 : ex.Code == ErrorCode.InvalidToken ? 401
                    : ex.Code == ErrorCode.NotAllowed || ex.Code == ErrorCode.RequireAuthorization ? 403
                    : ex.Code == ErrorCode.AlreadyExists ? 409 : 400;
                Write(context, status, "application/json", JsonConvert.SerializeObject(Response.Failed(ex.Code, ex.Message)));
            }
            catch (Exception ex)
            {
                Write(context, 500, "application/json", JsonConvert.SerializeObject(Response.UnknownError(ex)));
            }
        }

        static void Write(HttpListenerContext context, int status, string contentType, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// RemoteStub.exe [prefix] [accounts file]
        /// </summary>
        static void Main(string[] args)
        {
            var prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8731/";
            var file = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.txt");
            using (var server = new RemoteServer(prefix, file))
            {
                server.Start();
                Console.WriteLine($"Remote stand-in listens at {prefix}");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }

    public class RemoteException : Exception
    {
        public ErrorCode Code { get; }

        public RemoteException(ErrorCode code, string message) : base(message)
        {
            Code = code;
        }
    }
}
