/*
 * Builds the client and connects it to the connection layer wrapper, the back-end client and the
 * transaction recovery record. It also holds the status and cancellation helpers that the other
 * parts of the class call. The constructor creates these collaborators and subscribes ten handlers
 * to the wrapper's events. Dispose removes the same ten, using stored delegate fields for the
 * three events whose handlers are lambdas. Status changes go through NotifyAndSetStatus, which
 * keeps the current and previous status codes equal and then notifies. SetTransactionCompleted is
 * the common way back to POS_OPERATIVO with no operation in progress.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MPos.ConnectionLayer;
using Windows.Storage;
using it.reply.pay.mobile.windows.lib.Data;
using it.reply.pay.mobile.windows.lib.Enums;
using it.reply.pay.mobile.windows.lib.Events;

namespace it.reply.pay.mobile.windows.lib.API
{
    /// <summary>
    /// Creation of the client and its joins to the connection layer wrapper, the back-end client
    /// and the recovery record, and the status and transaction helpers used throughout the class.
    /// </summary>
    public sealed partial class MobilePosClient
    {
        /// <summary>
        /// Handed to the back-end client's constructor below.
        /// </summary>
        private const int REQUEST_TIMEOUT_MILLIS = 30000;
        private const int NUM_RETRY_REQUEST_HICREDITS = 3;
        private const int DELAY_RETRY_REQUEST_HICREDITS = 500;
        private const double FIRMWARE_AUTOCHECK_MIN_INTERVAL_HOURS = 24;
        private const double TIMEOUT_NEW_REQUEST_POSSETTING = 24;
        private const string FIRMWARE_FILENAME = "PosFirmwareUpdate.bin";

        private PosStatusCode _prevPosStatusCode = PosStatusCode.POS_STATUS_DISCONNECTED;
        private bool posEnabled;
        private string _posSettings;
        private string saleType;
        /// <summary>
        /// Filled by Initialize from the enabled merchant scenarios; it is cleared first on each
        /// run, so it never keeps entries from an earlier login.
        /// </summary>
        private readonly List<paymentType> _acceptedPayments = new List<paymentType>();
        private readonly PaymentCompletedEventHandler paymentHandler;
        private readonly ReversalCompletedEventHandler reversalHandler;
        private readonly ReceiptReceptionEventHandler receiptHandler;

        /// <summary>Id of the last transaction saved at the back-end.</summary>
        public string LastTransactionId { get; private set; }

        /// <summary>True while a payment, reversal or configuration runs on the terminal.</summary>
        public bool TransactOpInProgress { get; private set; }

        /// <summary>The library's status.</summary>
        public MobilePosStatus PosStatus
        {
            // Builds a new status object from the current code on every read, so callers get a
            // snapshot rather than a live view.
            get { return new MobilePosStatus(_mobilePosStatusCode); }
        }

        public MobilePosClient()
        {
            clWrapper = new ConnectionLayerWrapper();
            myClientHiCredits = new HiCreditsRestClient(REQUEST_TIMEOUT_MILLIS);
            connErrStatus = new MobilePosConnectionErrorStatus();
            devId = new PaxD200DeviceIdentifier();
            // The constructor blocks until the folder exists. OpenIfExists creates it on first run
            // and reuses it afterwards, so the recovery record always has its folder before any
            // method runs.
            folder = ApplicationData.Current.LocalCacheFolder.CreateFolderAsync("devIdentifier", CreationCollisionOption.OpenIfExists).GetAwaiter().GetResult();
            transToRecover = new RecoverTransactionInfo(folder);

            // The lambdas are kept in readonly fields because each lambda expression makes a new
            // delegate instance. Dispose can only unsubscribe with these same instances.
            paymentHandler = e => OnPaymentCompletedEvent(clWrapper, e);
            reversalHandler = e => OnReversalCompletedEvent(clWrapper, e);
            receiptHandler = e => OnReceiptReceptionEvent(clWrapper, e);
            clWrapper.StartedEvent += OnConnectionLayerStartedEvent;
            clWrapper.StoppedEvent += OnConnectionLayerStoppedEvent;
            clWrapper.ConnectionEvent += OnPosConnectionEvent;
            clWrapper.ConnectionErrorEvent += OnPosConnectionErrorEvent;
            clWrapper.PosStatusChangedEvent += OnPosStatusChangedEvent;
            clWrapper.PaymentCompletedEvent += paymentHandler;
            clWrapper.ReversalCompletedEvent += reversalHandler;
            clWrapper.ReceiptReceptionEvent += receiptHandler;
            clWrapper.DllCompletedEvent += OnDllCompletedEvent;
            clWrapper.CloseSessionCompletedEvent += OnCloseSessionCompletedEvent;
        }

        /// <summary>
        /// Detaches the client from the connection layer's events.
        /// </summary>
        public void Dispose()
        {
            clWrapper.StartedEvent -= OnConnectionLayerStartedEvent;
            clWrapper.StoppedEvent -= OnConnectionLayerStoppedEvent;
            clWrapper.ConnectionEvent -= OnPosConnectionEvent;
            clWrapper.ConnectionErrorEvent -= OnPosConnectionErrorEvent;
            clWrapper.PosStatusChangedEvent -= OnPosStatusChangedEvent;
            clWrapper.PaymentCompletedEvent -= paymentHandler;
            clWrapper.ReversalCompletedEvent -= reversalHandler;
            clWrapper.ReceiptReceptionEvent -= receiptHandler;
            clWrapper.DllCompletedEvent -= OnDllCompletedEvent;
            clWrapper.CloseSessionCompletedEvent -= OnCloseSessionCompletedEvent;
        }

        /// <summary>The connection layer wrapper the client drives the terminal through.</summary>
        public ConnectionLayerWrapper ConnectionLayerWrapper
        {
            get { return clWrapper; }
        }

        /// <summary>
        /// Sets the current and previous codes to the same value and then passes the code to
        /// NotifyStatus.
        /// </summary>
        private void NotifyAndSetStatus(MobilePosStatusCode code)
        {
            _mobilePosStatusCode = code;
            _prevMobilePosStatusCode = code;
            NotifyStatus(code);
        }

        /// <summary>
        /// The in-progress flag is written before the status is set and notified.
        /// </summary>
        private void NotifyAndSetStatus(MobilePosStatusCode code, bool transactOpInProgress)
        {
            TransactOpInProgress = transactOpInProgress;
            NotifyAndSetStatus(code);
        }

        /// <summary>
        /// Shared end point for payments, reversals, cancellations and failed configurations: it
        /// returns the status to POS_OPERATIVO and clears TransactOpInProgress.
        /// </summary>
        private void SetTransactionCompleted()
        {
            NotifyAndSetStatus(MobilePosStatusCode.POS_OPERATIVO, false);
        }

        /// <summary>
        /// Fills only posId, terminalId and a local-clock time. The result handlers then overwrite
        /// these with the terminal's own values, including the parsed transaction date and time.
        /// </summary>
        private dtoMposTransactionDataToStoreRequest GenerateNewDtoMposTransactionDataToStoreRequest()
        {
            return new dtoMposTransactionDataToStoreRequest
            {
                posId = clWrapper.PosId,
                terminalId = clWrapper.TerminalId,
                transactionTime = DateTime.Now
            };
        }

        /// <summary>
        /// Frees the library before mapping the back-end error code, so a rejected payment leaves
        /// the client ready for a new one.
        /// </summary>
        private MobilePosPaymentRequestCode CancelPayment(string err_code)
        {
            logger.info("CancelPayment err_code " + err_code);
            SetTransactionCompleted();
            return ErrorMapping.CreatePaymentRequestErrorCode(err_code);
        }

        /// <summary>
        /// Unlike CancelPayment, this only drops the pending reversal target and does not change
        /// the status or the in-progress flag.
        /// </summary>
        private MobilePosReversalRequestCode CancelReversal(string err_code)
        {
            logger.info("CancelReversal err_code " + err_code);
            _transactionToReverse = null;
            return ErrorMapping.CreateReversalRequestErrorCode(err_code);
        }

        /// <summary>
        /// Both the back-end client and its base URL must be non-null.
        /// </summary>
        private bool isValidConfig()
        {
            return myClientHiCredits != null && myClientHiCredits.Client.BaseUrl != null;
        }

        /// <summary>
        /// A transaction recorded as started and never completed: take its result from the terminal when
        /// it is the terminal's last one, else report it as not completed; the handlers save it.
        /// </summary>
        private async void NotifyTransactionRecover(PosStatus status)
        {
            // Does nothing unless the recovery record says a recovery is due.
            if (!transToRecover.CheckActivateRecover())
                return;
            logger.info("NotifyTransactionRecover " + transToRecover.LastNewTransactionId + " terminal " + status);
            TransactionResult last = clWrapper.GetLastTransactionResult();
            // Uses the terminal's last result only when it has an id and the record matches that
            // id. Otherwise it builds a result from the recorded id and total, defaulting the
            // operation to PAYMENT when none was recorded.
            if (last == null || string.IsNullOrEmpty(last.getTransactionId()) || !transToRecover.IsToRecover(last.getTransactionId()))
                last = CreateNewTransactionResult(transToRecover.LastNewTransactionId, transToRecover.LastNewTransactionTotal, transToRecover.Operation ?? operationType.PAYMENT);
            NotifyLostTransaction(last);
            // The record is finished only after the lost transaction has been notified.
            await transToRecover.FinishRecovering();
        }

        /// <summary>
        /// The total always comes from the record. The id falls back to the result's id when none
        /// was recorded, and the operation defaults to RESTART, not the PAYMENT default used above.
        /// </summary>
        private void RetrieveLastTransaction(TransactionResult result, out long total, out string id, out operationType op)
        {
            total = transToRecover.LastNewTransactionTotal;
            id = transToRecover.LastNewTransactionId ?? result.getTransactionId();
            op = transToRecover.Operation ?? operationType.RESTART;
        }
    }
}
