/*
 * Fixed link constants for app stores, agency pages, social channels and the editorial contact
 * address. Being const, the values are copied into every assembly that reads them, so changing one
 * requires rebuilding those callers.
 */
namespace Velvelin.Navigation
{
    public static class Uris
    {
        /// <summary>
        /// Each store link comes as a pair: a custom scheme that opens the installed store app,
        /// then an https page for a browser.
        /// </summary>
        public const string GooglePlay = "market://dev?id=0000000000";
        public const string GooglePlayWeb = "https://play.google.com/store/apps/developer?id=Example+Agency&gl=SE";

        public const string AppStore = "itms-apps://itunes.apple.com/developer/example-agency/id0000000000";
        public const string AppStoreWeb = "https://apps.apple.com/developer/example-agency/id0000000000";

        public const string SelrozoAccessibility = "https://www.agency.example/sv/om/kommunikationskanaler/appar/crisisportal/tillganglighet";
        public const string SelrozoIntegrityPolicy = "https://www.agency.example/sv/om/informationskanaler/appar/integritetspolicy-for-appar";

        public const string VelvelinWeb = "https://www.crisisportal.example";
        public const string VelvelinWebAbout = "https://www.crisisportal.example/om";
        /// <summary>
        /// Facebook has separate app-scheme forms for Android and iOS, while each other channel has
        /// one app scheme, each followed by its https web form.
        /// </summary>
        public const string FacebookAppAndroid = "fb://page/000000000000000";
        public const string FacebookAppiOS = "fb://profile/000000000000000";
        public const string FacebookWeb = "https://facebook.com/crisisportal";
        public const string InstagramApp = "instagram://user?username=crisisportal";
        public const string InstagramWeb = "https://www.instagram.com/crisisportal";
        public const string XApp = "twitter://user?user_id=crisisportal";
        public const string XWeb = "https://x.com/crisisportal";
        public const string YoutubeApp = "youtube://channel/YOUTUBE_CHANNEL_ID";
        public const string YoutubeWeb = "https://www.youtube.com/channel/YOUTUBE_CHANNEL_ID";
        /// <summary>
        /// A mailto URI, so opening it starts a mail composer rather than a page.
        /// </summary>
        public const string ContactEmail = "mailto:editors@crisisportal.example";
    }
}
