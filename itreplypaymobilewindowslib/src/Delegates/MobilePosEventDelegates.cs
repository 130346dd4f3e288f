using it.reply.pay.mobile.windows.lib.Data;
using it.reply.pay.mobile.windows.lib.Enums;


namespace it.reply.pay.mobile.windows.lib.Delegates
{
    /// <summary>
    /// Event fired when a payment operation is completed
    /// </summary>
    /// <param name="result">payment result</param>
    public delegate void MobilePosPaymentCompletedEventHandler(MobilePosPaymentResult result);

    /// <summary>
    /// Event fired when a reversal operation is completed
    /// </summary>
    /// <param name="result">reversal result</param>
    public delegate void MobilePosReversalCompletedEventHandler(MobilePosReversalResult result);

    /// <summary>
    /// Event fired when the status changed
    /// </summary>
    /// <param name="status">status code</param>
    public delegate void MobilePosStatusChangedEventHandler(MobilePosStatus status);

    /// <summary>
    /// Event fired when a connection error occur
    /// </summary>
    /// <param name="error">connection status</param>
    public delegate void MobilePosConnectionErrorEventHandler(MobilePosConnectErrorCode error);

    /// <summary>
    /// Event fired when a configuration error occur
    /// </summary>
    /// <param name="error">configuration status</param>
    public delegate void MobilePosConfigurationErrorEventHandler(MobilePosConfigErrorCode error);


    /// <summary>
    /// Event fired when a check query about software is complete
    /// </summary>
    public delegate void MobilePosCheckSofwareUpdateCompletedEventHandler(MobilePosCheckUpdateResult result);

    /// <summary>
    /// Event fired when a software update is complete
    /// </summary>
    public delegate void MobilePosSofwareUpdateCompletedEventHandler(MobilePosDownloadUpdateResult result);

    /// <summary>
    /// Event fired when a configuration is complete
    /// </summary>
    public delegate void MobilePosConfigurationCompletedEventHandler(MobilePosDllResult result);
}
