/*
 * Reacts to the callbacks of the connection layer wrapper (clWrapper) and turns them into the
 * library's public events. The library status is updated when the layer starts, when the
 * terminal's connection changes and when a connection error arrives. It follows the terminal's
 * status as mapped by EnumMappings, but becomes POS_NON_ABILITATO when the back-end's
 * enabled-terminal list in _accessDataHiCredits does not cover the terminal, and it is raised only
 * when it differs from _prevMobilePosStatusCode. Completed configurations, payments and reversals
 * are routed by result type to their own handlers. Connection events are dropped until the
 * layer-started handler has set _active and cleared startingConnection, and _prevPosStatusCode
 * decides when a firmware check runs.
 */
using MPos.ConnectionLayer;
using System;
using System.Linq;
using System.Threading.Tasks;
using Windows.Storage;
using it.reply.pay.mobile.windows.lib.Data;
using System.Runtime.CompilerServices;
using it.reply.pay.mobile.windows.lib.Delegates;
using it.reply.pay.mobile.windows.lib.Helpers;
using it.reply.pay.mobile.windows.lib.Enums;
using it.reply.pay.mobile.windows.lib.Events;


namespace it.reply.pay.mobile.windows.lib.API
{
    public sealed partial class MobilePosClient
     {
        #region Constants and Fields

        private const int SIGNATURE_MAX_SIZE = 300000;
               
        private dtoMposTransactionResponse _transactionToReverse;
        private bool isSignatureRequired = false;
        
        private HiCreditsRestClient myClientHiCredits;
        private dtoMposInitResponse _accessDataHiCredits;
        private dtoPosSettingsResponse _posSettingsHiCredits;
        /// <summary>
        /// Source of every callback handled here, and of the PosId, TerminalId and PosStatus that
        /// the handlers read.
        /// </summary>
        private ConnectionLayerWrapper clWrapper;

        /// <summary>
        /// Passed to ConnectPos once the connection layer has started.
        /// </summary>
        private DeviceIdentifier devId;

        private Windows.Storage.StorageFolder folder;

        /// <summary>
        /// While _active is false or startingConnection is true, OnPosConnectionEvent ignores the
        /// event.
        /// </summary>
        private bool _active, startingConnection;

        /// <summary>
        /// Holds the last connection error code raised, so a repeat of the same code is not raised
        /// again.
        /// </summary>
        private MobilePosConnectionErrorStatus connErrStatus;
        /// <summary>
        /// Reset and awaited before a completed configuration is reported.
        /// </summary>
        private RecoverTransactionInfo transToRecover;
        /// <summary>
        /// Current library status, starting at NO_POS_CONFIG; it is compared with
        /// _prevMobilePosStatusCode to decide whether MobilePosStatusChangedEvent fires.
        /// </summary>
        private MobilePosStatusCode _mobilePosStatusCode = MobilePosStatusCode.NO_POS_CONFIG;
        
        private MobilePosStatusCode _prevMobilePosStatusCode = MobilePosStatusCode.NO_POS_CONFIG;  //se cambiato, deve effettura una callback mobilePosstatuschangedEVENT

        #endregion

        #region Public Properties
        /// <summary>
        /// Cambio di stato Mobile POS.
        /// </summary>
        public event MobilePosStatusChangedEventHandler MobilePosStatusChangedEvent;
        /// <summary>
        /// Esito pagamento Mobile POS.
        /// </summary>
        public event MobilePosPaymentCompletedEventHandler MobilePosPaymentStatusEvent;
        /// <summary>
        /// Esito storno Mobile POS.
        /// </summary>
        public event MobilePosReversalCompletedEventHandler MobilePosReversalStatusEvent;

        /// <summary>
        /// Esito check aggiornamento software Mobile POS.
        /// </summary>
        public event MobilePosCheckSofwareUpdateCompletedEventHandler MobilePosCheckSofwareUpdateEvent;

