/*
 * Persists firmware-check and client-key state through the cross-platform settings store, keeping
 * a firmware-available flag and two timestamps. Timestamps are stored as UTC file-time Int64
 * values and converted back on every read.
 */
using System;
using System.Collections.Generic;
using Refractored.Xam.Settings;
using Refractored.Xam.Settings.Abstractions;

namespace it.reply.pay.mobile.windows.lib.Helpers
{
    public static class Settings
    {
        #region Settings

        static ISettings AppSettings
        {
            get { return CrossSettings.Current; }
        }

        #endregion

        #region properties

        private const string FW_IS_AVAILABLE_KEY = "fw_is_available_key";
        public static bool IsNewFirmwareAvailable
        {
            get { return AppSettings.GetValueOrDefault(FW_IS_AVAILABLE_KEY, defaultValue: false); }
            // Only code in this assembly can change the flag.
            internal set { AppSettings.AddOrUpdateValue(FW_IS_AVAILABLE_KEY, value); }
        }

        private const string FW_LAST_CHECK_KEY = "fw_last_check_key";
        public static DateTime FirmwareLastCheckTimeStamp
        {
            get
            {
                DateTime ret;
                try
                {
                    Int64 longVal = AppSettings.GetValueOrDefault(FW_LAST_CHECK_KEY, defaultValue: 0L);
                    // A missing key reads as 0, which converts to the file-time epoch, not to
                    // DateTime.MinValue.
                    ret = DateTime.FromFileTimeUtc(longVal);
                }
                catch
                {
                    // Reached when the stored number is outside the range FromFileTimeUtc accepts.
                    ret = DateTime.MinValue;
                }

                return ret;
            }
            set
            {
                // The value must not precede the file-time epoch, since ToFileTimeUtc throws for
                // earlier times and this setter does not catch it.
                Int64 longVal = value.ToFileTimeUtc();
                AppSettings.AddOrUpdateValue(FW_LAST_CHECK_KEY, longVal);
            }
        }

        private const string PAX_CLIENT_KEY_DATETIME = "pax_client_key_datetime";
        public static DateTime LastClientPaxKeyTimeStamp
        {
            get
            {
                DateTime ret;
                try
                {
                    // Same storage and fallback rules as FirmwareLastCheckTimeStamp, under its own
                    // key.
                    Int64 longVal = AppSettings.GetValueOrDefault(PAX_CLIENT_KEY_DATETIME, defaultValue: 0L);
                    ret = DateTime.FromFileTimeUtc(longVal);
                }
                catch
                {
                    ret = DateTime.MinValue;
                }

                return ret;
            }
            set
            {
                Int64 longVal = value.ToFileTimeUtc();
                AppSettings.AddOrUpdateValue(PAX_CLIENT_KEY_DATETIME, longVal);
            }
        }

        #endregion
    }
}
