/*
 * Runs as a Windows service that hosts a TCP server and drives one Ethernet card terminal through
 * the ZalreviaIngenico native calls, sending each outcome as one JSON line to every connected
 * client. OnStart only starts the TCP server; the terminal work begins when startAll stores the
 * address, initializes the library and starts a thread that checks the terminal every 30 seconds.
 * checkStatus, payment, refund and lastResult use the statusRequested and paymentRequested flags
 * so that each one either finds the terminal free or returns without doing anything. payment and
 * refund end by reinitializing the library, while lastResult ends with a status check only.
 * stopAll ends the poll thread, frees the library and reports DISCONNECTED.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;
using ATMPaylinkGateway.Constants;
using ATMPaylinkGateway.Enum;
using ATMPaylinkGateway.Helpers;
using ATMPaylinkGateway.Methods;
using DorsaTro;
using static DorsaTro.ZalreviaIngenico;
using Newtonsoft.Json.Linq;
using TCPService;

namespace ATMIngenicoGateway
{
    /// <summary>
    /// Windows service that drives one card terminal through the ZalreviaIngenico native calls and
    /// reports every step as single-line JSON to all TCP clients. The statusRequested and
    /// paymentRequested flags allow only one terminal operation at a time; a request that arrives
    /// while one is running is dropped, not queued.
    /// </summary>
    public class ATMIngenicoGateway : ServiceBase
    {
        /// <summary>
        /// Created in OnStart and set to null in OnStop; while it is null, sendAll returns without
        /// sending.
        /// </summary>
        private TCPServer server;
        /// <summary>
        /// True from startAll until stopAll; the poll loop and the reconnect retry in checkStatus
        /// run only while it is set.
        /// </summary>
        private bool running;
        /// <summary>
        /// Held only across checkStatus's terminal call and its send, and cleared before any retry
        /// starts.
        /// </summary>
        private bool statusRequested;
        /// <summary>
        /// Held across a whole payment, refund or lastResult, including their BUSY and RECEIVED
        /// broadcasts.
        /// </summary>
        private bool paymentRequested;
        /// <summary>
        /// Set while checkStatus runs its retry loop, so the checkStatus nested inside
        /// initializeAll reports its result but does not start a second loop.
        /// </summary>
        private bool retrying;
        /// <summary>
        /// Written by every checkStatus. The retry loop reads it after initializeAll, so it sees
        /// the result of the nested check rather than its own.
        /// </summary>
        private bool notReady;
        private Thread _thread;
        /// <summary>
        /// Built by startAll. initializeAll reads the address and port from it, so an initializeAll
        /// before any startAll throws on the null and is reported as INITIALIZATION FAILED.
        /// </summary>
        private ZalreviaPosConfiguration posConf;
        /// <summary>
        /// Refilled by each initializeAll and passed by ref to IAE17AX_InitEth.
        /// </summary>
        private TETHParameters teth;
        private IContainer components;
        /// <summary>
        /// This value and the next are passed to ZalreviaIngenico._controlfp in the same form in
        /// stopAll and initializeAll, each time just before IAE17AX_Free.
        /// </summary>
        private uint _MCW_EW = 0x8001F;
        private uint _EM_INVALID = 0x00000010;

        /// <summary>
        /// InitializeComponent also sets Global.log, which every later log call in this class
        /// checks for null.
        /// </summary>
        public ATMIngenicoGateway()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ServiceBase.Run blocks until the service stops.
        /// </summary>
        static void Main()
        {
            ServiceBase.Run(new ATMIngenicoGateway());
        }

        /// <summary>
        /// Stores this instance in Global.service before the TCP server starts. The terminal stays
        /// untouched until startAll is called.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            Global.service = this;
            server = new TCPServer();
            server.StartServer();
        }

        /// <summary>
        /// Only the TCP server stops here. Setting server to null makes later sendAll calls return
        /// at once.
        /// </summary>
        protected override void OnStop()
        {
            if (server != null)
            {
                server.StopServer();
                server = null;
            }
        }

        /// <summary>
        /// An empty or null IP or port is reported as EMPTY IP PORT, and stopAll then also frees
        /// the library and sends DISCONNECTED.
        /// </summary>
        public void startAll(string ip, string port)
        {
            if (Global.log != null) Global.log.WriteEntry("startAll");
            if (ip == null || ip == string.Empty || port == null || port == string.Empty)
            {
                try
                {
                    var r = new { action = "checkStatus", success = "false", message = "EMPTY IP PORT" };
                    sendAll(JObject.FromObject(r).ToString());
                    stopAll();
                }
                catch (Exception ex)
                {
                    if (Global.log != null) Global.log.WriteEntry("startAll Exception: " + ex.Message + "\n-\n" + ex.StackTrace, EventLogEntryType.Error);
                }
                return;
            }
            // Built before the running check, so a second call with a new address replaces it; the
            // new address is used only at the next initializeAll, after a retry, payment or
            // refund.
            posConf = new ZalreviaPosConfiguration
            {
                IngenicoEth = new ZalreviaPosConfiIngenicoEth
                {
                    IPAddress = ip,
                    Port = port
                }
            };
            // When already running, only a status check is made, and the existing poll thread
            // keeps going.
            if (running)
            {
                checkStatus();
                return;
            }
            // Set before initializeAll so that a failed first status check starts the retry loop
            // right here. startAll therefore does not return until the terminal answers 0,
            // initialization throws or stopAll runs, and the poll thread starts only after that.
            running = true;
            initializeAll();
            // If initializeAll failed and called stopAll, running is false again and this thread's
            // loop ends at once. As a background thread it does not keep the process alive.
            _thread = new Thread(statusLoop) { IsBackground = true };
            _thread.Start();
        }

        /// <summary>
        /// Clearing running first stops the poll loop and any retry loop at their next check, even
        /// if the abort below does not happen.
        /// </summary>
        public void stopAll()
        {
            if (Global.log != null) Global.log.WriteEntry("stopAll");
            running = false;
            try
            {
                if (_thread != null && _thread.IsAlive)
                {
                    _thread.Abort();
                    _thread = null;
                    // Aborted within checkStatus, the poll would leave statusRequested set and every
                    // later checkStatus would return at once.
                    statusRequested = false;
                }
            }
            catch (Exception ex)
            {
                if (Global.log != null) Global.log.WriteEntry("stopAll Exception: " + ex.Message + "\n-\n" + ex.StackTrace, EventLogEntryType.Error);
            }
            try
            {
                // The library is freed and DISCONNECTED is reported even when no poll thread was
                // alive.
                ZalreviaIngenico._controlfp(_MCW_EW, _EM_INVALID);
                ZalreviaIngenico.IAE17AX_Free();
                var r = new { action = "checkStatus", success = "false", message = "DISCONNECTED" };
                sendAll(JObject.FromObject(r).ToString());
            }
            catch (Exception ex)
            {
                if (Global.log != null) Global.log.WriteEntry("stopAll Exception: " + ex.Message + "\n-\n" + ex.StackTrace, EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Called by startAll, by the retry loop in checkStatus and after every payment and refund.
        /// The library is freed before IAE17AX_InitEth, so each call starts again from a released
        /// library.
        /// </summary>
        public void initializeAll()
        {
            if (Global.log != null) Global.log.WriteEntry("initializeAll");
            try
            {
                TPOSData TPOSData = new TPOSData();
                TECRData TECRData = new TECRData();
                teth = new TETHParameters();
                TPOSData.Initialization();
                TECRData.Initialization();
                teth.Initialization();
                ZalreviaIngenico.EncodeStringValueInField("00", ref TECRData.PaymentType);
                ZalreviaIngenico.EncodeStringValueInField("10", ref TECRData.Ticket2Ecr);
                // Address and port come from posConf, so the terminal address is the one given to
                // the latest startAll.
                ZalreviaIngenico.EncodeStringValueInField(posConf.IngenicoEth.IPAddress, ref teth.IPAddress);
                ZalreviaIngenico.EncodeStringValueInField(posConf.IngenicoEth.Port, ref teth.Port);
                ZalreviaIngenico._controlfp(_MCW_EW, _EM_INVALID);
                ZalreviaIngenico.IAE17AX_Free();
                ZalreviaIngenico.IAE17AX_InitEth(ref teth);
                // This nested check returns without checking while paymentRequested or
                // statusRequested is set. A not-ready result here starts the retry loop only when
                // none is already running.
                checkStatus();
            }
            catch (Exception ex)
            {
                // The failure report is followed by stopAll, which clears running and so also ends
                // any retry loop that called this method.
                if (Global.log != null) Global.log.WriteEntry("initializeAll Exception1: " + ex.Message + "\n-\n" + ex.StackTrace, EventLogEntryType.Error);
                try
                {
                    var r = new { action = "checkStatus", success = "false", message = "INITIALIZATION FAILED" };
                    sendAll(JObject.FromObject(r).ToString());
                    stopAll();
                }
                catch (Exception ex2)
                {
                    if (Global.log != null) Global.log.WriteEntry("initializeAll Exception2: " + ex2.Message + "\n-\n" + ex2.StackTrace, EventLogEntryType.Error);
                }
            }
        }

        /// <summary>
        /// A retry inside checkStatus blocks this thread, so no 30-second check happens while the
        /// retry loop runs.
        /// </summary>
        private void statusLoop()
        {
            while (running)
            {
                checkStatus();
                Thread.Sleep(30000);
            }
        }

        /// <summary>
        /// Returns at once while a status check or any payment-type operation is in progress. A
        /// non-zero IAE17AX_Status result, or any exception, becomes "POS NOT READY", which while
        /// running triggers a 5-second wait and a full initializeAll. initializeAll ends in
        /// checkStatus again, which does not retry itself; the first one repeats the retry until the
        /// terminal returns 0, initialization throws or stopAll clears running.
        /// </summary>
        public void checkStatus()
        {
            if (statusRequested || paymentRequested)
            {
                return;
            }
            // Success is only ever set to false in this method, so a true report relies on the
            // value ZalreviaPosResult starts with.
            ZalreviaPosResult result = new ZalreviaPosResult();
            statusRequested = true;
            TPOSData TPOSData = new TPOSData();
            TECRData TECRData = new TECRData();
            TPOSData.Initialization();
            TECRData.Initialization();
            try
            {
                ZalreviaIngenico.EncodeStringValueInField("00", ref TECRData.PaymentType);
                ZalreviaIngenico.EncodeStringValueInField("10", ref TECRData.Ticket2Ecr);
                // Only a return value of 0 counts as ready. Any other number gives POS NOT READY,
                // while the number itself is kept in StatusResult.
                int errornumber = ZalreviaIngenico.IAE17AX_Status(ref TECRData, ref TPOSData);
                result.Response = new ZalreviaPosResponse
                {
                    Ingenico = new ZalreviaPosIngenicoResponse
                    {
                        StatusResult = errornumber
                    }
                };

                if (errornumber != 0)
                {
                    result.Status.Success = false;
                    result.Status.Message = "POS NOT READY";
                }
                else
                {
                    // On 0 the message is the library's description of the status and Success
                    // keeps its starting value.
                    result.Status.Message = result.Response.Ingenico.StatusResultDescription;
                }
            }
            catch (Exception ex)
            {
                if (Global.log != null) Global.log.WriteEntry("checkStatus: " + ex.Message + "\n-\n" + ex.StackTrace, EventLogEntryType.Error);
                result.Status.Success = false;
                result.Status.Message = "POS NOT READY";
            }
            try
            {
                // Success is sent as the string "true" or "false", not as a JSON boolean:
                // bool.ToString gives "True", and ToLower turns it into "true".
                var r = new { action = "checkStatus", success = result.Status.Success.ToString().ToLower(), message = result.Status.Message };
                sendAll(JObject.FromObject(r).ToString());
                // Cleared before the retry, because initializeAll's nested checkStatus would
                // otherwise return at once without checking.
                statusRequested = false;
                // The retry depends on this exact message text. Changing the text where it is set above
                // without changing it here disables reconnection.
                notReady = result.Status.Message == "POS NOT READY";
                // Example: the first check fails, so retrying is set. After 5 seconds
                // initializeAll runs, and its nested check fails again, sets notReady to true and
                // skips its own retry because retrying is set. This outer loop then repeats.
                if (notReady && running && !retrying)
                {
                    retrying = true;
                    try
                    {
                        while (notReady)
                        {
                            Thread.Sleep(5000);
                            // Left false when stopped meanwhile or when the nested check is skipped for a
                            // payment, which ends the retry.
                            notReady = false;
                            if (running) initializeAll();
                        }
                    }
                    finally
                    {
                        // Also when stopAll aborts the poll thread, even from within initializeAll.
                        retrying = false;
                    }
                }
            }
            catch (Exception ex)
            {
                if (Global.log != null) Global.log.WriteEntry("checkStatus2: " + ex.Message + "\n-\n" + ex.StackTrace, EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// The client sees three lines in order: checkStatus BUSY, payment RECEIVED, then the final
        /// payment result.
        /// </summary>
        public void payment(int amount)
        {
            if (paymentRequested || statusRequested)
            {
                return;
            }
            ZalreviaPosResult result = new ZalreviaPosResult();
            paymentRequested = true;
            try
            {
                var r = new { action = "checkStatus", success = "true", message = "BUSY" };
                sendAll(JObject.FromObject(r).ToString());
            }
            catch (Exception ex)
            {
                if (Global.log != null) Global.log.WriteEntry("payment: " + ex.Message + "\n-\n" + ex.StackTrace, EventLogEntryType.Error);
            }
            try
            {
                TPOSData TPOSData = new TPOSData();
                TECRData TECRData = new TECRData();
                TPOSData.Initialization();
                TECRData.Initialization();
                // The amount is sent as its decimal digits, for example 1250 becomes "1250".
                ZalreviaIngenico.EncodeStringValueInField(amount.ToString(), ref TECRData.Amount);
                ZalreviaIngenico.EncodeStringValueInField("00", ref TECRData.PaymentType);
                ZalreviaIngenico.EncodeStringValueInField("10", ref TECRData.Ticket2Ecr);
                var r = new { action = "payment", success = "true", message = "RECEIVED" };
                sendAll(JObject.FromObject(r).ToString());
                // Blocks the calling thread until the terminal finishes the transaction.
                int errornumber = ZalreviaIngenico.IAE17AX_Payment(ref TECRData, ref TPOSData);
                result.Response = new ZalreviaPosResponse
                {
                    Ingenico = new ZalreviaPosIngenicoResponse
                    {
                        PaymentResult = errornumber,
                        EcrData = TECRData,
                        TposData = TPOSData
                    }
                };

                ZalreviaIngenico.PopulateTransactionData(result.TransactionData, result.Response.Ingenico);
                result.Receipt = ZalreviaIngenico.getReceipt(TPOSData.Ticket);

                // Only a TransactionResult of "00" counts as approved. Any other code turns
                // Success to false and uses KODescription as the message.
                if (result.TransactionData.TransactionResult != "00")
                {
                    result.Status.Success = false;
                    result.Status.Message = result.TransactionData.KODescription;
                }
                else
                {
                    // On approval the amount comes from the argument and both dates come from the
                    // local clock, replacing what PopulateTransactionData filled in.
                    DateTime now = DateTime.Now;
                    result.TransactionData.Amount = amount;
                    result.TransactionData.DataOperazione = now;
                    result.TransactionData.DataTrs = now;
                }
            }
            catch (Exception ex)
            {
                if (Global.log != null) Global.log.WriteEntry("payment2: " + ex.Message + "\n-\n" + ex.StackTrace, EventLogEntryType.Error);
                result.Status.Success = false;
                // The exception text becomes the message sent to clients.
                result.Status.Message = ex.Message;
            }
            try
            {
                if (!result.Status.Success)
                {
                    // A failed result carries no receipt or transaction data, only the messages.
                    var r = new { action = "payment", success = result.Status.Success.ToString().ToLower(), message = result.Status.Message, bankMessage = result.Response.Ingenico.PaymentResultDescription };
                    sendAll(JObject.FromObject(r).ToString());
                }
                else
                {
                    var r = new { action = "payment", success = result.Status.Success.ToString().ToLower(), message = result.Status.Message, bankMessage = result.Response.Ingenico.PaymentResultDescription, receipt = result.ReceiptLines, transactionData = result.TransactionData };
                    sendAll(JObject.FromObject(r).ToString());
                }
            }
            catch (Exception ex)
            {
                if (Global.log != null) Global.log.WriteEntry("payment2: " + ex.Message + "\n-\n" + ex.StackTrace, EventLogEntryType.Error);
            }
            // Cleared before initializeAll so that its status check can run. That check's report
            // follows the BUSY sent earlier.
            paymentRequested = false;
            initializeAll();
        }

        /// <summary>
        /// Voids the transaction identified by the STAN string through IAE17AX_Void. Its messages
        /// follow the same order as payment, with refund as the action.
        /// </summary>
        public void refund(string stan)
        {
            if (paymentRequested || statusRequested)
            {
                return;
            }
            ZalreviaPosResult result = new ZalreviaPosResult();
            paymentRequested = true;
            try
            {
                var r = new { action = "checkStatus", success = "true", message = "BUSY" };
                sendAll(JObject.FromObject(r).ToString());
            }
            catch (Exception ex)
            {
                if (Global.log != null) Global.log.WriteEntry("refund: " + ex.Message + "\n-\n" + ex.StackTrace, EventLogEntryType.Error);
            }
            try
            {
                TPOSData TPOSData = new TPOSData();
                TECRData TECRData = new TECRData();
                TPOSData.Initialization();
                TECRData.Initialization();
                ZalreviaIngenico.EncodeStringValueInField("00", ref TECRData.PaymentType);
                ZalreviaIngenico.EncodeStringValueInField("10", ref TECRData.Ticket2Ecr);
                ZalreviaIngenico.EncodeStringValueInField(stan, ref TECRData.STAN);
                var r = new { action = "refund", success = "true", message = "RECEIVED" };
                sendAll(JObject.FromObject(r).ToString());
                int errornumber = ZalreviaIngenico.IAE17AX_Void(ref TECRData, ref TPOSData);
                result.Response = new ZalreviaPosResponse
                {
                    Ingenico = new ZalreviaPosIngenicoResponse
                    {
                        PaymentResult = errornumber,
                        EcrData = TECRData,
                        TposData = TPOSData
                    }
                };

                ZalreviaIngenico.PopulateTransactionData(result.TransactionData, result.Response.Ingenico);
                result.Receipt = ZalreviaIngenico.getReceipt(TPOSData.Ticket);

                if (result.TransactionData.TransactionResult != "00")
                {
                    result.Status.Success = false;
                    result.Status.Message = result.TransactionData.KODescription;
                }
                else
                {
                    // Unlike payment, no amount is set here, so TransactionData keeps what
                    // PopulateTransactionData filled in.
                    DateTime now = DateTime.Now;
                    result.TransactionData.DataOperazione = now;
                    result.TransactionData.DataTrs = now;
                }
            }
            catch (Exception ex)
            {
                if (Global.log != null) Global.log.WriteEntry("refund2: " + ex.Message + "\n-\n" + ex.StackTrace, EventLogEntryType.Error);
                result.Status.Success = false;
                result.Status.Message = ex.Message;
            }
            try
            {
                if (!result.Status.Success)
                {
                    var r = new { action = "refund", success = result.Status.Success.ToString().ToLower(), message = result.Status.Message, bankMessage = result.Response.Ingenico.PaymentResultDescription };
                    sendAll(JObject.FromObject(r).ToString());
                }
                else
                {
                    var r = new { action = "refund", success = result.Status.Success.ToString().ToLower(), message = result.Status.Message, bankMessage = result.Response.Ingenico.PaymentResultDescription, receipt = result.ReceiptLines, transactionData = result.TransactionData };
                    sendAll(JObject.FromObject(r).ToString());
                }
            }
            catch (Exception ex)
            {
                if (Global.log != null) Global.log.WriteEntry("refund3: " + ex.Message + "\n-\n" + ex.StackTrace, EventLogEntryType.Error);
            }
            paymentRequested = false;
            initializeAll();
        }

        /// <summary>
        /// Reads the terminal's last result through IAE17AX_LastResult. On success, TransactionData
        /// is sent exactly as PopulateTransactionData filled it.
        /// </summary>
        public void lastResult()
        {
            if (paymentRequested || statusRequested)
            {
                return;
            }
            ZalreviaPosResult result = new ZalreviaPosResult();
            paymentRequested = true;
            // Unlike payment and refund, this BUSY broadcast is sent outside a try block.
            var r1 = new { action = "checkStatus", success = "true", message = "BUSY" };
            sendAll(JObject.FromObject(r1).ToString());
            try
            {
                TPOSData TPOSData = new TPOSData();
                TECRData TECRData = new TECRData();
                TPOSData.Initialization();
                TECRData.Initialization();
                ZalreviaIngenico.EncodeStringValueInField("00", ref TECRData.PaymentType);
                ZalreviaIngenico.EncodeStringValueInField("10", ref TECRData.Ticket2Ecr);
                var r = new { action = "lastresult", success = "true", message = "RECEIVED" };
                sendAll(JObject.FromObject(r).ToString());
                int errornumber = ZalreviaIngenico.IAE17AX_LastResult(ref TECRData, ref TPOSData);
                result.Response = new ZalreviaPosResponse
                {
                    Ingenico = new ZalreviaPosIngenicoResponse
                    {
                        PaymentResult = errornumber,
                        EcrData = TECRData,
                        TposData = TPOSData
                    }
                };

                ZalreviaIngenico.PopulateTransactionData(result.TransactionData, result.Response.Ingenico);
                result.Receipt = ZalreviaIngenico.getReceipt(TPOSData.Ticket);

                if (result.TransactionData.TransactionResult != "00")
                {
                    result.Status.Success = false;
                    result.Status.Message = result.TransactionData.KODescription;
                }
            }
            catch (Exception ex)
            {
                if (Global.log != null) Global.log.WriteEntry("lastresult: " + ex.Message + "\n-\n" + ex.StackTrace, EventLogEntryType.Error);
                result.Status.Success = false;
                result.Status.Message = ex.Message;
            }
            if (!result.Status.Success)
            {
                var r = new { action = "lastresult", success = result.Status.Success.ToString().ToLower(), message = result.Status.Message, bankMessage = result.Response.Ingenico.PaymentResultDescription };
                sendAll(JObject.FromObject(r).ToString());
            }
            else
            {
                var r = new { action = "lastresult", success = result.Status.Success.ToString().ToLower(), message = result.Status.Message, bankMessage = result.Response.Ingenico.PaymentResultDescription, receipt = result.ReceiptLines, transactionData = result.TransactionData };
                sendAll(JObject.FromObject(r).ToString());
            }
            // Ends with a status check only, so the library is not reinitialized after this call.
            paymentRequested = false;
            checkStatus();
        }

        /// <summary>
        /// Each message is sent as exactly one line: line endings inside it are removed and a
        /// single "\n" is appended, so clients can split on newlines.
        /// </summary>
        public void sendAll(string msg)
        {
            if (server == null || msg == null)
            {
                return;
            }
            try
            {
                if (msg != null && msg != string.Empty)
                {
                    msg = SocketHelper.RemoveLineEndings(msg);
                }
                // The list is read by index at the time of the call; listeners that are null, have
                // no socket or are not connected are skipped.
                ArrayList listeners = server.getListeners();
                if (listeners == null || listeners.Count == 0)
                {
                    return;
                }
                // Every send happens inside one try block, so if SocketHelper.sendMsg throws, the
                // listeners after that one do not receive the message.
                for (int i = 0; i < listeners.Count; i++)
                {
                    TCPSocketListener tcpSocketListener = (TCPSocketListener)listeners[i];
                    if (tcpSocketListener != null && tcpSocketListener.getSocket() != null && tcpSocketListener.getSocket().Connected)
                    {
                        SocketHelper.sendMsg(msg + "\n", tcpSocketListener.getSocket());
                    }
                }
            }
            catch (Exception ex)
            {
                if (Global.log != null) Global.log.WriteEntry("sendAll: " + ex.Message + "\n-\n" + ex.StackTrace, EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Disposes the component container made in InitializeComponent before the base class
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With AutoLog off, ServiceBase writes no start or stop entries of its own. Global.log
        /// points at this service's EventLog, which writes to the Application log under the service
        /// name as its source.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            base.ServiceName = "ATMIngenicoGateway";
            AutoLog = false;

            base.EventLog.Source = base.ServiceName;
            base.EventLog.Log = "Application";
            Global.log = base.EventLog;
        }
    }
}
