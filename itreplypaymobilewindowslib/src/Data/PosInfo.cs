namespace it.reply.pay.mobile.windows.lib.Data
{
    /// <summary>
    /// Represents various terminal infos
    /// </summary>
    public class PosInfo
    {
        /// <summary>
        /// Represents the firmware version
        /// </summary>
        public string SoftwareRelease { get; set; }

        /// <summary>
        /// Represents the product code
        /// </summary>
        public string ProductCode { get; set; }

        /// <summary>
        /// Represents the product release
        /// </summary>
        public string ProductRelease { get; set; }
    }
}
