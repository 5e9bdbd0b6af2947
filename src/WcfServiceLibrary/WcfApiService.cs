/*
 * Exposes one client session's path-based operations (get, list, find, create, rename, delete,
 * sort, metadata, images, streams, transactions) and routes each call to one of four lazily built
 * backend services chosen from the path. Init must come first: it normalizes the culture and
 * validates the access token, and GetService refuses every backend call until a token is stored.
 * Each public operation follows the same pattern: it calls OnExecuting to set the thread culture
 * and start timing, then returns through OnResponse or OnError. Those two stamp the current change
 * number, remember authorization failures and log the elapsed time. The item cache, the change
 * lists, the pause counter and the authorization maps are static, so all sessions share them,
 * while the backend instances, token and timing state belong to one session.
 */
namespace WcfServiceLibrary
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Runtime.Serialization.Json;
    using System.ServiceModel;
    using System.Threading;
    using System.IO.Pipes;
    using WcfServiceLibrary.Services;
    using ZoneramaLib;
    using WcfServiceLibrary.ContractTypes;
    using RotateFlipType = System.Drawing.RotateFlipType;

    /// <summary>
    /// Per-session instances with single concurrency mean that one client's calls run one at a time
    /// on this object, so the instance fields need no locking. The static fields are shared by
    /// every session, so they are guarded with lock or Helper.Lock.
    /// </summary>
    [InstanceProviderBehavior]
    [ServiceBehavior(
            ConcurrencyMode = ConcurrencyMode.Single, 
            InstanceContextMode = InstanceContextMode.PerSession,
            IncludeExceptionDetailInFaults = true)]
    public class WcfApiService: IWcfApiService
    {
        /// <summary>
        /// Maps an account id to the moment its backends were last declared stale. It is written
        /// when credentials fail or RefreshAuthorization runs, and RequireAuthorizationFunc reads
        /// it so that every session of that account drops its backends on its next call. Every
        /// access goes through Helper.Lock on this dictionary.
        /// </summary>
        private static Dictionary<ulong, DateTime> RequireAuthorization = new Dictionary<ulong, DateTime>();
        public static long Instances = 0;
        /// <summary>
        /// Account id returned by GetZAID during Init. Zero means Init has not validated a token,
        /// and Init treats zero as invalid credentials. Used as the key into RequireAuthorization.
        /// </summary>
        ulong zaid = 0;
        /// <summary>
        /// Stays null until Init succeeds, and GetService throws AccountCredentialsInvalid while it
        /// is null or empty, so no backend can be reached before Init.
        /// </summary>
        string accessToken = null;
        QuaretixAccount za = null;
        

        /// <summary>
        /// Creates the account object on first use and keeps it for the session. Init uses it to
        /// resolve the token to an account id, and the Facebook-path backend receives it when it is
        /// built.
        /// </summary>
        private QuaretixAccount QuaretixAccount
        {
            get
            {
                if (za == null)
                    za = new QuaretixAccount();
                return za;
            }
        }
        /// <summary>
        /// One cached backend per path kind. GetService builds each one on demand, rebuilds it when
        /// IsValid reports false, and RequireAuthorizationFunc nulls all four when an account-wide
        /// reauthorization is newer than this session's.
        /// </summary>
        ZoneramaService Zonerama = null;
        MobilePhotosService MobilePhotos = null;
        FacebookService Facebook = null;
        CloudService Cloud = null;

        /// <summary>
        /// Keyed by the formatted path string. While an entry exists, GetService throws the stored
        /// RequireAuthorization response for that exact path without contacting the backend.
        /// OnResponse adds entries, and only OnAuthorize removes them, clearing all of them at once
        /// for every session.
        /// </summary>
        private static Dictionary<string, Response> RequireAuthorizationResponseCache = new Dictionary<string, Response>();

        /// <summary>
        /// Item cache shared by all sessions. _get, Enum and Find read it unless the backend is in
        /// a pessimistic transaction, and successful backend reads write into it.
        /// </summary>
        public static Cache Cache = new Cache();
        /// <summary>
        /// Global change journal. Its Number is the ChangeNumber stamped on every response, and
        /// Enum and Find compare against it to detect concurrent edits. It is given the shared
        /// Cache as its Cache property.
        /// </summary>
        public static ChangeList Changes = new ChangeList { Cache = Cache };
        /// <summary>
        /// Holds changes made while a backend is in a pessimistic transaction. Commit copies them
        /// into Changes, and Rollback discards them.
        /// </summary>
        public static ChangeList TRANS_Changes = new ChangeList();
        /// <summary>
        /// Nesting counter plus the change number captured when the first pause began. It also
        /// serves as the lock object for every read or write of the pause state.
        /// </summary>
        public static ChangesPause ChangesPause = new ChangesPause();

        /// <summary>
        /// Icon bytes keyed by icon id. Only ids downloaded over http or https are stored here.
        /// </summary>
        private static Dictionary<string, byte[]> icons = new Dictionary<string, byte[]>();

        /// <summary>
        /// Time this session last authorized, set by Init and advanced by RequireAuthorizationFunc.
        /// While it is null, the comparison in RequireAuthorizationFunc is false, so no reset
        /// happens before Init.
        /// </summary>
        DateTime? authorized = null;
        /// <summary>
        /// Default until Init replaces it with a normalized culture. It is applied to the calling
        /// thread in OnExecuting and handed to each backend when it is built.
        /// </summary>
        string culture = "cs-CZ";
        string deviceId = null;
        Logger Log = new Logger();
        /// <summary>
        /// The stopwatch and executingLog work as a pair: OnExecuting sets both, and OnExecuted
        /// writes one timing line and then clears the text, so a second OnExecuted for the same
        /// call logs nothing.
        /// </summary>
        System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
        string executingLog = "";
        /// <summary>
        /// Both settings are process-wide. Turning off Expect100Continue makes HTTP requests send
        /// their body without waiting for a 100-Continue reply, and the default proxy authenticates
        /// with the current user's network credentials. Every new session applies them again.
        /// </summary>
        public WcfApiService()
        {
            ServicePointManager.Expect100Continue = false;
            WebRequest.DefaultWebProxy.Credentials = CredentialCache.DefaultNetworkCredentials;
        }


        /// <summary>
        /// There is no OnExecuting call here, so the timing log in OnResponse has no text of its
        /// own to print. Only non-empty change sets are logged.
        /// </summary>
        public Response<Change[]> GetChanges(string[] path, long firstNumber, ItemType filter)
        {
            try
            {
                // While paused, the method answers with an empty set and the number frozen at
                // pause time, skipping OnResponse. If the pause began at 40 and Changes.Number
                // reaches 45 meanwhile, clients still see 40 until the last resume.
                lock (ChangesPause)
                    if (ChangesPause.Counter > 0)
                        return new Response<Change[]> { ChangeNumber = ChangesPause.ChangeNumber, Result = new Change[] { } };
                var changes = Changes.GetChanges(path, firstNumber, filter);
                if (changes.Length > 0)
                    Log.Write($"CHANGES:{string.Join(", ", changes.Select(a=>a.ChangeType))} (path:{Helper.FormatPath(path)} ({changes[0].ItemType}) firstNumber:{firstNumber})");
                return (Response<Change[]>)OnResponse(new Response<Change[]> { Result = changes }, path);
            }
            catch (Exception ex)
            {
                return (Response<Change[]>)OnError(ex, path);

            }
        }
        /// <summary>
        /// Pauses nest. The first Paused captures Changes.Number, and each later Paused only
        /// increments the counter. Any other state decrements the counter but never below zero, so
        /// Paused, Paused, Resume leaves the counter at 1 and the pause still active, and an extra
        /// resume at 0 is ignored.
        /// </summary>
        public void SetChanges(ChangesState state)
        {
            lock (ChangesPause)
                if (state == ChangesState.Paused)
                {
                    if (ChangesPause.Counter == 0)
                        ChangesPause.ChangeNumber = Changes.Number;
                    ChangesPause.Counter++;
                }
                else if (ChangesPause.Counter > 0)
                    ChangesPause.Counter--;
        }
        /// <summary>
        /// Checks run in a fixed order: a stored token, a non-empty path, a remembered
        /// authorization failure for this path, then an account-wide reset. The first matching path
        /// kind then picks the backend, which is rebuilt if missing or no longer valid. Operations
        /// that call this twice, such as through _get and then directly, get the same instance
        /// back. An unrecognised path throws, and the callers' catch blocks turn that into an error
        /// response.
        /// </summary>
        IService GetService(string[] path)
        {
            if (string.IsNullOrEmpty(accessToken))
                throw new ResponseException(Response.AccountCredentialsInvalid);

            if (path == null)
                throw new Exception("GetService() path is null.");
            if (path.Length == 0)
                throw new Exception("GetService() path is empty.");

            // The key must be formatted exactly as in OnResponse, because both sides use
            // Helper.FormatPath. A hit rethrows the stored response, so the client gets the same
            // RequireAuthorization error again.
            Helper.Lock(RequireAuthorizationResponseCache, () =>
            {
                if (RequireAuthorizationResponseCache.ContainsKey(Helper.FormatPath(path)))
                    throw new ResponseException(RequireAuthorizationResponseCache[Helper.FormatPath(path)]);
            });

            // Applies any newer account-wide reset before a backend is chosen, so the branches
            // below see null fields and rebuild the backends with the current token.
            Helper.Lock(RequireAuthorization, RequireAuthorizationFunc);

            if (Helper.IsZonerama(path))
            {
                if (Zonerama != null && !Zonerama.IsValid())
                    Zonerama = null;
                if (Zonerama == null)
                    Zonerama = new ZoneramaService(accessToken, culture, Log);

                return Zonerama;
            }
            else if (Helper.IsMobilePhotos(path))
            {
                if (MobilePhotos != null && !MobilePhotos.IsValid())
                    MobilePhotos = null;
                if (MobilePhotos == null)
                    MobilePhotos = new MobilePhotosService(accessToken, culture, Log);

                return MobilePhotos;
            }
            else if (Helper.IsFacebook(path))
            {
                if (Facebook != null && !Facebook.IsValid())
                    Facebook = null;
                if (Facebook == null)
                    Facebook = new FacebookService(accessToken, QuaretixAccount, culture, Log);

                return Facebook;
            }
            else if (Helper.IsCloud(path))
            {
                // Runs on every cloud-path call, before the cached cloud backend is checked or
                // rebuilt.
                CloudService.CheckNetworkErrors();
                if (Cloud != null && !Cloud.IsValid())
                    Cloud = null;
                if (Cloud == null)
                    Cloud = new CloudService(accessToken, culture, Log, deviceId);

                return Cloud;
            }
            else
            {
                throw new Exception($"Unknown service for path {Helper.FormatPath(path)}.");
            }
        }

        /// <summary>
        /// Turns an exception into a response. A ResponseException carries its own response; for
        /// RequireAuthorization, the path's cache entries are removed first so data cached before
        /// reauthorization is not served. An AbortException becomes Aborted. Anything else is
        /// logged and offered to the path's backend for translation, and UnknownError is used if
        /// there is no path or that step fails.
        /// </summary>
        Response OnError(Exception error, string[] path)
        {
            if (error is ResponseException)
            {
                var response = ((ResponseException)error).Response;
                if (response.Error != null && response.Error.Code == ErrorCode.RequireAuthorization)
                {
                    Cache.Remove(path);
                }
                return OnResponse(response, path);
            }
            if (error is AbortException)
                return OnResponse(Response.Aborted, path);

            Log.Error(error.Message);

            Response response2 = null;
            // GetService can itself throw here, for example without a token or for an unknown
            // path. The empty catch lets that fall through to UnknownError instead of escaping
            // from the error handler.
            if (path != null)
                try
                {
                    response2 = GetService(path).OnError(error, path);
                }
                catch { }

            if (response2 == null)
                response2 = Response.UnknownError(error);

            return OnResponse(response2, path);
        }
        /// <summary>
        /// The culture is set on whichever thread runs this call, so backend calls and formatted
        /// messages use the session's culture for that call.
        /// </summary>
        void OnExecuting(string log)
        {
            var cl = new System.Globalization.CultureInfo(culture);
            System.Threading.Thread.CurrentThread.CurrentCulture = cl;
            System.Threading.Thread.CurrentThread.CurrentUICulture = cl;

            executingLog = log;
            Log.Write(log);
            watch.Restart();
        }
        /// <summary>
        /// Writes one line joining the request text, the result and the elapsed milliseconds. A
        /// call slower than 3000 ms gets an extra marker line after it.
        /// </summary>
        void OnExecuted(string log)
        {
            watch.Stop();
            if (!string.IsNullOrEmpty(executingLog))
            {
                Log.Write(executingLog + " => " + log + $" Elapsed: {watch.ElapsedMilliseconds}ms");
                if (watch.ElapsedMilliseconds > 3000)
                {
                    Log.Write(@"!!!!!!!!!!!!!!!!!!!! TIMEOUT !!!!!!!!!!!!!!!!!!!!!!!");
                }
                executingLog = "";
            }
        }
        /// <summary>
        /// Every response leaves through here, after OnError or directly. The ChangeNumber is
        /// stamped from the frozen pause value or the live Changes.Number. It is stamped before the
        /// UnknownAll entry below is added, so that response carries the number from just before
        /// that entry.
        /// </summary>
        Response OnResponse(Response response, string[] path)
        {
            lock (ChangesPause)
                if (ChangesPause.Counter > 0)
                    response.ChangeNumber = ChangesPause.ChangeNumber;
                else
                    response.ChangeNumber = Changes.Number;

            if (!response.IsOK)
            {
                // Remembers the failure for this exact path, so later calls on it fail in
                // GetService without contacting the backend until OnAuthorize clears the map.
                if (response.Error.Code == ErrorCode.RequireAuthorization && path != null)
                {
                    Helper.Lock(RequireAuthorizationResponseCache, () =>
                    {
                        RequireAuthorizationResponseCache[Helper.FormatPath(path)] = response;
                    });
                }
                // Invalid credentials mark the whole account stale, so every session with this
                // zaid drops its backends on its next GetService, this one included because its
                // authorized time is older. The UnknownAll change with no path then tells clients
                // that everything may have changed.
                if (response.Error.Code == ErrorCode.AccountCredentialsInvalid)
                {
                    Helper.Lock(RequireAuthorization, () =>
                    {
                        RequireAuthorization[zaid] = DateTime.Now;
                    });
                    Changes.Add(null, ItemType.Folder, ChangeType.UnknownAll);
                }
            }
            // Uses the response's text as the result half of the timing line started by
            // OnExecuting.
            OnExecuted(response.ToString());

            return response;
        }
        public void Ping()
        {
            Log.Write($"Ping()");
        }
        public void OpenConsole()
        {
            Log.OpenConsole();
        }
        /// <summary>
        /// Forces the same account-wide reset that invalid credentials trigger: each session of
        /// this zaid, this one included, discards its backends on its next call and rebuilds them
        /// with its current token. The paths remembered by RequireAuthorizationResponseCache are
        /// left in place; OnAuthorize clears those.
        /// </summary>
        public void RefreshAuthorization()
        {
            OnExecuting($"RefreshAuthorization()");

            Helper.Lock(RequireAuthorization, () =>
            {
                RequireAuthorization[zaid] = DateTime.Now;
            });
            Changes.Add(null, ItemType.Folder, ChangeType.UnknownAll);

            OnExecuted($"=OK()");
        }
        public Response<Item> Get(string[] path)
        {
            try
            {
                OnExecuting($"Get({Helper.FormatPath(path)})");

                var response = _get(path);
                return (Response<Item>)OnResponse(response, path);
            }
            catch (Exception ex)
            {
                return (Response<Item>)OnError(ex, path);
            }
        }
        /// <summary>
        /// Shared lookup used by Get, UpdateImage and GetItemType, without logging or response
        /// stamping. The root and single-segment service items come from Helper without any backend
        /// call. SingleOrDefault throws if two services share an id, and the caller's catch reports
        /// it. Deeper paths are served from Cache unless the backend is in a pessimistic
        /// transaction. Otherwise the backend is asked and only a successful result is validated
        /// and cached, so errors are never cached.
        /// </summary>
        protected Response<Item> _get(string[] path)
        {
            if (Helper.IsRoot(path))
                return new Response<Item> { Result = Helper.Root };

            if (path.Length == 1)
            {
                Item service = Helper.Services.SingleOrDefault(a=>a.Id==path.Last());
                if (service == null)
                    return Response.NotFound;
                return new Response<Item> { Result = service };
            }
            Item item = null;
            var serv = GetService(path);
            // Equivalent to "not pessimistic": a null Transaction or any other type still uses the
            // cache, and only a pessimistic transaction forces a backend read.
            if (serv.Transaction == null ||
                 serv.Transaction != TransType.Pessimistic)
            {
                item = Cache.Get(path);
                if (item != null)
                {
                    return new Response<Item> { Result = item };
                }
            }
            var response = serv.Get(Helper.PathForService(path));
            if (response.Error == null)
            {
                Helper.Validate(response.Result);
                Cache.Add(path, response.Result);
            }
            return response;
        }
        /// <summary>
        /// Root-level paths (null, empty or ending at the root id) answer with the list of services
        /// without any backend. Deeper paths try the cached listing first, then the backend,
        /// retrying while concurrent changes appear.
        /// </summary>
        public Response<Item[]> Enum(string[] path, ItemType filter = ItemType.All)
        {
            try
            {
                OnExecuting($"Enum(path:{Helper.FormatPath(path)}, filter:{filter})");

                if (path == null || path.Length == 0 || path.Last() == Helper.Root.Id)
                {
                    return (Response<Item[]>)OnResponse(new Response
                    {
                        Result = Helper.Services
                    }, path);
                }

                IService service = GetService(path);
                if (service.Transaction == null ||
                     service.Transaction != TransType.Pessimistic)
                {
                    var items = Cache.Enum(path);
                    if (items != null)
                    {
                        // (a.Type & filter) > 0 keeps items sharing at least one flag with the
                        // filter. Asking for Folder drops files, and All keeps any item whose Type
                        // has a flag set.
                        return (Response<Item[]>)OnResponse(new Response<Item[]>
                        {
                            Result = items.Where(a => (a.Type & filter) > 0).ToArray()
                        },
                        path);
                    }
                }
                // The snapshot is taken before each backend call, and the loop repeats while the
                // journal holds changes for this path numbered after it. With a snapshot of 40,
                // any change recorded from 41 on under this path during the call sends the listing
                // back to the backend with a fresh snapshot. A backend error leaves the loop at
                // once.
                long number;
                Response<Item[]> response;
                do
                {
                    //ak pocas servisneho Enumu nastane zmena, treba to zopakovat 
                    number = Changes.Number;
                    response = service.Enum(Helper.PathForService(path), filter);
                    if (response.Error != null)
                    {
                        return (Response<Item[]>)OnResponse(response, path);
                    }
                }
                while (Changes.GetChanges(path, number + 1, ItemType.All).Length>0);

                // Index stores each item's position in the backend's order. Each child is also
                // cached under its own path, so a following Get on it is answered from Cache.
                for (uint i = 0; i < response.Result.Length; i++) //uint: in webbrowser is Array.prototype.slice.call(items.result).sort()
                {
                    var item = response.Result[i];
                    item.Index = i;
                    Helper.Validate(item);
                    Cache.Add(Helper.PathAdd(path, item.Id), item);
                }
                // Only an unfiltered listing is cached for the folder, because Cache.Enum later
                // serves it as the complete content. A filtered list stored here would hide items
                // from later calls.
                if (filter == ItemType.All)
                    Cache.Add(path, response.Result);
                return (Response<Item[]>)OnResponse(response, path);
            }
            catch (Exception ex)
            {
                return (Response<Item[]>)OnError(ex, path);
            }
        }
        /// <summary>
        /// Same flow as Enum, but the name is also matched. At root level and on a cache hit, the
        /// match compares DisplayName ignoring case. Backend results are cached per item, but the
        /// list itself is never stored because it is only a subset of the folder.
        /// </summary>
        public Response<Item[]> Find(string[] path, string name, ItemType filter = ItemType.All)
        {
            try
            {
                OnExecuting($"Find(path:{Helper.FormatPath(path)}, name:{name}, filter:{filter})");

                if (path == null || path.Length == 0 || path.Last() == Helper.Root.Id)
                {
                    return (Response<Item[]>)OnResponse(new Response
                    {
                        Result = Helper.Services.Where(a => string.Compare(a.DisplayName, name, true) == 0).ToArray()
                    }, path);
                }
                IService service = GetService(path);
                if (service.Transaction == null ||
                     service.Transaction != TransType.Pessimistic)
                {
                    var items = Cache.Enum(path);
                    if (items != null)
                    {
                        return (Response<Item[]>)OnResponse(new Response<Item[]>
                        {
                            Result = items.Where(a => (a.Type & filter) > 0 && string.Compare(a.DisplayName, name, true) == 0).ToArray()
                        },
                        path);
                    }
                }
                long number;
                Response<Item[]> response;
                do
                {
                    //ak pocas servisneho Findu nastane zmena, treba to zopakovat 
                    number = Changes.Number;
                    response = service.Find(Helper.PathForService(path), name, filter);
                    if (response.Error != null)
                    {
                        return (Response<Item[]>)OnResponse(response, path);
                    }
                }
                while (Changes.GetChanges(path, number + 1, ItemType.All).Length > 0);

                for (uint i = 0; i < response.Result.Length; i++) //uint: in webbrowser is Array.prototype.slice.call(items.result).sort()
                {
                    var item = response.Result[i];
                    item.Index = i;
                    Helper.Validate(item);
                    Cache.Add(Helper.PathAdd(path, item.Id), item);
                }
                return (Response<Item[]>)OnResponse(response, path);
            }
            catch (Exception ex)
            {
                return (Response<Item[]>)OnError(ex, path);
            }
        }
        /// <summary>
        /// The global journal is passed to the backend, and no change is recorded here, so any
        /// change entries for a custom operation come from the backend itself. The cache is not
        /// touched.
        /// </summary>
        public Response<Item> CallCustomOp(string[] path, string name)
        {
            try
            {
                OnExecuting($"CallCustomOp(path:{Helper.FormatPath(path)}, name:{name})");

                var item = GetService(path).CallCustomOp(Helper.PathForService(path), name, Changes);
                return (Response<Item>)OnResponse(item, path);
            }
            catch (Exception ex)
            {
                return (Response<Item>)OnError(ex, path);
            }
        }
        /// <summary>
        /// Removes the path from the shared cache, so the next read in any session goes to the
        /// backend. No change entry is recorded.
        /// </summary>
        public void RemoveFromCache(string[] path)
        {
            OnExecuting($"RemoveFromCache({Helper.FormatPath(path)})");

            Cache.Remove(path);

            OnExecuted($"=OK()");
        }
        /// <summary>
        /// Sends a change to the transaction journal while the path's backend is in a pessimistic
        /// transaction, and to the global journal otherwise. Because GetService is called here, a
        /// missing token or unknown path throws to the caller.
        /// </summary>
        public void Changes_Add(string[] path, ItemType itemType, ChangeType changeType, DateTime? dateTime = null)
        {
            var service = GetService(path);
            if (service.Transaction != null &&
                service.Transaction == TransType.Pessimistic)
            {
                TRANS_Changes.Add(path, itemType, changeType, dateTime);
            }
            else
            {
                Changes.Add(path, itemType, changeType, dateTime);
            }
        }
        /// <summary>
        /// The change is recorded at the child path that Helper.PathAdd builds from the parent path
        /// and the new item's Id, not at the parent. The new item is not added to Cache here.
        /// </summary>
        public Response<Item> CreateFolder(string[] path, string name)
        {
            try
            {
                OnExecuting($"CreateFolder(path:{Helper.FormatPath(path)}, name:{name})");

                var item = GetService(path).CreateFolder(Helper.PathForService(path), name);
                if (item.Error == null)
                {
                    Helper.Validate(item.Result);
                    Changes_Add(Helper.PathAdd(path, item.Result.Id), ItemType.Folder, ChangeType.Create);
                }
                return (Response<Item>)OnResponse(item, path);
            }
            catch (Exception ex)
            {
                return (Response<Item>)OnError(ex, path);
            }
        }
        /// <summary>
        /// A null bytes array throws while building the log text, which the catch turns into an
        /// error response before any backend call.
        /// </summary>
        public Response<Item> CreateFile(string[] path, string name, byte[] bytes)
        {
            try
            {
                OnExecuting($"CreateFile(path:{Helper.FormatPath(path)}, name:{name}, bytes:{bytes.Length})");

                var item = GetService(path).CreateFile(Helper.PathForService(path), name, new MemoryStream(bytes));
                if (item.Error == null)
                {
                    Helper.Validate(item.Result);
                    Changes_Add(Helper.PathAdd(path, item.Result.Id), ItemType.File, ChangeType.Create);
                }
                return (Response<Item>)OnResponse(item, path);
            }
            catch (Exception ex)
            {
                return (Response<Item>)OnError(ex, path);
            }
        }
        public Response Delete(string[] path)
        {
            try
            {
                OnExecuting($"Delete({Helper.FormatPath(path)})");

                // GetItemType goes through _get, so an item missing from cache and backend raises
                // a ResponseException and the backend delete never runs.
                var itemType = GetItemType(path); //pred delete treba zistit itemType kvoli Events
                var response = GetService(path).Delete(Helper.PathForService(path));
                if (response.Error == null)
                {
                    Changes_Add(path, itemType, ChangeType.Delete);
                }
                return OnResponse(response, path);
            }
            catch (Exception ex)
            {
                return OnError(ex, path);
            }
        }
        /// <summary>
        /// Sorting is recorded as a Sort change on the folder path itself, with ItemType.Folder.
        /// </summary>
        public Response SortByKey(string[] path, string key, bool descOrNewToBegin)
        {
            try
            {
                OnExecuting($"SortByKey(path:{Helper.FormatPath(path)}, key:{key}, desc:{descOrNewToBegin})");

                var response = GetService(path).SortByKey(Helper.PathForService(path), key, descOrNewToBegin);
                if (response.Error == null)
                {
                    Changes_Add(path, ItemType.Folder, ChangeType.Sort);
                }
                return OnResponse(response, path);
            }
            catch (Exception ex)
            {
                return OnError(ex, path);
            }
        }
        /// <summary>
        /// Only the number of ids is logged. A null array throws before the backend is called.
        /// </summary>
        public Response SortCustom(string[] path, string[] id)
        {
            try
            {
                OnExecuting($"SortCustom(path:{Helper.FormatPath(path)}, id:{id.Length})");

                var response = GetService(path).SortCustom(Helper.PathForService(path), id);
                if (response.Error == null)
                {
                    Changes_Add(path, ItemType.Folder, ChangeType.Sort);
                }
                return OnResponse(response, path);
            }
            catch (Exception ex)
            {
                return OnError(ex, path);
            }
        }
        public Response Rename(string[] path, string name)
        {
            try
            {
                OnExecuting($"Rename(path:{Helper.FormatPath(path)}, name:{name})");

                // The type is read before renaming, and the change is recorded at the path passed
                // in.
                var itemType = GetItemType(path);
                var response = GetService(path).Rename(Helper.PathForService(path), name);
                if (response.Error == null)
                {
                    Changes_Add(path, itemType, ChangeType.Rename);
                }
                return OnResponse(response, path);
            }
            catch (Exception ex)
            {
                return OnError(ex, path);
            }
        }
        /// <summary>
        /// The JSON text is passed to the backend unparsed, and only the metadata name appears in
        /// the log.
        /// </summary>
        public Response UpdateMetadata(string[] path, string name, string jsonValue)
        {
            try
            {
                OnExecuting($"UpdateMetadata(path:{Helper.FormatPath(path)}, name:{name})");

                var itemType = GetItemType(path);
                var response = GetService(path).UpdateMetadata(Helper.PathForService(path), name, jsonValue);
                if (response.Error == null)
                {
                    Changes_Add(path, itemType, ChangeType.UpdateMetadata);
                }
                return OnResponse(response, path);
            }
            catch (Exception ex)
            {
                return OnError(ex, path);
            }
        }
        public Response<Item> UpdateImage(string[] path, RotateFlipType rotateFlip, bool isAdobeRgb)
        {
            try
            {
                OnExecuting($"UpdateImage(path:{Helper.FormatPath(path)}, rotateFlip:{rotateFlip}, isAdobeRgb:{isAdobeRgb})");

                Item item = null;
                // The before-version may come from Cache rather than the backend, so the
                // comparison below is against the last cached version of the item.
                var r = _get(path);
                if (r.Error != null)
                    return (Response<Item>)OnResponse(r, path);
                item = r.Result;
                var response = GetService(path).UpdateImage(Helper.PathForService(path), rotateFlip, isAdobeRgb);
                // The change uses the type from the item read beforehand, and the new item
                // replaces the cached one at the same path.
                if (response.Error == null && item.Version != response.Result.Version) //ak sa nezmenilo, iba sa POSTnulo, tak ani cache ani change
                {
                    Changes_Add(path, item.Type, ChangeType.UpdateImage);
                    Cache.Add(path, response.Result);
                }
                return (Response<Item>)OnResponse(response, path);
            }
            catch (Exception ex)
            {
                return (Response<Item>)OnError(ex, path);
            }
        }
        /// <summary>
        /// Removing an image is recorded with the same UpdateImage change type as changing one. The
        /// cache is left alone.
        /// </summary>
        public Response DeleteImage(string[] path)
        {
            try
            {
                OnExecuting($"DeleteImage(path:{Helper.FormatPath(path)})");

                var itemType = GetItemType(path);
                var response = GetService(path).DeleteImage(Helper.PathForService(path));
                if (response.Error == null)
                {
                    Changes_Add(path, itemType, ChangeType.UpdateImage);
                }
                return OnResponse(response, path);
            }
            catch (Exception ex)
            {
                return OnError(ex, path);
            }
        }
        /// <summary>
        /// The change is always recorded as ItemType.File, whatever type the item at the path has.
        /// </summary>
        public Response UpdateFileStream(string[] path, byte[] bytes, string streamName)
        {
            try
            {
                OnExecuting($"UpdateFileStream(path:{Helper.FormatPath(path)}, bytes:{bytes.Length}, streamName:{streamName})");

                var response = GetService(path).UpdateFileStream(Helper.PathForService(path), new MemoryStream(bytes), streamName);
                if (response.Error == null)
                {
                    Changes_Add(path, ItemType.File, ChangeType.UpdateFileStream);
                }
                return OnResponse(response, path);
            }
            catch (Exception ex)
            {
                return OnError(ex, path);
            }
        }
        public Response<byte[]> GetFileStream(string[] path, string name)
        {
            try
            {
                OnExecuting($"GetFileStream(path:{Helper.FormatPath(path)}, name:{name})");

                Response response = GetService(path).GetFileStream(Helper.PathForService(path), name);
                // A stream result is read into a byte array so the bytes can travel in the
                // response. Any other result, including null on error, is passed on unchanged.
                if (response.Result is Stream)
                {
                    response.Result = Helper.StreamToArray((Stream)response.Result);
                }

                return (Response<byte[]>)OnResponse(response, path);
            }
            catch (Exception ex)
            {
                return (Response<byte[]>)OnError(ex, path);
            }
        }
        public Response DeleteAltStream(string[] path, string name)
        {
            try
            {
                OnExecuting($"DeleteAltStream(path:{Helper.FormatPath(path)}, name:{name})");

                // Deleting an alternate stream is recorded as an UpdateFileStream change on the
                // file.
                var response = GetService(path).DeleteAltStream(Helper.PathForService(path), name);
                if (response.Error==null)
                {
                    Changes_Add(path, ItemType.File, ChangeType.UpdateFileStream);
                }

                return OnResponse(response, path);
            }
            catch (Exception ex)
            {
                return OnError(ex, path);
            }
        }
        public Response DeleteAllStreams(string[] path)
        {
            try
            {
                OnExecuting($"DeleteAllStreams(path:{Helper.FormatPath(path)})");

                // Deleting every stream produces the same single UpdateFileStream change as
                // deleting one of them.
                var response = GetService(path).DeleteAllStreams(Helper.PathForService(path));
                if (response.Error == null)
                {
                    Changes_Add(path, ItemType.File, ChangeType.UpdateFileStream);
                }

                return OnResponse(response, path);
            }
            catch (Exception ex)
            {
                return OnError(ex, path);
            }
        }

        public Response<byte[]> GetImage(string[] path, int maxWidth, int maxHeight)
        {
            try
            {
                OnExecuting($"GetImage(path:{Helper.FormatPath(path)}, maxWidth:{maxWidth}, maxHeight:{maxHeight})");

                // The size limits go to the backend unchanged, and a stream result is copied into
                // bytes the same way as in GetFileStream.
                Response response = GetService(path).GetImage(Helper.PathForService(path), maxWidth, maxHeight);
                if (response.Result is Stream)
                {
                    response.Result = Helper.StreamToArray((Stream)response.Result);
                }

                return (Response<byte[]>)OnResponse(response, path);
            }
            catch (Exception ex)
            {
                return (Response<byte[]>)OnError(ex, path);
            }
        }


        /// <summary>
        /// Vytvori pipu, spusti thread pre citanie, vrati meno pipe aby ho mohol klient pouzit
        /// Ked klient otvori Stream z pipe tak thread zacne citat.
        /// </summary>
        public Response<string> Pipe_GetFileStream(string[] path, string name)
        {
            try
            {
                OnExecuting($"PipeGetFileStream(path:{Helper.FormatPath(path)} name:{name})");

                // A failed backend read is returned as is. On success, the raw backend result, not
                // a byte array, goes to the pipe writer, and the pipe name it returns becomes the
                // result string.
                var response = GetService(path).GetFileStream(Helper.PathForService(path), name);
                if (!response.IsOK)
                    return (Response<string>)OnResponse(response, path);

                return (Response<string>)OnResponse(
                    new Response<string>() { Result = PipeHelper.CreatePipeWriteThread(response.Result, Log) }, path);
            }
            catch (Exception ex)
            {
                return (Response<string>)OnError(ex, path);
            }
        }
        /// <summary>
        /// Vytvori pipu, spusti thread pre citanie, vrati meno pipe aby ho mohol klient pouzit
        /// Ked klient otvori Stream z pipe tak thread zacne citat.
        /// </summary>
        public Response<string> Pipe_GetImage(string[] path, int maxWidth, int maxHeight)
        {
            try
            {
                OnExecuting($"Pipe_GetImage({Helper.FormatPath(path)})");

                // Same pipe handoff as Pipe_GetFileStream, with the image request's size limits
                // passed to the backend.
                var response = GetService(path).GetImage(Helper.PathForService(path), maxWidth, maxHeight);
                if (!response.IsOK)
                    return (Response<string>)OnResponse(response, path);

                return (Response<string>)OnResponse(
                    new Response<string>() { Result = PipeHelper.CreatePipeWriteThread(response.Result, Log) }, path);
            }
            catch (Exception ex)
            {
                return (Response<string>)OnError(ex, path);
            }

        }
        /// <summary>
        /// Otvori pipu ktoru vytvoril klient. Prevedie ju na Stream. Vola Create File. Nasledne zavrie pipu. 
        /// </summary>
        public Response<Item> Pipe_CreateFile(string[] path, string name, string pipeName)
        {
            try
            {
                OnExecuting($"Pipe_CreateFile(path:{Helper.FormatPath(path)}, name:{name}, pipeName:{pipeName})");

                using (var pipe = new NamedPipeClientStream(".", pipeName, PipeDirection.InOut))
                {
                    // Connects on the local machine to a pipe the client must already have
                    // created. Connect without a timeout waits until that pipe is available. The
                    // using block closes the pipe once CreateFile returns, so the backend has to
                    // finish reading inside that call.
                    pipe.Connect();
                    var response = GetService(path).CreateFile(Helper.PathForService(path), name, new PipeStream(pipe));
                    if (response.Error == null)
                    {
                        Helper.Validate(response.Result);
                        // The created item's change is recorded at its child path under the target
                        // folder, as in CreateFile.
                        Changes_Add(Helper.PathAdd(path, response.Result.Id), ItemType.File, ChangeType.Create);
                    }
                    return (Response<Item>)OnResponse(response, path);
                }
            }
            catch (Exception ex)
            {
                return (Response<Item>)OnError(ex, path);
            }
        }
        /// <summary>
        /// Otvori pipu ktoru vytvoril klient. Prevedie ju na Stream. Vola Update Image. Nasledne zavrie pipu. 
        /// </summary>
        public Response Pipe_UpdateImage(string[] path, string pipeName)
        {
            try
            {
                OnExecuting($"Pipe_UpdateImage(path:{Helper.FormatPath(path)}, pipeName:{pipeName})");

                using (var pipe = new NamedPipeClientStream(".", pipeName, PipeDirection.InOut))
                {
                    pipe.Connect();
                    // Unlike UpdateImage, no version is compared, so every successful upload
                    // records an UpdateImage change, always as ItemType.File, and the cache is not
                    // refreshed.
                    var response = GetService(path).UpdateImage(Helper.PathForService(path), new PipeStream(pipe));
                    if (response.Error == null)
                    {
                        Changes_Add(path, ItemType.File, ChangeType.UpdateImage);
                    }

                    return OnResponse(response, path);
                }
            }
            catch (Exception ex)
            {
                return OnError(ex, path);
            }
        }
        /// <summary>
        /// Otvori pipu ktoru vytvoril klient. Prevedie ju na Stream. Vola Update File Stream. Nasledne zavrie pipu. 
        /// </summary>
        public Response Pipe_UpdateFileStream(string[] path, string pipeName, string streamName)
        {
            try
            {
                OnExecuting($"Pipe_UpdateFileStream(path:{Helper.FormatPath(path)}, pipeName:{pipeName}, streamName:{streamName})");

                using (var pipe = new NamedPipeClientStream(".", pipeName, PipeDirection.InOut))
                {
                    pipe.Connect();
                    // The client's pipe is read as the new content of the named stream, and
                    // success is recorded as an UpdateFileStream change.
                    var response = GetService(path).UpdateFileStream(Helper.PathForService(path), new PipeStream(pipe), streamName);
                    if (response.Error == null)
                    {
                        Changes_Add(path, ItemType.File, ChangeType.UpdateFileStream);
                    }

                    return OnResponse(response, path);
                }
            }
            catch (Exception ex)
            {
                return OnError(ex, path);
            }
        }
        /// <summary>
        /// Otvori file, prevedie na Stream. Vola Create File. Nasledne zavrie file. 
        /// </summary>
        public Response<Item> File_CreateFile(string[] path, string name, string filePath)
        {
            try
            {
                OnExecuting($"File_CreateFile(path:{Helper.FormatPath(path)}, name:{name}, filePath:{filePath})");

                // The file is opened by the service process itself before the backend call. The
                // using block closes it after the backend returns, on success or error.
                var file = FileHelper.OpenFileStream(filePath, FileMode.Open);
                using (file)
                {
                    var response = GetService(path).CreateFile(Helper.PathForService(path), name, file);
                    if (response.Error == null)
                    {
                        Helper.Validate(response.Result);
                        Changes_Add(Helper.PathAdd(path, response.Result.Id), ItemType.File, ChangeType.Create);
                    }
                    return (Response<Item>)OnResponse(response, path);
                }
            }
            catch (IOException ex)
            {
                if(FileHelper.IsFileLocked(ex))
                    return (Response<Item>)OnResponse(Response.SharingViolation, path);
                else
                    return (Response<Item>)OnError(ex, path);
            }
            catch(Exception ex)
            {
                return (Response<Item>)OnError(ex, path);
            }
        }
        /// <summary>
        /// Otvori file, prevedie na Stream. Vola Update File Stream. Nasledne zavrie file.
        /// </summary>
        public Response<Item> File_UpdateFileStream(string[] path, string filePath, string streamName)
        {
            try
            {
                OnExecuting($"File_UpdateFileStream(path:{Helper.FormatPath(path)}, filePath:{filePath}, streamName:{streamName})");

                var file = FileHelper.OpenFileStream(filePath, FileMode.Open);
                using (file)
                {
                    // Same open and close handling as File_CreateFile, but the file's content
                    // replaces the named stream of an existing item.
                    var response = GetService(path).UpdateFileStream(Helper.PathForService(path), file, streamName);
                    if (response.Error == null)
                    {
                        Changes_Add(path, ItemType.File, ChangeType.UpdateFileStream);
                    }

                    return (Response<Item>)OnResponse(response, path);
                }
            }
            catch (IOException ex)
            {
                if (FileHelper.IsFileLocked(ex))
                    return (Response<Item>)OnResponse(Response.SharingViolation, path);
                else
                    return (Response<Item>)OnError(ex, path);
            }
            catch (Exception ex)
            {
                return (Response<Item>)OnError(ex, path);
            }
        }
        public Response<CanDoIt> CanMove(string[] src, string[] dst, bool localOnly)
        {
            try
            {
                OnExecuting($"CanMove(src:{Helper.FormatPath(src)}, dst:{Helper.FormatPath(dst)}, localOnly:{localOnly})");

                // Moves between different backends are refused without contacting any backend. All
                // outcomes are reported against the source path, so an authorization failure is
                // remembered for src.
                if (!Helper.IsSameService(src, dst))
                {
                    return (Response<CanDoIt>)OnResponse(Response.NotAllowed, src);
                }

                return (Response<CanDoIt>)OnResponse(GetService(src).CanMove(Helper.PathForService(src), Helper.PathForService(dst), localOnly), src);
            }
            catch (Exception ex)
            {
                return (Response<CanDoIt>)OnError(ex, src);
            }
        }
        public Response<CanDoIt> CanCopy(string[] src, string[] dst, bool localOnly)
        {
            try
            {
                OnExecuting($"CanCopy(src:{Helper.FormatPath(src)}, dst:{Helper.FormatPath(dst)}, localOnly:{localOnly})");

                // Same rule as CanMove: cross-service copies get NotAllowed without contacting a
                // backend.
                if (!Helper.IsSameService(src, dst))
                {
                    return (Response<CanDoIt>)OnResponse(Response.NotAllowed, src);
                }

                return (Response<CanDoIt>)OnResponse(GetService(src).CanCopy(Helper.PathForService(src), Helper.PathForService(dst), localOnly), src);
            }
            catch (Exception ex)
            {
                return (Response<CanDoIt>)OnError(ex, src);
            }
        }
        /// <summary>
        /// Turns a failed lookup into a ResponseException, so the caller's catch reports the
        /// lookup's own error through OnError.
        /// </summary>
        protected ItemType GetItemType(string[] path)
        {
            var response = _get(path);
            if (response.Error != null)
                throw new ResponseException(response);
            return response.Result.Type;
        }
        public Response<Item> Copy(string[] src, string[] dst)
        {
            try
            {
                OnExecuting($"Copy(src:{Helper.FormatPath(src)}, dst:{Helper.FormatPath(dst)})");

                if (!Helper.IsSameService(src, dst))
                {
                    return (Response<Item>)OnResponse(Response.NotAllowed, src);
                }

                var itemType = GetItemType(src);
                var response = GetService(src).Copy(Helper.PathForService(src), Helper.PathForService(dst));
                if (response.Error == null)
                {
                    // If the returned Id equals dst's last segment, the copy landed on dst itself
                    // and is recorded as a Merge there. Otherwise a new child was created: for dst
                    // ending in "F" and a returned Id of "X", the Create change and the cache
                    // entry go to the path built from dst and "X". Both branches use the source
                    // item's type.
                    if (dst.Last() == response.Result.Id)
                    {
                        Helper.Validate(response.Result);
                        Changes_Add(dst, itemType, ChangeType.Merge);
                        Cache.Add(dst, response.Result);
                    }
                    else
                    {
                        var p = Helper.PathAdd(dst, response.Result.Id);
                        Helper.Validate(response.Result);
                        Changes_Add(p, itemType, ChangeType.Create);
                        Cache.Add(p, response.Result);
                    }
                }
                return (Response<Item>)OnResponse(response, src);
            }
            catch (Exception ex)
            {
                return (Response<Item>)OnError(ex, src);
            }
        }
        public Response<Item> Move(string[] src, string[] dst)
        {
            try
            {
                OnExecuting($"Move(src:{Helper.FormatPath(src)}, dst:{Helper.FormatPath(dst)})");

                if (!Helper.IsSameService(src, dst))
                {
                    return (Response<Item>)OnResponse(Response.NotAllowed, src);
                }

                var itemType = GetItemType(src);
                var response = GetService(src).Move(Helper.PathForService(src), Helper.PathForService(dst));
                
                if (response.Error == null)
                {
                    // Same Merge or Create choice as Copy. A Delete change for src is recorded
                    // first, so listeners see the source vanish before the target appears.
                    if (dst.Last() == response.Result.Id)
                    {
                        Changes_Add(src, itemType, ChangeType.Delete);
                        Changes_Add(dst, itemType, ChangeType.Merge);
                        Cache.Add(dst, response.Result);
                    }
                    else
                    {
                        var p = Helper.PathAdd(dst, response.Result.Id);
                        Changes_Add(src, itemType, ChangeType.Delete);
                        Changes_Add(p, itemType, ChangeType.Create);
                        Cache.Add(p, response.Result);
                    }
                }

                return (Response<Item>)OnResponse(response, src);
            }
            catch (Exception ex)
            {
                return (Response<Item>)OnError(ex, src);
            }
        }
        /// <summary>
        /// Blocks this session for the given milliseconds, and with single concurrency the
        /// session's other calls wait behind it. Thread.Sleep waits forever for -1 and throws for
        /// other negative values, and no catch is used here.
        /// </summary>
        public Response Timeout(int timeout)
        {
            OnExecuting($"Timeout({timeout})");

            Thread.Sleep(timeout);

            return OnResponse(Response.OK, null);
        }
        /// <summary>
        /// Ids are looked up in the static icon map first. On a miss, "resx:" ids are read from
        /// resources each time without being stored, and http or https ids are downloaded once and
        /// stored for all sessions. Any other id returns a null result. The response is stamped
        /// with no path, so no authorization failure is remembered.
        /// </summary>
        public Response<byte[]> GetIconStream(string id)
        {
            try
            {
                OnExecuting($"GetIconStream({id})");

                byte[] bytes = null;
                Helper.Lock(icons, () =>
                {
                    if (icons.ContainsKey(id))
                        bytes = icons[id];
                });
                if (bytes == null)
                {
                    if (id.StartsWith("resx:"))
                    {
                        bytes = Helper.ResxGetBytes(id.Replace("resx:", ""));
                    }
                    else if (id.StartsWith("http:") || id.StartsWith("https:"))
                    {
                        bytes = Helper.Download(id);
                        Helper.Lock(icons, () =>
                        {
                            icons[id] = bytes;
                        });
                    }
                }
                return (Response<byte[]>)OnResponse(new Response { Result = bytes }, null);
            }
            catch (Exception ex)
            {
                return (Response<byte[]>)OnError(ex, null);
            }
        }
        /// <summary>
        /// Process-wide flag shared by all sessions, set through SetOfflineMode.
        /// </summary>
        public static bool OfflineMode = false;
        public Response Commit(string[] path)
        {
            try
            {
                OnExecuting($"Commit(path:{Helper.FormatPath(path)})");
                // The path only chooses the backend and limits which pending changes move. After a
                // successful commit, the pending changes for that path are read from number 0, so
                // all of them are copied into the global journal and then removed. A failed commit
                // leaves them pending.
                var response = GetService(path).Commit();
                if (response.Error == null)
                {
                    //kopirovanie changes
                    foreach (var c in TRANS_Changes.GetChanges(path, 0, ItemType.All))
                        Changes.Add(c);
                    TRANS_Changes.Remove(path);
                }

                return OnResponse(response, path);
            }
            catch (Exception ex)
            {
                return OnError(ex, path);
            }
        }
        public Response Rollback(string[] path)
        {
            try
            {
                OnExecuting($"Rollback(path:{Helper.FormatPath(path)})");
                // A successful rollback drops the pending changes for the path without publishing
                // any of them.
                var response = GetService(path).Rollback();
                if (response.Error == null)
                {
                    TRANS_Changes.Remove(path);
                }
                return OnResponse(response, path);
            }
            catch (Exception ex)
            {
                return OnError(ex, path);
            }
        }
        public Response BeginTrans(string[] path, TransType type)
        {
            try
            {
                OnExecuting($"BeginTrans(path:{Helper.FormatPath(path)}, type:{type})");
                // The path only picks the backend. While that backend's Transaction reports
                // Pessimistic, reads bypass Cache and Changes_Add sends changes to TRANS_Changes.
                var response = GetService(path).BeginTrans(type);
                return OnResponse(response, path);
            }
            catch (Exception ex)
            {
                return OnError(ex, path);
            }
        }


        /// <summary>
        /// Of the four backends, only the cloud one gets a close call here, and only if it was
        /// created.
        /// </summary>
        public void OnClose()
        {
            if (Cloud != null)
                Cloud.OnClose();
        }


        public Response<string> GetMetadata(string[] path, string name)
        {
            try
            {
                OnExecuting($"GetMetadata(path:{Helper.FormatPath(path)}, name:{name})");
                // The metadata value is returned as the backend's string, and nothing is cached.
                var response = GetService(path).GetMetadata(Helper.PathForService(path), name);
                return (Response<string>)OnResponse(response, path);
            }
            catch (Exception ex)
            {
                return (Response<string>)OnError(ex, path);
            }
        }

        public Response<Video> GetVideo(string[] path)
        {
            try
            {
                OnExecuting($"GetVideo(path:{Helper.FormatPath(path)})");
                // Video details come straight from the backend, without caching or change entries.
                var response = GetService(path).GetVideo(Helper.PathForService(path));
                return (Response<Video>)OnResponse(response, path);
            }
            catch (Exception ex)
            {
                return (Response<Video>)OnError(ex, path);
            }
        }

        /// <summary>
        /// Changes the shared static flag, so the new value applies to every session.
        /// </summary>
        public void SetOfflineMode(bool value)
        {
            OfflineMode = value;
        }

        public Response Init(string culture, string accessToken, string deviceId, string logId)
        {
            try
            {
                // The device id and log id are set before OnExecuting, so Init's own log lines
                // already use this session's log id. Only the token's length is logged.
                this.deviceId = deviceId;
                Log.LogId = FileHelper.ValidFileName(logId);

                OnExecuting($"Init(culture: {culture}, token:{(accessToken??"").Length}, deviceId:{deviceId})");

                #region validate accessToken
                //http://stackoverflow.com/questions/2570864/how-do-i-create-an-instance-of-systems-cultureinfo-with-the-en-gb-culture-avai

                var c = new CultureInfo(culture);
                // The culture is reduced to its language, and a fixed regional culture is chosen
                // from that. For example "sk" or "sk-SK" becomes "sk-SK", while "en-GB" or "pt-BR"
                // falls to "en-US". An unknown culture name throws in the CultureInfo constructor,
                // and because Init passes no path, that ends as UnknownError.
                switch (c.TwoLetterISOLanguageName.ToLower())
                {
                    case "sk":
                        culture = "sk-SK";
                        break;
                    case "cs":
                        culture = "cs-CZ";
                        break;
                    case "de":
                        culture = "de-DE";
                        break;
                    case "ja":
                        culture = "ja-JP";
                        break;
                    case "ru":
                        culture = "ru-RU";
                        break;
                    case "es":
                        culture = "es-ES";
                        break;
                    default:
                        culture = "en-US";
                        break;
                }
                this.culture = culture;

                // The token is validated only when none is stored or it differs from the stored
                // one, so repeating Init with the same token skips GetZAID. A zero account id is
                // answered as invalid credentials.
                if (string.IsNullOrEmpty(this.accessToken) ||
                    this.accessToken != accessToken)
                {
                    zaid = QuaretixAccount.GetZAID(accessToken);
                    if (zaid == 0)
                        return OnResponse(Response.AccountCredentialsInvalid, null);

                    // Setting authorized to now makes any older RequireAuthorization entry for
                    // this account fail the comparison in RequireAuthorizationFunc, so it does not
                    // reset the backends again.
                    authorized = DateTime.Now;

                    this.accessToken = accessToken;
                }
                #endregion

                return OnResponse(Response.OK, null);
            }
            catch (Exception ex)
            {
                return OnError(ex, null);
            }
        }

        /// <summary>
        /// Blocks the session like Timeout, but without logging or a response.
        /// </summary>
        public void Sleep(int ms)
        {
            System.Threading.Thread.Sleep(ms);
        }

        public bool IsBeta()
        {
            return false;
        }

        /// <summary>
        /// The path argument does not narrow the clearing: every remembered authorization failure,
        /// for every path and every session, is dropped.
        /// </summary>
        public void OnAuthorize(string[] path)
        {
            Helper.Lock(RequireAuthorizationResponseCache, () => { RequireAuthorizationResponseCache.Clear(); });
        }
        /// <summary>
        /// Runs under Helper.Lock from GetService. If the account's reset time is newer than this
        /// session's authorized time, the session adopts that time and nulls all four backends, so
        /// GetService rebuilds them. Authorized at 10:00 with an entry of 10:05 triggers one reset;
        /// afterwards the two times are equal and no further reset happens until a newer entry
        /// appears.
        /// </summary>
        private void RequireAuthorizationFunc()
        {
            if (RequireAuthorization.ContainsKey(zaid))
            {
                var newAuth = RequireAuthorization[zaid];
                if (newAuth > authorized)
                {
                    authorized = RequireAuthorization[zaid];
                    Zonerama = null;
                    MobilePhotos = null;
                    Facebook = null;
                    Cloud = null;
                }
            }
        }
    }
}
