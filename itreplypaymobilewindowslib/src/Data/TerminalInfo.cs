using System;

namespace it.reply.pay.mobile.windows.lib.Data
{
    /// <summary>
    /// Represent POS identification and status
    /// </summary>
    public class TerminalInfo
    {
        #region properties

        /// <summary>
        /// Represent POS ID
        /// </summary>
        public string PosId { get; set; }

        /// <summary>
        /// Represent Terminal ID
        /// </summary>
        public string TerminalId { get; set; }

        /// <summary>
        /// Represent POS Firmware Version
        /// </summary>
        public string PosSoftwareVersion { get; set; }

        /// <summary>
        /// Represent POS status
        /// </summary>
        public MobilePosStatus PosStatus { get; set; }
        #endregion
    }
}