        /// <summary>
        /// Esito aggiornamento software Mobile POS.
        /// </summary>
        public event MobilePosSofwareUpdateCompletedEventHandler MobilePosSofwareUpdateEvent;
        /// <summary>
        /// Errore di connessione Mobile POS.
        /// </summary>
        public event MobilePosConnectionErrorEventHandler MobilePosConnectionErrorEvent;

        /// <summary>
        /// notifica configurazione completata
        /// </summary>
        public event MobilePosConfigurationCompletedEventHandler MobilePosConfigurationCompletedEvent;

        /// <summary>
        /// notifica errore configurazione
        /// </summary>
        public event MobilePosConfigurationErrorEventHandler MobilePosConfigurationErrorEvent;

        /// <summary>
        /// Each Notify helper builds its event data only when a handler is attached, so nothing is
        /// created or raised without subscribers; the handlers run synchronously on the calling
        /// thread.
        /// </summary>
        private void NotifyStatus(MobilePosStatusCode code) {
            if (MobilePosStatusChangedEvent != null) {
                MobilePosStatus ret = new MobilePosStatus(code);
                    MobilePosStatusChangedEvent(ret);
            }
        }

        private void NotifyPaymentStatus(MobilePosSaveTransactionCode save_code, PaymentResult payment_status) {
            if (MobilePosPaymentStatusEvent != null) {
                MobilePosPaymentResult event_data = new MobilePosPaymentResult(save_code, payment_status);
                    MobilePosPaymentStatusEvent(event_data);
            }
        }

        private void NotifyReversalStatus(MobilePosSaveTransactionCode save_code, ReversalResult reversal_status) {
            if (MobilePosReversalStatusEvent != null) {
                MobilePosReversalResult event_data = new MobilePosReversalResult(save_code, reversal_status);
                    MobilePosReversalStatusEvent(event_data);
            }
        }

        private void NotifyCheckSoftwareUpdateStatus(MobilePosCheckUpdateRequestCode checkCode) {
            if (MobilePosCheckSofwareUpdateEvent != null) {
                MobilePosCheckUpdateResult eventResult = new MobilePosCheckUpdateResult(checkCode);
                MobilePosCheckSofwareUpdateEvent(eventResult);
            }            
        }

        private void NotifySoftwareUpdateStatus(MobilePosDownloadUpdateRequestCode updateCode) {
            if (MobilePosSofwareUpdateEvent != null) {
                MobilePosDownloadUpdateResult eventResult = new MobilePosDownloadUpdateResult(updateCode);
                    MobilePosSofwareUpdateEvent(eventResult);
            }
        }

        private void NotifyConnectionError(MobilePosConnectErrorCode connectionError)
        {
            if (MobilePosConnectionErrorEvent != null)
            {
                MobilePosConnectionErrorEvent(connectionError);
            }
        }

        private void NotifyConfigurationCompleted(MobilePosSaveTransactionCode save_code, DllResult dll_status)
        {
            if (MobilePosConfigurationCompletedEvent != null)
            {
                MobilePosDllResult config_event_data = new MobilePosDllResult(save_code, dll_status);
                MobilePosConfigurationCompletedEvent(config_event_data);
            }
        }

        private void NotifyConfigurationError(MobilePosConfigErrorCode code)
        {
            if (MobilePosConfigurationErrorEvent != null)
            {
                MobilePosConfigurationErrorEvent(code);
            }
        }

        #endregion
        #region Public Methods
        /// <summary>
        /// Dispatches a finished operation by the runtime type of its result; the three checks are
        /// independent, so a result of none of these types is only logged.
        /// </summary>
        private async void OnDllCompletedEvent(TransactionResultEventArgs e) {
            TransactionResult transactionResult = e.TransactResult;
            logger.info("CallBackClass :: OnDllCompletedEvent :: TRANSACTION RESULT :: " + transactionResult.ToString());

            TransactionResultCode transStatus = transactionResult.getTransactionResult();

            if (transactionResult is DllResult) {
                // The recovery record is cleared, and the call awaited, before the configuration
                // outcome is raised.
                await this.transToRecover.Reset();
                // Only RESULT_TRANSACTION_PERFORMED counts as SAVE_SUCCESS; every other code, NONE
                // included, is reported as SAVE_FAILED.
                NotifyConfigurationCompleted(transStatus == TransactionResultCode.RESULT_TRANSACTION_PERFORMED ? MobilePosSaveTransactionCode.SAVE_SUCCESS : MobilePosSaveTransactionCode.SAVE_FAILED, (DllResult)transactionResult);
                this.SetTransactionCompleted();
            }

            if (transactionResult is PaymentResult) {
                // The same result is wrapped in new event args, with clWrapper as the sender.
                OnPaymentCompletedEvent(clWrapper, new TransactionResultEventArgs(transactionResult));
            }

            if (transactionResult is ReversalResult) {
                OnReversalCompletedEvent(clWrapper, new TransactionResultEventArgs(transactionResult));
            }
        }

