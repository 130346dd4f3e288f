using Refractored.Xam.Settings;

namespace it.reply.pay.mobile.windows.lib.API
{
    /// <summary>
    /// The credentials of the last session, kept among the app's settings, for an initialisation without login.
    /// </summary>
    public static class CredentialManager
    {
        public static string GetUsername()
        {
            return CrossSettings.Current.GetValueOrDefault<string>("username", null);
        }

        public static string GetPassword()
        {
            return CrossSettings.Current.GetValueOrDefault<string>("password", null);
        }

        public static string GetUserId()
        {
            return CrossSettings.Current.GetValueOrDefault<string>("userid", null);
        }
    }
}
