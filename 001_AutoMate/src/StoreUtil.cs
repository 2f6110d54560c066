using Microsoft.Office.Interop.Outlook;

namespace AutoMate
{
    /// <summary>
    /// Readable names for the stores of the Outlook session.
    /// </summary>
    public static class StoreUtil
    {
        /// <summary>
        /// The path of the store with this StoreID, as folder paths start ("\\Personal Folders");
        /// empty when the session has no such store.
        /// </summary>
        public static string GetStorePath(string storeid)
        {
            if (string.IsNullOrEmpty(storeid))
                return string.Empty;
            _Application app = AddinExpress.MSO.ADXAddinModule.CurrentInstance.HostApplication as _Application;
            if (app == null)
                return string.Empty;
            foreach (Store store in app.Session.Stores)
            {
                if (string.Equals(store.StoreID, storeid, System.StringComparison.OrdinalIgnoreCase))
                    return "\\\\" + store.DisplayName;
            }
            return string.Empty;
        }
    }
}