        /// <summary>
        /// Runs when the connection layer comes up. It marks the library active, connects the
        /// terminal, checks for firmware, and then checks that the back-end enables the terminal
        /// before offering a transaction to recover.
        /// </summary>
        private async void OnConnectionLayerStartedEvent()
        {
            logger.info("OnConnectionLayerStartedEvent ");           
                      
            logger.info("MPos started:" + clWrapper.PosStatus.ToString());
            logger.info("MPos clWrapper.getPosStatusCode():" + clWrapper.PosStatus.getPosStatusCode().ToString());
            connErrStatus.CheckAndReset();

            // Only the first start raises POS_INIZIALIZZATO. The previous status is synced at
            // once, so the next connection event compares against it and does not raise it a
            // second time.
            if (_active == false)
            {
                _active = true;
                _mobilePosStatusCode = MobilePosStatusCode.POS_INIZIALIZZATO;
                NotifyStatus(_mobilePosStatusCode);
                _prevMobilePosStatusCode = _mobilePosStatusCode;
                logger.info("POS Connected to:" + this.clWrapper.PosId);                
            }
            // Cleared before ConnectPos, so connection events raised during the connection are no
            // longer dropped by OnPosConnectionEvent.
            this.startingConnection = false;
            
            // If the terminal cannot be connected, the firmware check, the enable check and the
            // recovery notice are all skipped.
            if (!await clWrapper.ConnectPos(this.devId))
                return;

            var currentPosStatus = clWrapper.PosStatus;
            //Check if new firmware is available. Schedule the firmware download 
            await CheckForNewFirmwareUpdatesIfNeeded(currentPosStatus.getPosStatusCode());

			// A terminal outside the enabled list is reported as POS_NON_ABILITATO, and no
			// recovery is offered for it.
			if (!CheckEnabled()) {
                _mobilePosStatusCode = MobilePosStatusCode.POS_NON_ABILITATO;
                NotifyStatus(_mobilePosStatusCode);
                logger.info("POS NOT ENABLED: "+this.clWrapper.PosId);
                return;
            }
			 
            // Reached only for a connected terminal that the back-end enables.
            NotifyTransactionRecover(currentPosStatus);
                        
        }

