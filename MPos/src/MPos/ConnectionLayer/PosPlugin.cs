/*
 * Defines the contract a POS device plugin fulfils: two parameterless events for a dropped
 * connection and arriving data, getters for device identity and state, and one method per terminal
 * operation. Only connectPos is asynchronous; dll, payment, reversal, session close and software
 * update calls return their result object directly.
 */
using System;
using System.Threading.Tasks;
using MPos.ConnectionLayer.Delegates;

namespace MPos.ConnectionLayer
{
    public interface PosPlugin
    {
        event ConnectionDroppedEventHandler ConnectionDroppedEvent;

        event DataReceivedEventHandler DataReceivedEvent;

        void init();

        ConnectionErrorCode getConnectionErrorCode();

        String getPosSoftwareVersion();

        PosInfo getPosInfo();

        bool isServiceOperationReceiptPresent();

        ServiceOperationReceipt getServiceOperationReceipt();

        PosStatus getPosStatus();

        String getPosId();

        String getTerminalId();

        Task<bool> connectPos(DeviceIdentifier deviceIdentifier);

        void disconnectPos();

        void showPosMenu();

        TransactionResult getLastTransactionResult();

        DllResult dll(String terminalId, BankHost bankHost, String idtrx);

        /// <summary>
        /// amount is a plain int, and the interface leaves its unit and scale to the implementing
        /// plugin.
        /// </summary>
        PaymentResult payment(int amount, String idtrx, bool onlineFlag);

        ReversalResult reversePayment(String paymentIdTrx, String idtrx);

        CloseSessionResult closeSession();

        PosSoftwareUpdateResult posSoftwareUpdate(String updateKitFilename);

        CheckSoftwareUpdateResult checkSoftwareUpdate();

        ReversalInfoResult reverseInfoPayment();

    }
}
