/*
 * A RemoteService for the "Zonerama" id of Helper.Services; it adds nothing to the base.
 */
namespace ZoneramaLib
{
    using WcfServiceLibrary;
    using WcfServiceLibrary.Services;

    public class ZoneramaService : RemoteService
    {
        public ZoneramaService(string accessToken, string culture, Logger log)
            : base("Zonerama", accessToken, culture, log)
        {
        }
    }
}