        /// <summary>
        /// Returns true when the terminal appears in the back-end's enabled list. Because
        /// &amp;&amp; binds tighter than ||, an entry matches in two cases: its posId and
        /// terminalId both equal the terminal's, ignoring case; or its posId equals the terminal's
        /// or is empty while the terminal reports UNAUTHORIZED or TO_CONFIGURE. For example, an
        /// entry with posId "" and any terminalId enables a terminal that still has to be
        /// configured, but not an operative one.
        /// </summary>
        private bool CheckEnabled() {
            string posId = this.clWrapper.PosId;

			string terminal_id = this.clWrapper.TerminalId;
			
            // Without a PosId, a TerminalId or an enabled list, the terminal counts as not
            // enabled.
            if (string.IsNullOrEmpty(posId) || String.IsNullOrEmpty(terminal_id) || this._accessDataHiCredits.enabledTerminal == null)
                return false;

            this.posEnabled = false;

            // The posIds are gathered first; index i in enabledIds and in enabledTerminal refers
            // to the same entry.
            string[] enabledIds = new string[this._accessDataHiCredits.enabledTerminal.Length];
            for (int i = 0; i < enabledIds.Length; i++)
            {
                enabledIds[i] = this._accessDataHiCredits.enabledTerminal[i].posId;
            }

            for (int i = 0; i < enabledIds.Length; i++)
            {
                if (string.Compare(enabledIds[i], posId, StringComparison.OrdinalIgnoreCase) == 0 && string.Compare(this._accessDataHiCredits.enabledTerminal[i].terminalId, terminal_id, StringComparison.OrdinalIgnoreCase) == 0  ||
                    (string.Compare(enabledIds[i], this.clWrapper.PosId, StringComparison.OrdinalIgnoreCase) == 0 || enabledIds[i].Length == 0) &&
                    (this.clWrapper.PosStatus.getPosStatusCode() == PosStatusCode.POS_STATUS_UNAUTHORIZED ||
                    this.clWrapper.PosStatus.getPosStatusCode() == PosStatusCode.POS_STATUS_TO_CONFIGURE))
                {
                    this.posEnabled = true;
                    break;
                }
            }

            return posEnabled;
        }

        /// <summary>
        /// Recomputes the library status on every terminal status change after start-up, and raises
        /// it only when it differs from the last status raised.
        /// </summary>
        private async void OnPosConnectionEvent()
        {
            logger.info("CallBackClass :: OnPosConnectionEvent :: POS STATUS CODE :: " + clWrapper.PosStatus);

            if (this.startingConnection || !this._active)
            {
                return;              
            }
            if (clWrapper.PosStatus == null) {
                logger.info("CallBackClass :: OnPosConnectionEvent :: PosStatus is null");
                return;
            }
			
            var currentPosStatus = clWrapper.PosStatus;

            PosStatusCode pos_status = currentPosStatus.getPosStatusCode();

            var prevPosCode = this._prevPosStatusCode;
            // Runs before the status is mapped. It compares pos_status with _prevPosStatusCode and
            // then overwrites that field, so a move from DISCONNECTED to OPERATIVE triggers the
            // check only once.
            await CheckForNewFirmwareUpdatesIfNeeded(pos_status);
            bool bForceNotify = false;

            // the library's status follows the terminal's, unless the back-end does not enable the terminal
            this._mobilePosStatusCode = CheckEnabled() ? EnumMappings.CreatePosStatusCode(pos_status) : MobilePosStatusCode.POS_NON_ABILITATO;
            // Reaching POS_OPERATIVO resets the connection-error state kept in connErrStatus.
            if (this._mobilePosStatusCode == MobilePosStatusCode.POS_OPERATIVO)
                connErrStatus.ResetConnErr();


            // Equal consecutive statuses are not raised again; for example, two OPERATIVE events
            // raise POS_OPERATIVO only once.
            if (this._mobilePosStatusCode != this._prevMobilePosStatusCode || bForceNotify)
            {
                logger.info("CallBackClass :: OnPosConnectionEvent :: attivazione punto 4 - _prevMobilePosStatusCode:" +this._prevMobilePosStatusCode +" _mobilePosStatusCode: "+this._mobilePosStatusCode);
                NotifyStatus(this._mobilePosStatusCode);
                this._prevMobilePosStatusCode = this._mobilePosStatusCode;
            }

            
            this._prevPosStatusCode = pos_status;

        }

