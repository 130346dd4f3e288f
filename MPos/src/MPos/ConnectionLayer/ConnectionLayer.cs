/*
 * Wraps one ConnectionLayerService as a process-wide facade for a payment terminal. Callers get
 * the shared instance and call startup, which creates the service, subscribes to all its events
 * and starts it. Commands such as connect, payment, reversal, dll, session close, software update
 * and menu are forwarded only while isStartedUp is true; otherwise they are logged and dropped.
 * Results come back asynchronously through the service's events, which are re-raised here.
 * Payment, close-session, dll and reversal results are also kept as the last transaction result,
 * and most getters read straight from the service.
 */
using MPos.ConnectionLayer.Delegates;
using System;
using System.Threading.Tasks;
using Windows.ApplicationModel.Background;

namespace MPos.ConnectionLayer
{
    public class ConnectionLayer
    {
        /// <summary>
        /// Created lazily by the first getInstance call and kept for the life of the process; the
        /// private constructor means no other code in this class creates one.
        /// </summary>
        protected static ConnectionLayer instance = null;

        /// <summary>
        /// Version of this library, returned by getSoftwareVersion; the terminal's own version
        /// comes from getPosSoftwareVersion instead.
        /// </summary>
        private static readonly string VERSION = "0.0.0.6";

        /// <summary>
        /// Starts as a NullResult so getLastTransactionResult2 returns a non-null object before any
        /// transaction. It is replaced only by the payment, close-session, dll and reversal
        /// handlers.
        /// </summary>
        private TransactionResult lastTransactionResult = new NullResult();

        private Logger logger = new Logger("ConnectionLayer");

        /// <summary>
        /// Null until startLibPosService runs. isStartedUp treats null as not started, and the
        /// null-conditional getters return null in that state.
        /// </summary>
        private ConnectionLayerService connectionLayerService;

        private ConnectionLayer()
        {
        }

        public event ConnectionLayerStartedEventHandler ConnectionLayerStartedEvent;

        public event PosConnectionEventHandler PosConnectionEvent;

        public event PosConnectionErrorEventHandler PosConnectionErrorEvent;

        public event PosStatusChangedEventHandler PosStatusChangedEvent;

        public event ConnectionLayerStoppedEventHandler ConnectionLayerStoppedEvent;

        public event PaymentCompletedEventHandler PaymentCompletedEvent;

        public event CheckSoftwareUpdateCompletedEventHandler CheckSoftwareUpdateCompletedEvent;

        public event PosSoftwareUpdateCompletedEventHandler PosSoftwareUpdateCompletedEvent;

        public event CloseSessionCompletedEventHandler CloseSessionCompletedEvent;
        
        public event DllCompletedEventHandler DllCompletedEvent;

        public event ReversalCompletedEventHandler ReversalCompletedEvent;

        public event ReceiptReceptionEventHandler ReceiptReceptionEvent;
        
        /// <summary>
        /// No locking is done here, so the single instance depends on the first call not racing
        /// with another.
        /// </summary>
        public static ConnectionLayer getInstance() {
            if (instance == null) {
                instance = new ConnectionLayer();
            }
            return instance;
        }

        public static string getSoftwareVersion() {
            return VERSION;
        }

        /// <summary>
        /// On the first call the service is null, so a new one is created and started. On a later
        /// call while the service reports started, it is unbound and then reused rather than
        /// recreated.
        /// </summary>
        public void startup() {
            logger.info("startup");

            if (isStartedUp()) {
                logger.info("startup: connection layer already started: bind with the new activity");
                unbindFromLibPosService(); // to just bind/rebind
            }
            // Checked again rather than using an else, so creation depends on the state after the
            // unbind step; a service still reporting started is kept.
            if (!isStartedUp()) {
                // Start the library service in a new independant thread
                startLibPosService();
            }
            bindToLibPosService();
        }

        /// <summary>
        /// Only asks the service to stop and leaves the field assigned; afterwards isStartedUp
        /// depends on what the service reports. The stopped notification reaches
        /// OnConnectionLayerStoppedEvent, which performs the unbind.
        /// </summary>
        public void shutdown() {
            logger.info("shutdown");

            if (!isStartedUp())
            {
                logger.info("shutdown: connection layer already shutted down");
                return;
            }
            // Will shutdown the library thread (which also unbind everything)
            connectionLayerService.shutdown();
            // No need to unbind, the service is shutting down
        }

