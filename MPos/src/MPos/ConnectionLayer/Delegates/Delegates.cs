/*
 * Declares the delegate types for connection-layer notifications. Some are bare signals with no
 * arguments, and the completion and status callbacks each hand over one object. In this document
 * only ConnectionDroppedEventHandler and DataReceivedEventHandler back events, the two declared on
 * PosPlugin. Several payload types match return types of PosPlugin's operations, such as
 * PaymentResult from payment.
 */
namespace MPos.ConnectionLayer.Delegates
{
    public delegate void ConnectionLayerStartedEventHandler();
    //----------------------------------------------------------!
    public delegate void ConnectionLayerStoppedEventHandler();
    //----------------------------------------------------------!
    public delegate void PaymentCompletedEventHandler(PaymentResult paymentResult);
    //----------------------------------------------------------!
    public delegate void ReversalCompletedEventHandler(ReversalResult reversalResult);
    //----------------------------------------------------------!
    public delegate void CloseSessionCompletedEventHandler(CloseSessionResult closeSessionResult);
    //----------------------------------------------------------!
    public delegate void PosStatusChangedEventHandler(PosStatus posStatus);

    /// <summary>
    /// Unlike the completion delegates around it, this one passes an error object rather than a
    /// result.
    /// </summary>
    public delegate void PosConnectionErrorEventHandler(ConnectionError connectionError);
    //----------------------------------------------------------!

    public delegate void PosConnectionEventHandler();
    //----------------------------------------------------------!

    public delegate void ConnectionDroppedEventHandler();
    //----------------------------------------------------------!

    public delegate void DataReceivedEventHandler();
    //----------------------------------------------------------!

    public delegate void PosSoftwareUpdateCompletedEventHandler(PosSoftwareUpdateResult posSoftwareUpdateResult);

    /// <summary>
    /// Carries a DllResult, the same type that PosPlugin.dll returns directly, so a handler
    /// receives that kind of outcome.
    /// </summary>
    public delegate void DllCompletedEventHandler(DllResult dllResult);
    //----------------------------------------------------------!
    public delegate void CheckSoftwareUpdateCompletedEventHandler(CheckSoftwareUpdateResult checkSoftwareUpdateResult);

    public delegate void ReceiptReceptionEventHandler(Receipt receipt);

}