        /// <summary>
        /// Builds an empty result for a new operation. The result type follows op, payment and
        /// reversal results carry the amount, and every result gets the id, the terminal's PosId
        /// and TerminalId, and the local date and time. For example, 14:05:09 is stored as
        /// "140509"; the invariant culture keeps the Gregorian calendar whatever the device's
        /// locale.
        /// </summary>
        private TransactionResult CreateNewTransactionResult(string id, int total, operationType op)
        {
            TransactionResult result = null;

            switch (op)
            {
                case operationType.CONFIGURATION:
                    result = new DllResult();
                    break;
                case operationType.PAYMENT:
                    result = new PaymentResult();
                    (result as PaymentResult).setAmount(total);
                    break;
                case operationType.REVERSAL:
                    result = new ReversalResult();
                    (result as ReversalResult).setAmount(total);
                    break;
            }

            result.setTransactionId(id);
            result.setPosId(clWrapper.PosId);
            result.setTerminalId(clWrapper.TerminalId);

            DateTime now = DateTime.Now;
            string date = now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
            result.setTransactionDate(date);
            string time = now.ToString("HHmmss", System.Globalization.CultureInfo.InvariantCulture);
            result.setTransactionTime(time);
            // RESULT_TRANSACTION_NONE marks the operation as not yet finished, and
            // OnCloseSessionCompletedEvent reports a result still at that code as unfinished.
            result.setTransactionResult(TransactionResultCode.RESULT_TRANSACTION_NONE);

            return result;
        }

        /// <summary>
        /// Replays a stored result through the same handler that a live completion uses, so a
        /// recovered operation raises the same public event.
        /// </summary>
        private void NotifyLostTransaction(TransactionResult trans)
        {
            if (trans is ReversalResult)
            {
                OnReversalCompletedEvent(clWrapper, new TransactionResultEventArgs(trans));
            }

            if (trans is PaymentResult)
            {
                OnPaymentCompletedEvent(clWrapper, new TransactionResultEventArgs(trans));
            }

            if (trans is DllResult)
            {
                OnDllCompletedEvent(new TransactionResultEventArgs(trans));
            }
        }

        /// <summary>
        /// Raises a connection error only when it differs from the last one raised; a repeated code
        /// just goes on to the status log.
        /// </summary>
        private void OnPosConnectionErrorEvent(ConnectionErrorEventArgs connectionError)
        {
            ConnectionErrorCode errorCode = connectionError.ConnError.getConnectionErrorCode();

            //errore già notificato: non lo ripeto
            bool alreadyNotified = connErrStatus.CheckAndSetConnErr()
                && connErrStatus.PosConnErrCode.HasValue
                && connErrStatus.PosConnErrCode.Equals(errorCode);

            // CheckAndSetConnErr is the first operand, so it runs on every error; the stored code
            // is compared only when it returns true.
            if (!alreadyNotified)
            {
                connErrStatus.PosConnErrCode = errorCode;
                NotifyConnectionError(EnumMappings.CreateConnectErrorCode(errorCode));
            }

            // The current terminal status is passed on whether or not the error was raised.
            OnPosStatusChangedEvent(new PosStatusEventArgs(clWrapper.PosStatus));
        }

        /// <summary>
        /// Only logs the status.
        /// </summary>
        private async void OnPosStatusChangedEvent(PosStatusEventArgs pos_status)
        {
            logger.info("OnPosStatusChangedEvent:"  +pos_status.ToString());
        }

        /// <summary>
        /// Returns a completed task unless this status change is the move from DISCONNECTED to
        /// OPERATIVE and at least FIRMWARE_AUTOCHECK_MIN_INTERVAL_HOURS have passed since the last
        /// check; in that case it returns the task of CheckFirmwareUpdate.
        /// </summary>
        private Task CheckForNewFirmwareUpdatesIfNeeded(PosStatusCode code)
        {
            Task ret = Task.FromResult(false);
            
            // An unchanged status leaves _prevPosStatusCode as it is and starts nothing.
            if (code == _prevPosStatusCode)
                return ret;

            //Check for new firmware updates on start, and regularly afterwards
            if (_prevPosStatusCode == PosStatusCode.POS_STATUS_DISCONNECTED &&
                code == PosStatusCode.POS_STATUS_OPERATIVE)
            {
                if ((DateTime.UtcNow - Settings.FirmwareLastCheckTimeStamp).TotalHours >=
                    FIRMWARE_AUTOCHECK_MIN_INTERVAL_HOURS)
                {
                    // The timestamp is written before the check starts, so even a check that fails
                    // waits a full interval before the next one.
                    Settings.FirmwareLastCheckTimeStamp = DateTime.UtcNow;
                    ret = CheckFirmwareUpdate();
                }
            }

            // Every changed status becomes the new previous status, not only the move to
            // OPERATIVE.
            _prevPosStatusCode = code;
            return ret;
        }