        public void unbindActivity() {
            logger.info("unbindActivity");

            // The library service will continue until receiving a "shutdown" command
            unbindFromLibPosService();
        }

        /// <summary>
        /// The single gate used by every command method below; it never creates the service.
        /// </summary>
        public bool isStartedUp() {
            if (connectionLayerService == null)
            {
                return false;
            }
            else
            {
                return connectionLayerService.isStartedUp();
            }
        }
        
        /// <summary>
        /// Returns false only when not started. A true result means the request was handed to the
        /// service, not that the terminal connected.
        /// </summary>
        public bool connectPos(DeviceIdentifier deviceIdentifier) {
            logger.info("connectPos: deviceIdentifier="+deviceIdentifier.getDeviceType());

            if (!isStartedUp())
            {
                logger.info("connectPos: connection layer not started up");
                return false;
            }
            connectionLayerService.connectPos(deviceIdentifier);
            return true;
        }

        public void checkSoftwareUpdate() {
            logger.info("checkSoftwareUpdate");

            if (!isStartedUp())
            {
                logger.info("checkSoftwareUpdate: connection layer not started up");
                return;
            }
            connectionLayerService.checkSoftwareUpdate();
        }

        /// <summary>
        /// Unlike the other commands, the disconnectPos log line is written only after the started
        /// check passes.
        /// </summary>
        public void disconnectPos() {
            if (!isStartedUp())
            {
                logger.info("disconnectPos: connection layer not started up");
                return;
            }
            logger.info("disconnectPos");
            connectionLayerService.disconnectPos();
        }

        /// <summary>
        /// The null-conditional getters that follow return null before startup instead of throwing.
        /// </summary>
        public DeviceIdentifier getCurrentPos() {
            return connectionLayerService?.getCurrentPos();
        }

        public PosInfo getPosInfo() {
            return connectionLayerService?.getPosInfo();
        }

        public string getPosSoftwareVersion() {
            return connectionLayerService?.getPosSoftwareVersion();
        }

        public PosStatus getPosStatus() {
            return connectionLayerService.getPosStatus();
        }
        public string getPosId() {
            return connectionLayerService?.getPosId();
        }
        public string getTerminalId() {
            return connectionLayerService?.getTerminalId();
        }

        /// <summary>
        /// The terminal id and bank host address are logged, then passed on unchanged. The
        /// DllResult later arrives through OnDllCompletedEvent, which stores it as the last
        /// transaction result.
        /// </summary>
        public void dll(string terminalId, BankHost bankHost, string idtrx) {
            logger.info("dll terminalId=" + terminalId + " ip=" + bankHost.getIpAddress() + " port=" + bankHost.getTcpPort());

            if (!isStartedUp())
            {
                logger.info("dll: connection layer not started up");
                return;
            }
            connectionLayerService.dll(terminalId, bankHost, idtrx);
        }

        /// <summary>
        /// amount, idtrx and onlineFlag are forwarded unchanged; the PaymentResult comes back
        /// through OnPaymentCompletedEvent rather than as a return value.
        /// </summary>
        public void payment(int amount, string idtrx, bool onlineFlag) {
            logger.info("payment amount=" + amount + " idtrx=" + idtrx + " onlineFlag=" + onlineFlag);

            if (!isStartedUp())
            {
                logger.info("payment: connection layer not started up");
                return;
            }
            connectionLayerService.payment(amount, idtrx, onlineFlag);
        }

        /// <summary>
        /// Both identifiers are passed through as given; the outcome is delivered to
        /// OnReversalCompletedEvent.
        /// </summary>
        public void reversePayment(string paymentIdTrx, string idtrx)
        {
            logger.info("reversePayment paymentIdTrx=" + paymentIdTrx + " idtrx=" + idtrx);

            if (!isStartedUp())
            {
                logger.info("reversePayment: connection layer not started up");
                return;
            }
            connectionLayerService.reversePayment(paymentIdTrx, idtrx);
        }

        /// <summary>
        /// The CloseSessionResult is delivered later through OnCloseSessionCompletedEvent.
        /// </summary>
        public void closeSession() {
            if (!isStartedUp())
            {
                logger.info("closeSession: connection layer not started up");
                return;
            }
            connectionLayerService.closeSession();
        }

