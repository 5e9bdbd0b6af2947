/*
 * A RemoteService for the "MobilePhotos" id of Helper.Services; it adds nothing to the base.
 */
namespace ZoneramaLib
{
    using WcfServiceLibrary;
    using WcfServiceLibrary.Services;

    public class MobilePhotosService : RemoteService
    {
        public MobilePhotosService(string accessToken, string culture, Logger log)
            : base("MobilePhotos", accessToken, culture, log)
        {
        }
    }
}