        /// <summary>
        /// Once TIMEOUT_NEW_REQUEST_POSSETTING hours have passed since the stored timestamp, it
        /// restamps and returns false; within that interval it returns true and leaves the
        /// timestamp alone.
        /// </summary>
        private bool CheckForNewPaxClientKey() {
            double minHours = TIMEOUT_NEW_REQUEST_POSSETTING;

            if ((DateTime.UtcNow - Settings.LastClientPaxKeyTimeStamp).TotalHours >= minHours)
            {
                Settings.LastClientPaxKeyTimeStamp = DateTime.UtcNow;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the persisted flag and does not query the terminal.
        /// </summary>
        public bool IsNewFirmwareAvailable {
            get { return Settings.IsNewFirmwareAvailable; }
        }

        private void OnConnectionLayerStoppedEvent()
        {
            logger.info("OnConnectionLayerStoppedEvent ");
    
        }

        /// <summary>
        /// fires when send ml or receiving closed with time out received, and the pos resumes ready status
        /// changes mobilePosStatus to NOT closed
        /// </summary>
        /// <param name="eventResult"></param>
        private async void OnCloseSessionCompletedEvent(TransactionResultEventArgs eventResult) {
            logger.info("OnCloseSessionCompletedEvent , received time out , " +
                        "closing the session");
            
            if (eventResult.TransactResult == null)
                return; // the terminal had no session to close (the PAX terminal ends it after each operation)
            // Any closed session resets the current status to NO_POS_CONFIG, without raising it
            // and without touching _prevMobilePosStatusCode.
            this._mobilePosStatusCode = MobilePosStatusCode.NO_POS_CONFIG;
            TransactionResult transactionResult = eventResult.TransactResult;

            TransactionResultCode trans_result = transactionResult.getTransactionResult();


            //devo resettare la transazione?
            if (trans_result == TransactionResultCode.RESULT_TRANSACTION_NONE) {
                // A result still at NONE means the operation never finished, and the type of the
                // last transaction decides what is raised.
                long total;
                string id;
                operationType op;
                this.RetrieveLastTransaction(transactionResult, out total, out id, out op);
                switch (op) {
                    case operationType.PAYMENT: {
                            logger.info("CallBackClass :: OnCloseSessionCompletedEvent :: AZIONE "
                                        + "COMPLETATA - TIPO= "
                                        + op.ToString()
                                        + ", ESITO= "
                                        + trans_result.ToString());

                            // The payment is reported as not completed; the as cast gives null
                            // when the result is not a PaymentResult.
                            NotifyPaymentStatus(MobilePosSaveTransactionCode.POS_PAYMENT_ERR_NOT_COMPLETED, transactionResult as PaymentResult);
                            break;
                        }
                    // An unfinished reversal or configuration is only logged.
                    default:
                        logger.info("CallBackClass :: OnCloseSessionCompletedEvent :: AZIONE "
                                    + "COMPLETATA - TIPO=" + op.ToString() + ", ESITO="
                                    + trans_result.ToString());
                        break;
                }
                return;
            } else if (trans_result == TransactionResultCode.RESULT_POS_BUSY) {
                //PTS1.103
                NotifyStatus(MobilePosStatusCode.POS_IN_ASCOLTO);
                // A busy terminal raises POS_IN_ASCOLTO without storing it as the current status;
                // any other result code gets nothing beyond the status reset.
                return;
            }

        }

        #region Configurazione

        /// <summary>
        /// Reports a failed configuration: the error code string is mapped into a configuration
        /// error event, and then the status moves to POS_DA_CONFIGURARE.
        /// </summary>
        private void CancelConfiguration(string err_code)
        {
            logger.info("CancelConfiguration err_code" + err_code);
            NotifyConfigurationError(ErrorMapping.CreateConfigErrorCode(err_code));
            NotifyAndSetStatus(MobilePosStatusCode.POS_DA_CONFIGURARE, false);
        }

        #endregion

        #endregion

    }
}