        /// <summary>
        /// Asks the service for its result, unlike getLastTransactionResult2, which returns the
        /// copy kept in this class from event handlers.
        /// </summary>
        public TransactionResult getLastTransactionResult()
        {
            logger.info("getLastTransactionResult");
            return connectionLayerService?.getLastTransactionResult();
        }

        public ReversalInfoResult reverseInfoResult()
        {
            logger.info("reverseInfoResult");
            return connectionLayerService?.getReverseInfoResult();
        }

        /// <summary>
        /// Serves the locally recorded result: a NullResult until one of the four recording
        /// handlers has run, even when called before startup.
        /// </summary>
        public TransactionResult getLastTransactionResult2() {
            logger.info("getLastTransactionResult2");
          
            return lastTransactionResult;
        }

        /// <summary>
        /// The file name is forwarded as is; completion is reported through
        /// OnPosSoftwareUpdateCompletedEvent.
        /// </summary>
        public void posSoftwareUpdate(string updateKitFilename) {
            logger.info("posSoftwareUpdate updateKitFilename=" + updateKitFilename);

            if (!isStartedUp())
            {
                logger.info("posSoftwareUpdate: connection layer not started up");
                return;
            }
            connectionLayerService.posSoftwareUpdate(updateKitFilename);
        }

        public void showPosMenu() {
            logger.info("showPosMenu");

            if (!isStartedUp())
            {
                logger.info("showPosMenu: connection layer not started up");
                return;
            }
            connectionLayerService.showPosMenu();
        }

        /// <summary>
        /// Awaits the bonded device list from the Bluetooth helper and writes one info line per
        /// device name; nothing is returned.
        /// </summary>
        private async Task logBluetoothPairedDevices()
        {
            var bondedDevices = await Bluetooth.GetBondedDevicesAsync();
            foreach (var device in bondedDevices)
            {
                this.logger.info("name=" + device.Name);
            }
        }

    /// <summary>
    /// Each call makes a fresh service and replaces the field. Handlers are attached before the
    /// service's startup so that events raised during startup, such as the started notification,
    /// reach this class.
    /// </summary>
    private void startLibPosService() {
            logger.info("Start connectionLayerService");

            // We use a listener approach to get the multiple responses
            connectionLayerService = new ConnectionLayerService();
            connectionLayerService.ConnectionLayerStartedEvent += OnConnectionLayerStartedEvent;
            connectionLayerService.ConnectionLayerStoppedEvent += OnConnectionLayerStoppedEvent;
            connectionLayerService.PosConnectionEvent += OnPosConnectionEvent;
            connectionLayerService.PosConnectionErrorEvent += OnPosConnectionErrorEvent;
            connectionLayerService.PosStatusChangedEvent += OnPosStatusChangedEvent;
            connectionLayerService.PaymentCompletedEvent += OnPaymentCompletedEvent;
            connectionLayerService.CloseSessionCompletedEvent += OnCloseSessionCompletedEvent;
            connectionLayerService.DllCompletedEvent += OnDllCompletedEvent;
            connectionLayerService.ReversalCompletedEvent += OnReversalCompletedEvent;
            connectionLayerService.PosSoftwareUpdateCompletedEvent += OnPosSoftwareUpdateCompletedEvent;
            connectionLayerService.CheckSoftwareUpdateCompletedEvent += OnCheckSoftwareUpdateCompletedEvent;
            connectionLayerService.ReceiptReceptionEvent += OnReceiptReceptionEvent;
            this.connectionLayerService.startup();
        }

        /// <summary>
        /// Maps a background trigger result to a log line. Only Allowed is logged at info level;
        /// each refusal case and any other value are logged as errors.
        /// </summary>
        private void logStartBackgroundTask(DeviceTriggerResult deviceTriggerResult)
        {
            switch (deviceTriggerResult)
            {
                case DeviceTriggerResult.Allowed:
                    logger.info("device background task operation allowed");
                    break;
                case DeviceTriggerResult.LowBattery:
                    logger.error("insufficient battery to start device background task operation");
                    break;
                case DeviceTriggerResult.DeniedByUser:
                    logger.error("user declined device background task operation");
                    break;
                case DeviceTriggerResult.DeniedBySystem:
                    logger.error("device background task operation denied by the system");
                    break;
                default:
                    logger.error("device background task operation failed");
                    break;
            }
        }
        /// <summary>
        /// Empty body, so the calls from startup have no effect.
        /// </summary>
        private void bindToLibPosService()
        {
        }

