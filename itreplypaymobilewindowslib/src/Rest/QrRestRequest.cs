namespace it.reply.pay.mobile.windows.lib.Rest
{
    /// <summary>
    /// A request to the QR payment service, which takes and answers XML like the HiCredits back-end.
    /// </summary>
    public class QrRestRequest : HiCreditsRestRequest
    {
    }
}
