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
        
        private RendaVioRestClient myClientRendaVio;
        private dtoMposInitResponse _accessDataRendaVio;
        private dtoPosSettingsResponse _posSettingsRendaVio;
        private ConnectionLayerWrapper clWrapper;

        private DeviceIdentifier devId;

        private Windows.Storage.StorageFolder folder;

        private bool _active, startingConnection;

        private MobilePosConnectionErrorStatus connErrStatus;
        private RecoverTransactionInfo transToRecover;
        private MobilePosStatusCode _mobilePosStatusCode = MobilePosStatusCode.NO_POS_CONFIG;
        
        private MobilePosStatusCode _prevPosStatusCode2 = MobilePosStatusCode.NO_POS_CONFIG;  //se cambiato, deve effettura una callback mobilePosstatuschangedEVENT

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
        private async void OnDllCompletedEvent(TransactionResultEventArgs e) {
            TransactionResult transactionResult = e.TransResult;
            logger.info("CallBackClass :: OnDllCompletedEvent :: TRANSACTION RESULT :: " + transactionResult.ToString());

            PosStatusCode transStatus = transactionResult.getTransactionResult();
            string barcode = transactionResult.getBarcode();
            string pan = transactionResult.getPan();

            if (barcode != null) {
                operationType op = operationType.RESTART;
                MYTransaction myTransaction = await MYDAO.getTransactionByBarcode(barcode);
                MYDAO.insertEvent(myTransaction.id, op, transactionResult.getTransactionResult());
            }

            switch (transStatus) {
                case PosStatusCode.COMMKO: {
                    break;
                }
                case PosStatusCode.SESSION_CLOSED: {
                        OnCloseSessionCompletedEvent(new TransactionResultEventArgs(transactionResult));
                        break;
                    }

                default: {
                        break;
                    }
            }

            if (transactionResult is PaymentResult) {
                OnPaymentCompletedEvent(new TransactionResultEventArgs(transactionResult));
            }

            if (transactionResult is ReversalResult) {
                OnReversalCompletedEvent(new TransactionResultEventArgs(transactionResult));
            }
        }

        private async void OnConnectionLayerStartedEvent()
        {
            logger.info("OnConnectionLayerStartedEvent ");           
                      
            logger.info("MPos started:" + clWrapper.PosStatus.ToString());
            logger.info("MPos clWrapper.getPosStatusCode():" + clWrapper.PosStatus.getPosStatusCode().ToString());
            connErrStatus.CheckAndReset();

            //RENDAVIO: METODO PER IL RECUPERO TERMINALE DI PAGAMENTO E CREDENTIALS
            _accessDataRendaVio = myClientRendaVio.getAccessData();

            if ((_mobilePosStatusCode != MobilePosStatusCode.INIZIO_SESSIONE || _active == false) && _active == false)
            {
                _active = true;
                _mobilePosStatusCode = MobilePosStatusCode.POS_INIZIALIZZATO;
                NotifyStatus(_mobilePosStatusCode);
                _prevPosStatusCode2 = _mobilePosStatusCode;
                logger.info("POS Connected to:" + this.clWrapper.PosId);                
            }
            this.startingConnection = false;
            
            logger.info("OnConnectionLayerStartedEvent::getPosSettings ");
            //RENDAVIO: METODO PER IL RECUPERO SETTINGS PER POS MOBILE
            _posSettingsRendaVio = myClientRendaVio.getPosSettings();

            var currentPosStatus = clWrapper.PosStatus;
            //Check if new firmware is available. Schedule the firmware download 
            await CheckForNewFirmwareUpdatesIfNeeded(currentPosStatus.getPosStatusCode());

			if (!CheckEnabled()) {
                _mobilePosStatusCode = MobilePosStatusCode.POS_NON_ABILITATO;
                NotifyStatus(_mobilePosStatusCode);
                logger.info("POS NOT ENABLED: "+this.clWrapper.PosId);
                return;
            }
			 
            //Crea nuovo pax pos key se necessario
            if (currentPosStatus.getPosStatusCode() == PosStatusCode.AUTHENTICATION_NEEDED) {
                async Task setPos() {
                    var paxKeys = this._posSettingsRendaVio.paxKeys;
                    var currentKeyIndex = _posSettingsRendaVio.keyIndex;
                    logger.info("KEY INDEX ON CALLBACK: " + currentKeyIndex);
                    logger.info("SECONDS SINCE LAST REQUEST: " + (DateTime.UtcNow - Settings.LastClientPaxKeyTimeStamp).TotalSeconds); 
                    bool min_time_condition = (DateTime.UtcNow - Settings.LastClientPaxKeyTimeStamp).TotalSeconds >= 10; //Minimo 10 secondi tra richieste
                    var clientNeedsToKnowNewPaxKey = CheckForNewPaxClientKey();
                    if (paxKeys != null && paxKeys.Count > currentKeyIndex && !clientNeedsToKnowNewPaxKey)
                    {
                        if (min_time_condition) {
                            var setPosDict = await this.myClientRendaVio.setPosAsync(clWrapper.PosId, paxKeys[currentKeyIndex]);
                            var successful = (bool)setPosDict["successful"];
                            logger.info("KEY INDEX SET POS SUCCESSFUL?: " + successful);
                            if (successful)
                            {
                                Settings.LastClientPaxKeyTimeStamp = DateTime.UtcNow;
                                currentPosStatus = await this.clWrapper.ResetStatus(true);
                            }else
                            {
                                Settings.LastClientPaxKeyTimeStamp = DateTime.UtcNow;
                            }
                        }
                    }
                    else
                    {
                        logger.info("KEY INDEX SET POS SUCCESSFUL?: READ AGAIN");
                        if (min_time_condition) {
                           this._posSettingsRendaVio = myClientRendaVio.getPosSettings();
                            Settings.LastClientPaxKeyTimeStamp = DateTime.UtcNow;
                        }
                        var key = paxKeys[currentKeyIndex];

                        var connectionErrorCode = currentPosStatus.getConnectionErrorCode();

                        //se il pos è bloccato, cambio chiave sul dll 
                        if (connectionErrorCode == ConnectionErrorCode.KO_TRANSACTION_BLOCK) {
                            this.transToRecover = new RecoverTransactionInfo(key, true, clWrapper.PosId);
                            this.clWrapper.Stop();
                            NotifyStatus(MobilePosStatusCode.NEED_CLOSE_SESSION);
                        } else if (connectionErrorCode == ConnectionErrorCode.PAX_ERROR_SECURE_KEYS_LOST)
                        {
                            bool min_time_condition2 = (DateTime.UtcNow - Settings.LastClientPaxKeyTimeStamp).TotalSeconds >= 10; //Minimo 10 secondi tra richieste
                            if (min_time_condition2)
                            {
                                logger.info("CHANGE PAX KEY TO NEW KEY AFTER PAX_ERROR_SECURE_KEYS_LOST");
                                var newKey = this.myClientRendaVio.getNewPaxClientKey();
                                this.myClientRendaVio.removeFromStorage(key);

                                var connect = await clWrapper.Start(newKey);
                                var setPosDict = await this.myClientRendaVio.setPosAsync(clWrapper.PosId, paxKeys[currentKeyIndex]);
                                var successful = (bool)setPosDict["successful"];
                                _posSettingsRendaVio.paxKeys.RemoveAt(currentKeyIndex);
                                _posSettingsRendaVio.keyIndex = 0;

                                this.startingConnection = false;
                                Settings.LastClientPaxKeyTimeStamp = DateTime.UtcNow;
                            }                            
                        } else if (connectionErrorCode != ConnectionErrorCode.KO_PRODUCT_NOT_ACTIVE) {
                            currentKeyIndex = (currentKeyIndex + 1) % this._posSettingsRendaVio.paxKeys.Count;
                            logger.info("KEY INDEX: INCREMENTED " + currentKeyIndex);
                            //POS Config Error
                            NotifyStatus(MobilePosStatusCode.POS_DA_CONFIGURARE);
                        } else {
                            logger.info("KEY INDEX: ELSE KO_PRODUCT_NOT_ACTIVE");
                        }
                    }
                }
                //run setPos in background if needed
                setPos();

                switch (currentPosStatus.getConnectionErrorCode()) {

                    case ConnectionErrorCode.KO_PRODUCT_NOT_ACTIVE:
                        NotifyStatus(MobilePosStatusCode.POS_NON_ABILITATO);
                        break;

                    case ConnectionErrorCode.KO_HOST_BLOCK:
                        NotifyConnectionError(MobilePosConnectErrorCode.HOST_BLOCK);
                        break;

                    default:
                        break;
                }
                NotifyStatus(_mobilePosStatusCode);   //send again NEED_CLOSE_SESSION if dll is cold started
            }
            else {

                switch (currentPosStatus.getPosStatusCode())
                {
                    case PosStatusCode.OUT_OF_SERVICE:
                        switch (currentPosStatus.getConnectionErrorCode())
                        {
                            case ConnectionErrorCode.KO_PRODUCT_NOT_ACTIVE:
                                _mobilePosStatusCode = MobilePosStatusCode.POS_NON_ABILITATO;
                                break;
                            case ConnectionErrorCode.PAX_ERROR_SECURE_KEYS_LOST:
                                _mobilePosStatusCode = MobilePosStatusCode.POS_NON_ABILITATO;
                                OnPosStatusChangedEvent(new PosStatusEventArgs(currentPosStatus));
                                break;
                        }
                        break;
                    case PosStatusCode.SERVICE:
                        switch (currentPosStatus.getSessionStatusCode())
                        {
                            case SessionStatusCode.OPENED:
                                _mobilePosStatusCode = MobilePosStatusCode.INIZIO_SESSIONE;
                                break;
                            case SessionStatusCode.CLOSED:
                                _mobilePosStatusCode = MobilePosStatusCode.POS_INIZIALIZZATO;
                                break;
                        }
                        break;
                    default:
                        break;
                }
                          
                NotifyTransactionRecover(currentPosStatus);

            } 
            
            await this.clWrapper.ResetStatus(true);  //reset connection error code
            Settings.LastPingSemproKeyTimeStamp = DateTime.Now;     
            System.Diagnostics.Debug.WriteLine("Connection status: "+Settings.LastPingSemproKeyTimeStamp);
                        
        }

        private bool CheckEnabled() {
            string posId = this.clWrapper.PosId;

			string terminal_id = this.clWrapper.TerminalId;
			
            if (string.IsNullOrEmpty(posId) || String.IsNullOrEmpty(terminal_id) || this._accessDataRendaVio.enabledTerminal == null)
                return false;

            this.posEnabled = false;

            string[] enabledIds = new string[this._accessDataRendaVio.enabledTerminal.Length];
            for (int i = 0; i < enabledIds.Length; i++)
            {
                enabledIds[i] = this._accessDataRendaVio.enabledTerminal[i].posId;
            }

            for (int i = 0; i < enabledIds.Length; i++)
            {
                if (string.Compare(enabledIds[i], posId, StringComparison.OrdinalIgnoreCase) == 0 && string.Compare(this._accessDataRendaVio.enabledTerminal[i].terminalId, terminal_id, StringComparison.OrdinalIgnoreCase) == 0  ||
                    (string.Compare(enabledIds[i], this.clWrapper.PosId, StringComparison.OrdinalIgnoreCase) == 0 || enabledIds[i].Length == 0) &&
                    (this.clWrapper.PosStatus.getPosStatusCode() == PosStatusCode.AUTHENTICATION_NEEDED ||
                    this.clWrapper.PosStatus.getPosStatusCode() == PosStatusCode.TMS_UPDATE_NEEDED))
                {
                    this.posEnabled = true;
                    break;
                }
            }

            return posEnabled;
        }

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

            //FIX CONNECTION_NEEDED Control
            if (currentPosStatus.getConnectionErrorCode().Equals(ConnectionErrorCode.CONNECTION_NEEDED)) {
                return;
            }

            //FIX AUTHENTICATION_NEEDED Control
            if (currentPosStatus.getConnectionErrorCode().Equals(ConnectionErrorCode.AUTHENTICATION_NEEDED)) {
                return;
            }
            //FIX aziendale
            if (currentPosStatus.getPosStatusCode() == PosStatusCode.AUTHENTICATION_NEEDED && (currentPosStatus.getConnectionErrorCode() == ConnectionErrorCode.KO_E1 || currentPosStatus.getConnectionErrorCode() == ConnectionErrorCode.ERROR_DURING_AUTHENTICATION)  ) {
                return;
            }

            // fix configurazione in corso (utile per la stampa)
            if ((currentPosStatus.getConnectionErrorCode() == ConnectionErrorCode.KO_CONGIF_UPDATE_IN_PROGRESS) && (clWrapper.PosStatus is DisplayPrintable) && ((DisplayPrintable)clWrapper.PosStatus).hasMerchantReceipt())
            {
                MPos.ConnectionLayer.Receipt receipt = ((DisplayPrintable)clWrapper.PosStatus).getMerchantReceipt();
                File.WriteReceiptFile(receipt);
                await clWrapper.ResetStatus(false);
                return;               
            }

            if (currentPosStatus.getPosStatusCode() != PosStatusCode.TERMINAL_IN_USE && !CheckEnabled() && folder != null && devId != null)
            {
                var fileTest = await this.myClientRendaVio.loadFileAsync(folder, devId.getTerminalId());             
                var filesTmp = await folder.GetFileAsync(devId.getTerminalId());
                if (await this.myClientRendaVio.checkMinTimeMarkAsync(filesTmp) && fileTest != null)
                {
                    Settings.PosDevTimeStamp = DateTime.UtcNow;
                    var posIdTest = fileTest.getDevIdentifier();

                    if (this.clWrapper.PosStatus.getConnectionErrorCode() == ConnectionErrorCode.KO_PRODUCT_NOT_ACTIVE)
                    {
                        posIdTest.setPosId(devId.getPosId());
                    }
                    this.clWrapper.DevId = posIdTest;
                    Settings.TerminalSetting = this.myClientRendaVio.terminalSettingJsonSerialize(posIdTest);
                    this.devId = posIdTest;
                    
                    File devIdFile = newFile(folder, posIdTest.getTerminalId());
                    logger.info("writeFile - file name: " + folder + "/" + posIdTest.getTerminalId());
                    writeFile(devIdFile, posIdTest);
                    
                    logger.info("clWrapper.setDevIdentifier(posId) ");
                    if (posIdTest.getDeviceSerialNumber() != null)
                    {
                        this.clWrapper.setDevIdentifier(posIdTest);
                        if (this.CheckEnabled())
                        {
                            var setPosDict = await this.myClientRendaVio.setPosAsync(clWrapper.PosId, this._posSettingsRendaVio.paxKeys[this._posSettingsRendaVio.keyIndex]);
                            if ((bool)setPosDict["successful"])
                            {
                                currentPosStatus = await this.clWrapper.Start();
                                currentPosStatus = this.clWrapper.PosStatus;
                            }
                        }
                        
                    }
                }
            }

            //PTS1.63 FIX
            var error_code = currentPosStatus.getConnectionErrorCode();
            if (error_code == ConnectionErrorCode.SOFT_OK)
            {
                logger.info("CallBackClass :: OnPosConnectionEvent :: ConnectionErrorCode.KO");
                _mobilePosStatusCode = MobilePosStatusCode.POS_DA_CONFIGURARE;
                NotifyStatus(_mobilePosStatusCode);
                return;
            }
            else if (error_code == ConnectionErrorCode.HARD_KO)
            {
                logger.info("CallBackClass :: OnPosConnectionEvent :: ConnectionErrorCode.HARD_KO");
                _mobilePosStatusCode = MobilePosStatusCode.OS_REBOOT_NEEDED;
                NotifyStatus(_mobilePosStatusCode);
                return;
            } else if (error_code == ConnectionErrorCode.CERTIFICATE) {
                return;
            }

            PosStatusCode pos_status = currentPosStatus.getPosStatusCode();

            //PTS1.103 FIX
            if (pos_status == PosStatusCode.READY && currentPosStatus.getSessionStatusCode() == SessionStatusCode.OPENED && clWrapper.PosStatus is MPos.ConnectionLayer.DisplayPrintable)
            {

                if (((MPos.ConnectionLayer.DisplayPrintable)clWrapper.PosStatus).MLMessageHasToBeDisplayed() && !isSignatureRequired)
                {
                    _mobilePosStatusCode = MobilePosStatusCode.POS_IN_ASCOLTO;
                    NotifyStatus(_mobilePosStatusCode);
                }
            }

            if (pos_status == PosStatusCode.TERMINAL_IN_USE || (pos_status == PosStatusCode.READY && currentPosStatus.getSessionStatusCode() == SessionStatusCode.OPENED))
            {
                if (connErrStatus.CheckAndSetConnErr())
                {
                    //PTS1.103
                    NotifyStatus(MobilePosStatusCode.POS_IN_ASCOLTO);
                    return;
                }
                _mobilePosStatusCode = MobilePosStatusCode.POS_IN_ASCOLTO;

                NotifyStatus(_mobilePosStatusCode);
                return;
            }

            if ((pos_status == PosStatusCode.READY || pos_status == PosStatusCode.SEND_LOST_TRANSACTION) && currentPosStatus.getSessionStatusCode() == SessionStatusCode.CLOSED)
            {
                if (connErrStatus.CheckAndSetConnErr())
                {
                    //PTS1.103
                    NotifyStatus(MobilePosStatusCode.POS_SESSIONE_CHIUSA);
                    return;
                }
                _mobilePosStatusCode = MobilePosStatusCode.POS_SESSIONE_CHIUSA;
                NotifyStatus(_mobilePosStatusCode);
                return;
            }

            var prevPosCode = this._prevPosStatusCode;
            await CheckForNewFirmwareUpdatesIfNeeded(pos_status);
            bool bForceNotify = false;

            //In case of new reading of settings is required 
            var mustReadPosSettings = prevPosCode == pos_status && pos_status == PosStatusCode.READY && (DateTime.UtcNow - Settings.TimeStampFromLastDllStart).TotalMilliseconds > 1200000 && this._mobilePosStatusCode == MobilePosStatusCode.POS_INIZIALIZZATO;
            if (mustReadPosSettings)
            {           
                logger.info("CallBackClass :: OnPosConnectionEvent :: mustReadPosSettings");

                //RENDAVIO: METODO PER IL RECUPERO SETTINGS PER POS MOBILE
                this._posSettingsRendaVio = myClientRendaVio.getPosSettings();

                Settings.TimeStampFromLastDllStart = DateTime.UtcNow;
            } else
            {
                if (pos_status == PosStatusCode.READY && prevPosCode == PosStatusCode.READY && this._mobilePosStatusCode != MobilePosStatusCode.POS_INIZIALIZZATO)
                {
                    if (clWrapper.PosStatus.getIdleCounter() % 2 == 0)  //PTS1.63 bForceNotify = true
                    {
                        logger.info("CallBackClass :: OnPosConnectionEvent :: FORCE NOTIFY");
                        bForceNotify = true;
                        this._mobilePosStatusCode = MobilePosStatusCode.POS_INIZIALIZZATO;
                        _prevPosStatusCode2 = _mobilePosStatusCode;
                    }
                }
            }


            if (this._mobilePosStatusCode != this._prevPosStatusCode2 || bForceNotify)
            {
                logger.info("CallBackClass :: OnPosConnectionEvent :: attivazione punto 4 - _prevPosStatusCode2:" +this._prevPosStatusCode2 +" _mobilePosStatusCode: "+this._mobilePosStatusCode);
                NotifyStatus(this._mobilePosStatusCode);
                this._prevPosStatusCode2 = this._mobilePosStatusCode;
            }

            //Se sono tornato in Ready dopo una ML, vado allo stato NOT_CLOSED
            if ((prevPosCode == PosStatusCode.SEND_ML && (pos_status == PosStatusCode.READY || pos_status == PosStatusCode.RECEIVED_CLOSED_NESTED_CALL)) || (prevPosCode == PosStatusCode.SEND_ML_RETRY && (pos_status == PosStatusCode.READY || pos_status == PosStatusCode.RECEIVED_CLOSED_NESTED_CALL_RETRY)))
            {
                logger.info("CallBackClass :: OnPosConnectionEvent :: run notreadyorCompleted");

				//RENDAVIO: METODO PER IL RECUPERO SETTINGS PER POS MOBILE
                this._posSettingsRendaVio = myClientRendaVio.getPosSettings();

                Settings.TimeStampFromLastDllStart = DateTime.UtcNow;
                
                this.OnPosStatusChangedEvent(new PosStatusEventArgs(this.clWrapper.PosStatus));
                return;
            }
            
            this._prevPosStatusCode = pos_status;

        }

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
            result.setTransactionResult(TransactionResultCode._NOT_COMPLETED);

            return result;
        }

        private void NotifyLostTransaction(TransactionResult trans)
        {
            if (trans is ReversalResult)
            {
                OnReversalCompletedEvent(new TransactionResultEventArgs(trans));
            }

            if (trans is PaymentResult)
            {
                OnPaymentCompletedEvent(new TransactionResultEventArgs(trans));
            }

            if (trans is DllResult)
            {
                OnDllCompletedEvent(new TransactionResultEventArgs(trans));
            }
        }

        private void OnPosConnectionErrorEvent(ConnectionErrorEventArgs connectionError)
        {
            ConnectionErrorCode errorCode = connectionError.ConnError.getConnectionErrorCode();

            //errore già notificato: non lo ripeto
            bool alreadyNotified = connErrStatus.CheckAndSetConnErr()
                && connErrStatus.PosConnErrCode.HasValue
                && connErrStatus.PosConnErrCode.Equals(errorCode);

            if (!alreadyNotified)
            {
                connErrStatus.PosConnErrCode = errorCode;
                NotifyConnectionError(EnumMappings.CreateConnectErrorCode(errorCode));
            }

            OnPosStatusChangedEvent(new PosStatusEventArgs(clWrapper.PosStatus));
        }

        private async void OnPosStatusChangedEvent(PosStatusEventArgs pos_status)
        {
            logger.info("OnPosStatusChangedEvent:"  +pos_status.ToString());
            if (pos_status.PosStatus is DisplayPrintable && ((DisplayPrintable)pos_status.PosStatus).MLMessageHasToBeDisplayed() && !isSignatureRequired)
            {
                logger.info("OnPosStatusChangedEvent:: PROMPT MESSAGE: " + ((MLPosStatus)pos_status.PosStatus).getPromptMessage());
                logger.info("OnPosStatusChangedEvent:: PROMPT MESSAGE2: " + ((MLPosStatus)pos_status.PosStatus).getPromptMessage());
            }
            else
            {
                logger.info("OnPosStatusChangedEvent: OTHER");
                if (pos_status.PosStatus is MLPosStatus)
                {
                    logger.info("Display Message: " + ((MLPosStatus)pos_status.PosStatus).getDisplayMessage());
                }

            }
        }

        private Task CheckForNewFirmwareUpdatesIfNeeded(PosStatusCode code)
        {
            Task ret = Task.FromResult(false);
            
            if (code == _prevPosStatusCode)
                return ret;

            //Check for new firmware updates on start, and regularly afterwards
            if (_prevPosStatusCode == PosStatusCode.START_CONNECTION ||
                code == PosStatusCode.START_CONNECTION)
            {
                if ((DateTime.UtcNow - Settings.FirmwareLastCheckTimeStamp).TotalHours >=
                    FIRMWARE_AUTOCHECK_MIN_INTERVAL_HOURS)
                {
                    Settings.FirmwareLastCheckTimeStamp = DateTime.UtcNow;
                    ret = CheckFirmwareUpdate();
                }
            }

            _prevPosStatusCode = code;
            return ret;
        }

        private bool CheckForNewPaxClientKey() {
            double minHours = TIMEOUT_NEW_REQUEST_POSSETTING;

            if ((DateTime.UtcNow - Settings.LastClientPaxKeyTimeStamp).TotalHours >= minHours)
            {
                Settings.LastClientPaxKeyTimeStamp = DateTime.UtcNow;
                return false;
            }

            return true;
        }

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
            
            this._mobilePosStatusCode = MobilePosStatusCode.NO_POS_CONFIG;
            TransactionResult transactionResult = eventResult.TransResult;

            //set transaction status
            PosStatus s = this.clWrapper.PosStatus;
            s.setTransactionStatus(transactionResult.getTransactionResult());

            

            PosStatusCode trans_result = transactionResult.getTransactionResult();
            string barcode = transactionResult.getBarcode();
            string pan = transactionResult.getPan();
            var dllTransaction = transactionResult;

            logger.info("TRANSACTION RESULT PAN :: " + pan);

            if (barcode != null)
            {

                operationType op = operationType.RESTART;
                MYTransaction myTransaction = await MYDAO.getTransactionByBarcode(barcode);
                MYDAO.insertEvent(myTransaction.id, op, transactionResult.getTransactionResult());
                if (dllTransaction.getElectronicSignature() != null)
                {
                    MYDAO.insertSign(myTransaction.id, (long)dllTransaction.getElectronicSignature().getSignature().Length, dllTransaction.getElectronicSignature().getSignature());
                }
                logger.info("OnCloseSessionCompletedEvent :: SIGNFILE = ");

                if (s is DisplayPrintable)
                {
                    if (((DisplayPrintable)s).hasCustomerReceipt())
                    {
                        MPos.ConnectionLayer.Receipt r = ((DisplayPrintable)s).getCustomerReceipt();
                        File.WriteReceiptFile(r);
                    }
                }

            }


            //devo resettare la transazione?
            if (trans_result == PosStatusCode.NOT_COMPLETED) {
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

                            NotifyPaymentStatus(MobilePosSaveTransactionCode.POS_PAYMENT_ERR_NOT_COMPLETED, transactionResult as PaymentResult);
                            break;
                        }
                    default:
                        logger.info("CallBackClass :: OnCloseSessionCompletedEvent :: AZIONE "
                                    + "COMPLETATA - TIPO=" + op.ToString() + ", ESITO="
                                    + trans_result.ToString());
                        break;
                }
                return;
            } else if (trans_result == PosStatusCode.TERMINAL_IN_USE) {
                //PTS1.103
                NotifyStatus(MobilePosStatusCode.POS_IN_ASCOLTO);
                return;
            }

            switch (transactionResult.getMessageResult()) {
                case CallResultCode.READY: {
                        //recupero il tipo di operazione
                        long total;
                        string barcodeResult;
                        operationType op;
                        //recupero l'ultima transazione

                        var recoveringTransaction = this.RetrieveLastTransaction(transactionResult, out total, out barcodeResult, out op);

                        logger.info("CallBackClass :: OnCloseSessionCompletedEvent :: "
                                    + "MESSAGE RESULT = READY");
                        logger.info("CallBackClass :: OnCloseSessionCompletedEvent :: "
                                    + "tipo di operazione : " + op.ToString());
                        switch (op) {
                            case operationType.PAYMENT: {
                                    //assumo esito non completato
                                    PaymentResult payment;

                                    if (recoveringTransaction != null)
                                    {
                                        //solve first with transaction recovering
                                        payment = recoveringTransaction.TransResult as PaymentResult;
                                    } else
                                    {
                                        //solve risolvo con l'ultimo pagamento
                                        payment = new PaymentResult();
                                        payment.setAmount(total);
                                        payment.setTransactionId(barcodeResult);
                                        payment.setPosId(clWrapper.PosId);
                                        payment.setTerminalId(clWrapper.TerminalId);
                                        payment.setTransactionResult(getTransactionResult(eventResult.TransResult, operationType.PAYMENT));
                                    }

                                    
                                    switch (payment.getTransactionResult())
                                    {
                                        case PosStatusCode._NOT_COMPLETED:       
                                            {
                                                NotifyPaymentStatus(MobilePosSaveTransactionCode.POS_PAYMENT_ERR_NOT_COMPLETED, payment);
                                            }
                                            break;
                                        case PosStatusCode._OK:
                                            {
                                                NotifyPaymentStatus(MobilePosSaveTransactionCode.POS_PAYMENT_OK, payment);
                                            }
                                            break;
                                    }
                                    break;
                                }
                            default:
                                logger.info("CallBackClass :: OnCloseSessionCompletedEvent :: "
                                            + "AZIONE COMPLETATA - TIPO= " + op.ToString()
                                            + ", ESITO= READY");
                                break;
                        }
                        break;
                    }
            }
        }

        private async void OnPaymentCompletedEvent(TransactionResultEventArgs eventResult) {
            logger.info("CallBackClass :: onPaymentCompletedEvent :: entering");
            TransactionResult transactionResult = eventResult.TransResult;
            logger.info("CallBackClass :: onPaymentCompletedEvent :: TRANSACTION RESULT :: " + transactionResult.ToString());
            PosStatusCode trans_result = transactionResult.getTransactionResult();


            string barcode = transactionResult.getBarcode();
            string pan = transactionResult.getPan();

            logger.info("CallBackClass :: OnPaymentCompletedEvent :: TRANSACTION RESULT PAN :: " + pan);
                        
            logger.info("CallBackClass :: OnPaymentCompletedEvent :: ispartitoiva: " + _accessDataRendaVio.ispartitoiva);
            logger.info("CallBackClass :: OnPaymentCompletedEvent :: applicationmode: " + _accessDataRendaVio.applicationMode);


            var dllTransaction = transactionResult;

            string myTransactionImpDispString = "";
            if (barcode != null)
            {

                operationType op = operationType.PAYMENT;
                MYTransaction myTransaction = await MYDAO.getTransactionByBarcode(barcode);
                if (myTransaction != null)
                {
                    myTransaction.posStatus = dllTransaction.getTransactionResult();
                    myTransaction.panMasked = pan;
                    myTransaction.sentAuth = (transactionResult as PaymentResult).getSendAuthor();
                    if (myTransaction.applicationMode.Equals("1"))
                    {
                        if (pan != null)
                        {
                            long varLong = long.Parse(pan.Substring(pan.Length - 1, 1));
                            var imponibileDispositivi = Math.Truncate((double)myTransaction.amount / 122 * (varLong * 2));                            
                            myTransactionImpDispString = (imponibileDispositivi / 100).ToString("C", System.Globalization.CultureInfo.CreateSpecificCulture("it-IT"));
                        }
                        else
                        {
                            myTransactionImpDispString = "0";
                        }

                    }
                    else
                    {
                        if (_accessDataRendaVio.ispartitoiva == "true")
                        {
                            var imponibileDispositivi = Math.Truncate((double)myTransaction.amount / 122 * 2);
                            
                            myTransactionImpDispString = (imponibileDispositivi / 100).ToString("C", System.Globalization.CultureInfo.CreateSpecificCulture("it-IT"));
                        }
                        else
                        {
                            myTransactionImpDispString = "0";
                        }

                    }
                    
                    MYDAO.update<MYTransaction>(myTransaction);
                    MYDAO.insertEvent(myTransaction.id, op, trans_result);
                    if (!string.IsNullOrWhiteSpace(dllTransaction?.getElectronicSignature()?.getSignature()) )
                    {
                        MYDAO.insertSign(myTransaction.id, (long)dllTransaction.getElectronicSignature().getSignature().Length, dllTransaction.getElectronicSignature().getSignature());
                    }                    
                }
            }

            //Qui imposto l'errore e si arresta l'uso del dll, devo riconfigurare 
            if (transactionResult.getMessageResult() == CallResultCode.SEND_GEN_ERROR_DURING_COMMUNICATION) { //PTS1-44
                logger.info("CallBackClass :: OnPaymentCompletedEvent :: NotifyConfigurationError :: SOFT_OK");
                _mobilePosStatusCode = MobilePosStatusCode.POS_DA_CONFIGURARE;
                //EVENT CALLBACK
                NotifyConfigurationError(MobilePosConfigErrorCode.DLL_COMM_ERROR);
                clWrapper.Stop();
            }

            switch (trans_result) {
                case PosStatusCode.OK: {                        
                        logger.info("CallBackClass :: onPaymentCompletedEvent :: ESITO="
                                        + trans_result);
                        PaymentResult resultPaymentPos = transactionResult as PaymentResult;
                        MPos.ConnectionLayer.Receipt r = null;
                        if (transactionResult is DisplayPrintable)
                        {
                            resultPaymentPos.setDimensionTypeTA(((DisplayPrintable)transactionResult).getDimensionTypeTA());
                            resultPaymentPos.setAmountTA(((DisplayPrintable)transactionResult).getAmountTA());
                            r = ((DisplayPrintable)transactionResult).getCustomerReceipt();

                            

                        }

                        var text = "";
                        if (r != null)
                        {
                            resultPaymentPos.setReceiptText(r.getPrintString());
                            text = r.getPrintString();
                        }

                        if (!text.Contains("VOUCHER DA AUTORIZZARE"))
                        {
                           this.NotifyPaymentStatus(MobilePosSaveTransactionCode.POS_PAYMENT_OK, resultPaymentPos);
                        }
                        else
                        {
                            logger.info("Esito pagamento: " + MobilePosSaveTransactionCode.POS_PAYMENT_ERR_NOT_COMPLETED);
                            this.NotifyPaymentStatus(MobilePosSaveTransactionCode.POS_PAYMENT_ERR_NOT_COMPLETED, resultPaymentPos);
                            return;
                        }
                        
                        if (barcode != null || pan != null)
                        {
                            logger.info("CallBackClass :: OnPaymentCompletedEvent :: operationType.PAYMENT");
                            operationType op = operationType.PAYMENT;
                            MYTransaction myTransaction = await MYDAO.getTransactionByBarcode(barcode);

                            logger.info("CallBackClass :: OnPaymentCompletedEvent :: myTransaction: " + myTransaction);
                            if (myTransaction != null)
                            {
                                myTransaction.posStatus = dllTransaction.getTransactionResult();
                            }                            

                            logger.info("CallBackClass :: OnPaymentCompletedEvent :: FINE DEL PEZZO :: insertX");
                        }

                        break;
                }

                case PosStatusCode._NOT_COMPLETED: {
                        if (isSignatureRequired && transactionResult.getElectronicSignatureRequired())
                        {
                            logger.info("CallBackClass :: OnPaymentCompletedEvent :: ESITO="
                                            + trans_result.ToString());

                            NotifyPaymentStatus(MobilePosSaveTransactionCode.POS_PAYMENT_REQ_SIGNATURE, transactionResult as PaymentResult);

                            MYTransaction myTransaction = await MYDAO.getTransactionByBarcode(barcode);
                            if (myTransaction != null)
                            {
                                myTransaction.posStatus = dllTransaction.getTransactionResult();
                                myTransaction.sentAuth = (transactionResult as PaymentResult).getSendAuthor();
                                myTransaction.panMasked = pan;
                                MYDAO.update<MYTransaction>(myTransaction);
                            }

                            break;
                        }
                        else
                        {
                            logger.info("2"  + trans_result.ToString());
                            if (transactionResult.getSecurityCode()?.Equals("5") == true)
                            {
                                logger.info("2.1");
                                MYTransaction myTransaction = await MYDAO.getTransactionByBarcode(barcode);
                                if (myTransaction != null)
                                {
                                    myTransaction.posStatus = dllTransaction.getTransactionResult();
                                    myTransaction.sentAuth = (transactionResult as PaymentResult).getSendAuthor();
                                    myTransaction.panMasked = pan;
                                    MYDAO.update<MYTransaction>(myTransaction);

                                    this.NotifyPaymentStatus(MobilePosSaveTransactionCode.POS_TRANSAZAMMISSIBILE, transactionResult as PaymentResult);
                                    return;
                                }
                            }
                            else
                            {
                                logger.info("2.2" + trans_result.ToString());
                            }
                        }

                        //ESITO = NON COMPLETATO
                        logger.info("CallBackClass :: onPaymentCompletedEvent :: "
                                    + "esito NON COMPLETATO, motivo: T.MESS :: "
                                    + transactionResult.getMessageResult().ToString()
                                    + " - C.CONN "
                                    + this.clWrapper.PosStatus.getConnectionErrorCode().ToString()
                                    + " - S.MESS "
                                    + this.clWrapper.PosStatus.getMessageResult().ToString()
                                    + " - S.TRANS "
                                    + this.clWrapper.PosStatus.getTransactionStatus().ToString().ToString());

                        NotifyPaymentStatus(MobilePosSaveTransactionCode.POS_PAYMENT_ERR_NOT_COMPLETED, transactionResult as PaymentResult);
                        
                        break;
                    }

                default: {
                        logger.info("CallBackClass :: onPaymentCompletedEvent :: NotifyConfigurationChanged");
                        break;
                    }
            }
        }

        private async void OnReversalCompletedEvent(TransactionResultEventArgs eventResult) {
            
            TransactionResult transactionResult = eventResult.TransResult;
            logger.info("CallBackClass :: OnReversalCompletedEvent :: PAYMENT COMPLETED EVENT - TRANSACTION RESULT :: " + transactionResult.ToString());
            PosStatusCode trans_result = transactionResult.getTransactionResult();

            if (transactionResult.getMessageResult() == CallResultCode.SEND_GEN_ERROR_DURING_COMMUNICATION) {
                logger.info("CallBackClass :: OnReversalCompletedEvent :: NotifyConfigurationError :: SOFT_OK");
                _mobilePosStatusCode = MobilePosStatusCode.POS_DA_CONFIGURARE;
            }

            string barcode = transactionResult.getBarcode();
            string pan = transactionResult.getPan();


            //Salvo transazione su DB locale
            var dllTransaction = transactionResult;
            if (barcode != null)
            {

                operationType op = operationType.REVERSAL;
                MYTransaction barcodeTransaction = await MYDAO.getTransactionByBarcode(barcode);
                if (barcodeTransaction != null)
                {
                                    
                    barcodeTransaction.posStatus = dllTransaction.getTransactionResult();
                    MYDAO.update<MYTransaction>(barcodeTransaction);
                    MYDAO.insertEvent(barcodeTransaction.id, op, trans_result);
                    if (dllTransaction?.getElectronicSignature()?.getSignature() != null)
                    {
                        MYDAO.insertSign(barcodeTransaction.id, (long)dllTransaction.getElectronicSignature().getSignature().Length, dllTransaction.getElectronicSignature().getSignature());
                    }
                }
                    
                    

            }

            //POST CALLBACK
            switch (trans_result) {
                case PosStatusCode._NOT_COMPLETED: {
                        logger.info("CallBackClass :: OnReversalCompletedEvent :: ESITO=" + trans_result.ToString());
                        logger.info("CallBackClass :: OnReversalCompletedEvent :: "
                                        + "esito NON COMPLETATO, motivo: T.MESS :: "
                                        + transactionResult.getMessageResult().ToString()
                                        + " - C.CONN "
                                        + this.clWrapper.PosStatus.getConnectionErrorCode().ToString()
                                        + " - S.MESS "
                                        + this.clWrapper.PosStatus.getMessageResult().ToString()
                                        + " - S.TRANS "
                                        + this.clWrapper.PosStatus.getTransactionStatus().ToString().ToString());
                        
                        this.NotifyReversalStatus(MobilePosSaveTransactionCode.POS_REVERSAL_ERR_NOT_COMPLETED, transactionResult as ReversalResult);
                            
                        
                        break;
                    }
            
                default: {
                        logger.info("CallBackClass :: OnReversalCompletedEvent :: ESITO=" + trans_result.ToString());
                        ReversalResult resultReversalPos = transactionResult as ReversalResult;
                        MPos.ConnectionLayer.Receipt r = null;
                        if (transactionResult is DisplayPrintable)
                        {
                            r = ((DisplayPrintable)transactionResult).getCustomerReceipt();

                        }

                        if (r != null)
                        {
                            resultReversalPos.setReceiptText(r.getPrintString());
                        }
                        this.NotifyReversalStatus(MobilePosSaveTransactionCode.POS_REVERSAL_OK, resultReversalPos);
                        
                        try {
                            if (_transactionToReverse != null) {                                
                                MYTransaction preAuthTransaction = await MYDAO.getTransactionByBarcode(_transactionToReverse.barcode);
                                if (preAuthTransaction != null)
                                {
                                    //Cancello transazioni di preautorizzazione e eventuali scontrini e settlement
                                    MYDAO.deleteTransactionsByBarcodeAsync(_transactionToReverse.barcode);
                                    logger.info("CallBackClass :: OnReversalCompletedEvent :: " +
                                                 "DELETE PREAUTH:" +
                                                 _transactionToReverse.barcode +
                                                 " SUCCESSFUL" +
                                                 " ++++++++++++++++++++++++++++" +
                                                 " ++++++++++++++++++++++++++++" +
                                                 " ++++++++++++++++++++++++++++" +
                                                 " ++++++++++++++++++++++++++++" +
                                                 " " + _transactionToReverse.barcode + "");
                                }

                            }
                            else
                            {
                                logger.info("CallBackClass :: OnReversalCompletedEvent :: _transactionToReverse= NULL");                                
                            }

                        } catch (Exception e) {
                            logger.info("ERRORE 1:" + e.Message);
                            logger.info("ERRORE 2:" + e.InnerException?.Message);
                            logger.info("ERRORE 3:" + e.StackTrace);

                        }


                        break;
                    }
            }
        }

        private async void OnReceiptReceptionEvent(ReceiptResultEventArgs e) {
            try {
                logger.info("CallBackClass :: onReceiptReceptionEvent :: Entering");
                logger.info("CallBackClass :: onReceiptReceptionEvent :: " + e.ToString());

                ReceiptResult resultReceipt = e.ReceiptResultData;

                logger.info("CallBackClass :: onReceiptReceptionEvent :: "
                            + resultReceipt.ToString());

                var text = "";
                if (resultReceipt.Receipt != null)
                {
                    text = resultReceipt.Receipt.getPrintString();
                }

                if (resultReceipt.Success == CallResultCode.READY) {
                    logger.info("CallBackClass :: onReceiptReceptionEvent :: SCONTRINO :" + resultReceipt.Receipt.ToString());

                    string filename = "";
                    //Controllo dati passati e ricavo nome del file da salvare
                    if (resultReceipt.AdditionalProperties == null) {
                        logger.info("CallBackClass :: onReceiptReceptionEvent :: file name setted by receipt printtype and time");
                        filename = resultReceipt.Receipt.getPrintType() + "_" +
                                   resultReceipt.Receipt.getFormattedTime("yyyyMMddHHmm");
                    } else if (resultReceipt.AdditionalProperties["file_name"] != null) {
                        logger.info("CallBackClass :: onReceiptReceptionEvent :: file name setted by additioanl properties");
                        filename = resultReceipt.AdditionalProperties["file_name"].ToString();
                    }

                    File.WriteReceiptFile(resultReceipt.Receipt);

                    logger.info("CallBackClass :: onReceiptReceptionEvent :: NOTIFY RECEIVE RECEIPT");
                } else {
                    logger.info("Errore nel recupero scontrino:" + resultReceipt.Success.ToString());
                }
            } catch (Exception exp)
            {
                logger.error("onReceiptReceptionEvent", exp);
               
            }
        }

        #region Configurazione

        /// <summary>
        /// Configurazione Pos
        /// </summary>
        /// <returns></returns>
        private async Task Configure()
        {
            logger.info("Configure");

            StorageFile tmpFile = null;
            try
            {
                tmpFile = await folder.GetFileAsync(this.clWrapper.DevId.getTerminalId());
                this.devId = this.myClientRendaVio.jsonStringToDevIdentifier(tmpFile);
            } catch (Exception e)
            {
                logger.error("Configure :: ERROR unable to find " + clWrapper.DevId.getTerminalId() +" in the drive, continue configuration...", e);
            }
           
            //RENDAVIO: METODO PER IL RECUPERO SEMPROKEY CONFIGURAZIONE
            var devIdDict = await this.myClientRendaVio.getDevIdentifierAsync(this.devId, null);

            File devIdFile = null;

            try
            {
                bool containsPaxKey = devIdDict.ContainsKey("autenticazionepax");
                if (!containsPaxKey)
                {
                    //RENDAVIO: METODO PER IL RECUPERO SEMPROKEY CONFIGURAZIONE
                    this._accessDataRendaVio = myClientRendaVio.getAccessData();
                    string paxkey = this._accessDataRendaVio.enabledTerminal[0].autenticazionepax;

                    devIdDict["autenticazionepax"] = paxkey;
                    devIdDict["sourceTms"] = paxkey;
                    devIdDict["request_type"] = "N";
                    
                    //RENDAVIO: METODO PER IL RECUPERO SEMPROKEY CONFIGURAZIONE
                    this.devId = this.myClientRendaVio.jsonStringToDevIdentifierDict(devIdDict);

                    logger.info("Configure " + this.devId.ToString());

                    this.folder = await ApplicationData.Current.LocalCacheFolder.CreateFolderAsync(
                                        "devIdentifier",
                                        CreationCollisionOption.OpenIfExists);

                    devIdFile =
                        newFile(folder, this.devId.getTerminalId());

                    logger.info("TERMINAL_ID" + this.devId.getTerminalId());

                    writeFile(devIdFile, this.devId);

                    //scarico la chiave TMS
                    HttpDownloader downloader = new HttpDownloader();

                    Task taskConf;
                    taskConf =
                        downloader.downloadHttpFile(this.myClientRendaVio.BaseServiceUri + "/file/vendorkey/download",
                                             folder,
                                             this.devId.getTerminalId() + Common.SEMPRE_TMS_KEY,
                                        
                                             Common.SEMPRE_TMS_KEY_DIR,
                                             this.myClientRendaVio.getHeader());
                                         
                    clWrapper.DevId = this.devId;

                    //RENDAVIO: METODO PER IL RECUPERO SEMPROKEY CONFIGURAZIONE
                    string js = this.myClientRendaVio.terminalSettingJsonSerialize(this.devId);
                    Settings.TerminalSetting = js;
                    Settings.PosDevTimeStamp = DateTime.UtcNow;

                    try
                    {
                        await taskConf;

                        string completeTERMINAL_ID = this.devId.getCompleteTerminalId();



                        // RendaVio (AWS) creazione PAX_CODE
                        string completeTMM1 = this.myClientRendaVio.getPaxClientKey(completeTERMINAL_ID);

                        // RendaVio (AWS) creazione PAX_CODE_CLEAR nella seconda fase
                        string completeTMM1Clear = completeTERMINAL_ID + this.myClientRendaVio.getPaxClientKeySecondStep(completeTERMINAL_ID);


                        this.clWrapper.completeTERMINAL_ID = this.devId.getCompleteTerminalId();
                        this.clWrapper.completePAX_CODE = completeTMM1;
                        this.clWrapper.PAX_CODE_CLEAR = completeTMM1Clear;
                        this.clWrapper.TMSKEY = Common.SEMPRE_TMS_KEY;

                        if (hasFile(this.folder, this.clWrapper.completePAX_CODE + ".cry"))
                        {
                            this.clWrapper.paxKey = new Data.RealFile(this.folder.Path+@"\"+this.clWrapper.completePAX_CODE);
                            this.clWrapper.ScaricaParametriBIN = false;
                        } 
                        else
                        {
                            this.clWrapper.paxKey = new Data.RealFile(this.folder.Path + @"\" + this.clWrapper.completePAX_CODE);
                            this.clWrapper.ScaricaParametriBIN = true;
                        }

                        this.startingConnection = true;
                        var currentPosStatus = await clWrapper.Start(this.clWrapper.PAX_CODE_CLEAR);

                        if (this.myClientRendaVio.statusesThatAvoidReConfiguration.Contains(currentPosStatus.getPosStatusCode()))
                        {
                            await clWrapper.ResetStatus(false);
                        }

                    } catch (ConnectionLayerException e)
                    {
                        logger.error("ENCOUNTERED EXCEPTION WHILE PROCESSING THE CONNETION", e);
                        clWrapper.Stop();
                        if (e is UnreachableHostException || e is UnknownHostException)
                        {
                            NotifyConfigurationError(MobilePosConfigErrorCode.CONNECTION_ERROR);
                        }
                        else
                        {
                            NotifyConfigurationError(MobilePosConfigErrorCode.KEY_DOWNLOAD_ERROR);
                        }
                    }
                } else
                {
                    _mobilePosStatusCode = MobilePosStatusCode.ERR_AUTHPAX_NOTFOUND;
                    NotifyConfigurationError(MobilePosConfigErrorCode.GENERIC_ERROR);

                    NotifyStatus(_mobilePosStatusCode);
                }

            }
            catch (Exception exp)
            {
                logger.error("CallBackClass :: Configure :: error", exp);
            }
        }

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