        /// <summary>
        /// Empty body, so unbindActivity, startup and the stopped handler do nothing through it.
        /// </summary>
        private void unbindFromLibPosService()
        {
        }

        /// <summary>
        /// Each relay below checks for null because invoking an event that has no subscribers
        /// throws NullReferenceException.
        /// </summary>
        private void OnConnectionLayerStartedEvent()
        {
            if (ConnectionLayerStartedEvent != null)
            {
                this.ConnectionLayerStartedEvent();
            }
        }

        private void OnPosConnectionEvent()
        {
            if (PosConnectionEvent != null)
            {
                this.PosConnectionEvent();
            }
        }

        private void OnPosConnectionErrorEvent(ConnectionError connectionError)
        {
            if (PosConnectionErrorEvent != null)
            {
                this.PosConnectionErrorEvent(connectionError);
            }
        }

        private void OnPosStatusChangedEvent(PosStatus posStatus)
        {
            if (PosStatusChangedEvent != null)
            {
                this.PosStatusChangedEvent(posStatus);
            }
        }

        /// <summary>
        /// Subscribers are notified before the unbind step runs.
        /// </summary>
        private void OnConnectionLayerStoppedEvent()
        {
            if (ConnectionLayerStoppedEvent != null)
            {
                this.ConnectionLayerStoppedEvent();
            }
            unbindFromLibPosService();
        }

        /// <summary>
        /// The result is stored before subscribers run, so a handler that calls
        /// getLastTransactionResult2 sees this payment.
        /// </summary>
        private void OnPaymentCompletedEvent(PaymentResult paymentResult)
        {
            lastTransactionResult = paymentResult;
            if (PaymentCompletedEvent != null)
            {
                this.PaymentCompletedEvent(paymentResult);
            }
        }

        /// <summary>
        /// Stored in the same shared field as payments, so a close-session result replaces the
        /// previous payment result.
        /// </summary>
        private void OnCloseSessionCompletedEvent(CloseSessionResult closeSessionResult)
        {
            lastTransactionResult = closeSessionResult;
            if (CloseSessionCompletedEvent != null)
            {
                this.CloseSessionCompletedEvent(closeSessionResult);
            }
        }

        /// <summary>
        /// A DllResult also takes over the last transaction result slot.
        /// </summary>
        private void OnDllCompletedEvent(DllResult dllResult)
        {
            lastTransactionResult = dllResult;
            if (DllCompletedEvent != null)
            {
                this.DllCompletedEvent(dllResult);
            }
        }

        /// <summary>
        /// A reversal result replaces whatever was stored before it.
        /// </summary>
        private void OnReversalCompletedEvent(ReversalResult reversalResult)
        {
            lastTransactionResult = reversalResult;
            if (ReversalCompletedEvent != null)
            {
                this.ReversalCompletedEvent(reversalResult);
            }
        }

        /// <summary>
        /// Software update results are only relayed and never stored in lastTransactionResult.
        /// </summary>
        private void OnCheckSoftwareUpdateCompletedEvent(CheckSoftwareUpdateResult checkSoftwareUpdateResult)
        {
            if (CheckSoftwareUpdateCompletedEvent != null)
            {
                this.CheckSoftwareUpdateCompletedEvent(checkSoftwareUpdateResult);
            }
        }

        /// <summary>
        /// This relay also leaves the stored transaction result unchanged.
        /// </summary>
        private void OnPosSoftwareUpdateCompletedEvent(PosSoftwareUpdateResult posSoftwareUpdateResult)
        {
            if (PosSoftwareUpdateCompletedEvent != null)
            {
                this.PosSoftwareUpdateCompletedEvent(posSoftwareUpdateResult);
            }
        }

        /// <summary>
        /// Receipts are passed to subscribers without being stored anywhere in this class.
        /// </summary>
        private void OnReceiptReceptionEvent(Receipt receipt) {
          if (ReceiptReceptionEvent != null)
          {
            ReceiptReceptionEvent(receipt);
          }
        }
    }
}
