/*
 * Drives a payment terminal over either Bluetooth or a USB serial link, picked once in the
 * constructor from the configuration, and relays the terminal's own host traffic over a separate
 * Wlan link. Public calls such as payment, dll and reversePayment build a request, then block in
 * performOperation until onDataReceived parses a matching reply, copies it into
 * operationResponseMessage and releases a semaphore; a build method then turns that reply into a
 * result object. onDataReceived also acknowledges incoming messages, drops repeated ones and
 * serves requests the terminal sends on its own. Static semaphores, a monitor for software updates
 * and a locked status code coordinate the calling thread with the receive handler, and init must
 * run before connectPos.
 */
namespace MPos.ConnectionLayer
{
    using MPos.ConnectionLayer.Common;
    using MPos.ConnectionLayer.Delegates;
    using MPos.ConnectionLayer.Plugin;
    using System;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using Windows.Storage;
    using Windows.Storage.Streams;
   
    /// <summary>
    /// The semaphores below are static, so every instance of this class in the process shares one
    /// set of them.
    /// </summary>
    public class MessageDispatcher : PosPlugin
    {
        /// <summary>
        /// Each of these semaphores starts with one count and is used both as a mutex and as a
        /// signal: a waiter takes the count first, sends something, then blocks on a second Wait
        /// until the receive handler releases it. Taking the count before sending means a reply
        /// that arrives early is not lost, because its Release leaves a count for the later Wait.
        /// Every Release is guarded by CurrentCount == 0, which keeps the count at one or less.
        /// This one is released when an end session message "17" arrives.
        /// </summary>
        private readonly static SemaphoreSlim endSessionLock = new SemaphoreSlim(1);
        /// <summary>
        /// Guards bufferedPosStatusCode so that a read, or a check followed by a set, happens as
        /// one step between the caller thread and the receive handler.
        /// </summary>
        private readonly static SemaphoreSlim bufferedPosStatusCodeLock = new SemaphoreSlim(1);
        private readonly static SemaphoreSlim openLock = new SemaphoreSlim(1);
        /// <summary>
        /// Released by onDataReceived for each reply that is not a handshake or spontaneous
        /// request, and by the link-drop handler; performOperation waits on it for the reply.
        /// </summary>
        private readonly static SemaphoreSlim operationCompletedLock = new SemaphoreSlim(1);
        /// <summary>
        /// Released when an acknowledge message "6" arrives; sendMessageAndWaitForAcknowledge waits
        /// on it after each send.
        /// </summary>
        private readonly static SemaphoreSlim requestAcknowledgedLock = new SemaphoreSlim(1);

        /// <summary>
        /// Only one of bluetooth and usbSerial is created, as chosen by useBluetooth; the other
        /// stays null, and every send, read and error query branches on useBluetooth to pick the
        /// live one.
        /// </summary>
        private Bluetooth bluetooth;
        private UsbSerial usbSerial;
        private Wlan wlan;
        
        private Logger logger = new Logger("ConnectionLayer:MessageDispatcher");
        /// <summary>
        /// Shared scratch slot: each send method replaces it, adds the header and fields, and
        /// sendMessageToPos serializes whatever it holds at that moment.
        /// </summary>
        private PaxMessage messageToSend;
        /// <summary>
        /// Last message taken from the parser; the handlers for spontaneous requests and
        /// refreshStatusFromEndSessionMessage read their fields from it.
        /// </summary>
        private PaxMessage receivedMessage;
        /// <summary>
        /// Outgoing counter written into each header and incremented after use, so the first
        /// message sent after init carries 0.
        /// </summary>
        private int messageCounter;
        /// <summary>
        /// Counter of the last accepted incoming message, used to discard a message that repeats
        /// the previous counter; -1 after init, so the first message is always accepted.
        /// </summary>
        private int lastReceivedMessageCounter;
        private PaxMessageBuilder paxMessageBuilder;
        private PaxMessageParser paxMessageParser;
        private PosStatusCode bufferedPosStatusCode;
        /// <summary>
        /// Copy of the latest reply handed from the receive handler to performOperation; every
        /// build method for results and receipts reads from it.
        /// </summary>
        private PaxMessage operationResponseMessage;
        /// <summary>
        /// Set by the drop handler while an operation is waiting, so performOperation can tell a
        /// wake-up caused by a drop from one caused by a reply.
        /// </summary>
        private bool bluetoothConnectionDroppedDuringOperation;
        private TransactionResult lastTransactionResult;
        private DllResult dllResult;
        private PaymentResult paymentResult;
        private ReversalResult reversalResult;
        private ReversalInfoResult reversalInfoResult;
        private string bufferedTerminalId;
        private string bufferedPosId;
        private string bufferedPosSoftwareVersion;
        private PosInfo bufferedPosInfo;
        private int bufferedAmount;
        /// <summary>
        /// True from the moment performOperation holds operationCompletedLock until it has handled
        /// the reply or given up; while false, a reply carrying receipt rows is stored as a service
        /// operation receipt.
        /// </summary>
        private bool operationInProgress;
        private ServiceOperationReceipt serviceOperationReceipt;
        /// <summary>
        /// Makes getServiceOperationReceipt hand out a stored receipt once only.
        /// </summary>
        private bool serviceOperationReceiptPresent;
        private long updateKitFileLength;
        /// <summary>
        /// 0 while more update kit blocks remain, 1 once the last block has been read; the 8014
        /// handler uses it to choose between sending another block and starting the update.
        /// </summary>
        private int lastUpdateKitFileDataBlock;
        private DataReader updateKitFileInputStream;
        /// <summary>
        /// Monitor that posSoftwareUpdate waits on and endPosSoftwareUpdate pulses; created in
        /// init.
        /// </summary>
        private Object posSoftwareUpdateLock;
        private PosSoftwareUpdateResultCode posSoftwareUpdateResultCode;
        private bool posSoftwareUpdateRunning;

        /// <summary>
        /// Decides, from the configuration, whether the terminal link is Bluetooth or USB serial.
        /// </summary>
        private bool useBluetooth = true;

        /// <summary>
        /// Carries the caller's transaction id into the result builders, where it is used when the
        /// reply has no transactionId field.
        /// </summary>
        private class BufferedTransactionParameters
        {
            public string transactionId;
        }

        /// <summary>
        /// Raised when either the terminal link or the Wlan link drops.
        /// </summary>
        public event ConnectionDroppedEventHandler ConnectionDroppedEvent;
        public event DataReceivedEventHandler DataReceivedEvent;

        
        public MessageDispatcher()
        {
            // Only reads the configuration and wires transport events; message builder, parser and
            // state are created later by init.
            ConnectionLayerUniversal.MPos.ConnectionLayer.PosConfig config = new ConnectionLayerUniversal.MPos.ConnectionLayer.PosConfig();

            config.ReadConfig();
            useBluetooth = !config.UsbMode;

            if (useBluetooth)
            {
                bluetooth = new Bluetooth();
                // The USB link below reports drops to the same handler, so the bluetooth-named
                // drop flag and handler cover both transports.
                bluetooth.ConnectionDroppedEvent += onBluetoothConnectionDropped;
                bluetooth.DataReceivedEvent += onDataReceived;
            }
            else
            {
                usbSerial = new UsbSerial(config.PortaTCP);
                usbSerial.ConnectionDroppedEvent += onBluetoothConnectionDropped;
                usbSerial.DataReceivedEvent += onDataReceived;
            }
            // The Wlan link is always created, whatever the transport, and is opened only when the
            // terminal sends a connection request.
            wlan = new Wlan();
            wlan.ConnectionDroppedEvent += onWlanConnectionDropped;
            wlan.DataReceivedEvent += onWlanDataReceived;
        }

        public  void init()
        {
            // Resets every piece of session state; it must run before connectPos, because the
            // builder, the parser and posSoftwareUpdateLock exist only after this call.
            logger.info("init");

            messageCounter = 0;
            lastReceivedMessageCounter = -1;
            paxMessageBuilder = new PaxMessageBuilder();
            paxMessageParser = new PaxMessageParser();
            // Starting as DISCONNECTED is what allows connectPos to open the link.
            bufferedPosStatusCode = PosStatusCode.POS_STATUS_DISCONNECTED;
            bluetoothConnectionDroppedDuringOperation = false;
            bufferedTerminalId = "";
            bufferedPosId = "";
            bufferedPosSoftwareVersion = "";
            bufferedPosInfo = new PosInfo();
            bufferedAmount = 0;
            operationInProgress = false;
            serviceOperationReceipt = null;
            serviceOperationReceiptPresent = false;
            posSoftwareUpdateLock = new Object();
            posSoftwareUpdateRunning = false;
        }

        public async Task<bool> connectPos(DeviceIdentifier deviceIdentifier)
        {
            // Opens and authenticates only when the buffered status is DISCONNECTED; in any other
            // state it returns false without touching the link.
            bool connectPosResult = false;

            // Stored for the userId field that most request messages carry.
            username = deviceIdentifier.username;

            logger.info("connectPos");

            if (getBufferedPosStatusCode() == PosStatusCode.POS_STATUS_DISCONNECTED)
            {
                connectPosResult = await open(deviceIdentifier.paxClientKey).ConfigureAwait(false);
                if (!connectPosResult)
                {
                    // A failed open still closes all links, so a half-open Bluetooth or USB link
                    // is not left behind.
                    close();
                }
            }
         
            logger.info("connectPos result=" + connectPosResult);

            return connectPosResult;
        }

        public ConnectionErrorCode getConnectionErrorCode()
        {
            // Asks the active transport for its error code and reports
            // CONNECTION_ERROR_SERVICE_NONE as CONNECTION_ERROR_SERVICE_NOT_FOUND; every other
            // code passes through unchanged.
            if (useBluetooth)
            {
                if (bluetooth.getConnectionErrorCode() == ConnectionErrorCode.CONNECTION_ERROR_SERVICE_NONE)
                    return ConnectionErrorCode.CONNECTION_ERROR_SERVICE_NOT_FOUND;
                else
                    return bluetooth.getConnectionErrorCode();
            }
            else
            {
                if (usbSerial.getConnectionErrorCode() == ConnectionErrorCode.CONNECTION_ERROR_SERVICE_NONE)
                    return ConnectionErrorCode.CONNECTION_ERROR_SERVICE_NOT_FOUND;
                else
                    return usbSerial.getConnectionErrorCode();
            }
        }

        public void disconnectPos()
        {
                logger.info("disconnectPos");
                // The status is set to DISCONNECTED before closing, so later calls to connectPos
                // are allowed to open again and performOperation skips its status check.
                setBufferedPosStatusCode(PosStatusCode.POS_STATUS_DISCONNECTED, null);
                close();                
        }

        private async Task<bool> open(String paxClientKey)
        {
            // Opens the chosen transport, then authenticates and waits up to 10 seconds for the
            // terminal's end session message; an exception while opening is logged and counts as a
            // failed open.
            bool openRes = false;

            if (useBluetooth) {
                openRes = false;
                try
                {
                    openRes = await bluetooth.OpenAsync(this).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    logger.error("bluetooth Open Exception: " + e);
                }
                logger.info("bluetooth connection completed: result=" + openRes);
            }
            else
            {

                openRes = false;
                try
                {
                    openRes = await usbSerial.OpenAsync(this).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    logger.error("USB Open Exception: " + e);
                }
                logger.info("USB connection completed: result=" + openRes);
            }
  
            if (openRes)
            {
                // Taking the only count here is what makes the WaitAsync below block: it then
                // succeeds only when the receive handler releases the lock on message "17", or
                // after the timeout.
                MessageDispatcher.endSessionLock.Wait();
                logger.info("Pax Client Key: " + (String.IsNullOrEmpty(paxClientKey) ? "absent" : "present"));
                try
                {
                    // Runs synchronously and returns whether the 8001 reply reported
                    // MPOS_OPERATION_SUCCESS.
                    if (this.authentication(paxClientKey))
                    {
                        logger.info("authentication succeeded: wait for end session message");
                        try
                        {
                            // Waits 10000 ms; the end session handler sets the buffered status
                            // from the terminal's tidStatus, which decides this method's return
                            // value.
                            bool lockRes = await MessageDispatcher.endSessionLock.WaitAsync(10000).ConfigureAwait(false);
                            if (!lockRes)
                            {
                                logger.error("timeout waiting end session message 0017: closing connection");
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.error("error waiting for end session message 0017: " + ex.Message);
                        }

                    }
                    else
                    {
                        logger.error("authentication failed: doesn't wait for end session message");
                        // UNAUTHORIZED is not DISCONNECTED, so the return check below yields true
                        // in this case as well.
                        this.setBufferedPosStatusCode(PosStatusCode.POS_STATUS_UNAUTHORIZED, null);
                    }
                }
                finally
                {
                    // Gives the count back when it is still taken, so the lock starts with one
                    // count for the next open.
                    if (MessageDispatcher.endSessionLock.CurrentCount == 0)
                        MessageDispatcher.endSessionLock.Release();
                }
            }
            // True when the status has left DISCONNECTED: an end session message sets
            // TO_CONFIGURE, TO_RECOVER or OPERATIVE, and a failed authentication sets
            // UNAUTHORIZED. A failed open, or a timeout on the end session message, leaves
            // DISCONNECTED, and connectPos then closes the links.
            return (this.getBufferedPosStatusCode() != PosStatusCode.POS_STATUS_DISCONNECTED);
        }
    
        public void close()
        {
            // Closes every link that exists, skipping the null transport, so it can be called
            // whichever transport is in use.
            if (bluetooth != null)
            {
                bluetooth.Close();
            }
            if (usbSerial != null)
            {
                usbSerial.Close();
            }            
            if (wlan != null)
            {
                wlan.Close();   // the bank host link the terminal asked for
            }
        }

        public String getPosSoftwareVersion()
        {
            return bufferedPosSoftwareVersion;
        }

        public PosInfo getPosInfo()
        {
            return bufferedPosInfo;
        }
        
        public PosStatus getPosStatus()
        {  
            // Builds a new PosStatus on each call from the locked status read.
            PosStatus posStatus = new PosStatus();
            posStatus.setPosStatusCode(getBufferedPosStatusCode());
            return posStatus;
        }

        public bool isServiceOperationReceiptPresent()
        {
            return serviceOperationReceiptPresent;
        }

        public ServiceOperationReceipt getServiceOperationReceipt()
        {
            // One-shot read: the stored receipt is returned once and the flag cleared, so a second
            // call returns null until another asynchronous receipt arrives.
            if (serviceOperationReceiptPresent == false)
                return null;
            serviceOperationReceiptPresent = false;
            return serviceOperationReceipt;
        }

        public String getPosId()
        {
            return bufferedPosId;
        }

        public String getTerminalId()
        {
            return bufferedTerminalId;
        }
        
        public TransactionResult getLastTransactionResult()
        {
            // Asks the terminal for its last result and builds a payment, reversal or DLL result
            // depending on the type of the reply.
            Action sendRequestBlock = async () =>
            {
                await sendGetLastResultRequestToPos().ConfigureAwait(false);
            };

            Action responseReceivedBlock = () =>
            {
                // The result field is parsed as hex, then mapped by remapPaxMposResult.
                int paxMposResult = operationResponseMessage.getIntegerFieldValue("result", 16);
                TransactionResultCode transactionResultCode = remapPaxMposResult(paxMposResult);
                string messageType = operationResponseMessage.getStringFieldValue("messageType");

                logger.info("last transaction message " + messageType + " with paxMposResult=" + paxMposResult + " remapped into resultCode=" + transactionResultCode);
                
                // The new BufferedTransactionParameters has no transaction id, so the result's
                // transactionId comes only from the reply.
                if (messageType.Equals("8005")) // payment
                {
                    lastTransactionResult = buildPaymentResult(transactionResultCode, new BufferedTransactionParameters());
                }
                else if (messageType.Equals("8007")) // reversal
                {
                    lastTransactionResult = buildReversalResult(transactionResultCode, new BufferedTransactionParameters());
                }
                else if (messageType.Equals("8003")) // dll
                {
                    lastTransactionResult = buildDllResult(transactionResultCode, new BufferedTransactionParameters());
                }
            };

            Action timeoutBlock = () =>
            {
                // do nothing
            };

            Action failedLockBlock = () =>
            {
                // do nothing
            };

            // Cleared first; it stays null on timeout, on busy status, or when the reply type is
            // none of 8005, 8007 and 8003.
            lastTransactionResult = null;
            // The expected type "*" accepts the first reply of any type, and the timeout is 5
            // seconds.
            AsyncHelpers.RunSync(() =>
                                    performOperation("lastTransaction", "*",
                                        sendRequestBlock,
                                        responseReceivedBlock,
                                        timeoutBlock, failedLockBlock, 5)
                                );
            logTransactionResult(lastTransactionResult);
            return lastTransactionResult;
        }

        public void showPosMenu()
        {
              // Sends menu request 0x09 and ignores the 8009 reply's content.
              Action sendRequestBlock = async () =>
            {
                await sendStartMenuRequestToPos().ConfigureAwait(false);
            };

            Action responseReceivedBlock = () =>
            {

            };

            Action timeoutBlock = () =>
            {
                // do nothing
            };

            Action failedLockBlock = () =>
            {
                // do nothing
            };

                // With timeout 0 the reply wait is Wait(0), which checks the lock once without
                // blocking, so the call returns right after the acknowledge handshake.
                AsyncHelpers.RunSync(() =>
                                    performOperation("showPosMenu", "8009",
                                        sendRequestBlock,
                                        responseReceivedBlock,
                                        timeoutBlock, failedLockBlock, 0)
                                );                
           }

        public DllResult dll(String terminalId, BankHost bankHost, String idtrx)
        {
            // The caller's idtrx is kept as the fallback transaction id for the result.
            BufferedTransactionParameters bufferedTransactionParameters = new BufferedTransactionParameters();
            bufferedTransactionParameters.transactionId = idtrx;
            // Buffered before sending, because later reversal and reversal-info requests send
            // bufferedTerminalId, and results fall back to it when a reply has no terminalId.
            bufferedTerminalId = terminalId;

            Action sendRequestBlock = async () =>
            {
                await sendPrimoDllRequestToPos(terminalId, bankHost, idtrx).ConfigureAwait(false);
            };

            Action responseReceivedBlock = () =>
            {
                int paxMposResult = operationResponseMessage.getIntegerFieldValue("result", 16);
                TransactionResultCode transactionResultCode = remapPaxMposResult(paxMposResult);

                logger.info("received 8003 message with paxMposResult=" + paxMposResult + " remapped into resultCode=" + transactionResultCode);

                dllResult = buildDllResult(transactionResultCode, bufferedTransactionParameters);
            };

            Action timeoutBlock = () =>
            {
                // No reply within the timeout, a failed acknowledge or a dropped link gives a
                // result with RESULT_POS_COMMUNICATION_ERROR and no receipt.
                dllResult = buildNullDllResult(TransactionResultCode.RESULT_POS_COMMUNICATION_ERROR, bufferedTransactionParameters);
            };

            Action failedLockBlock = () =>
            {
                // Runs when the status check in performOperation fails, for example while an
                // automatic operation holds OPERATION_IN_PROGRESS.
                dllResult = buildNullDllResult(TransactionResultCode.RESULT_POS_BUSY, bufferedTransactionParameters);
            };

            // Waits up to 300 seconds (300 * 1000 ms) for the 8003 reply.
            AsyncHelpers.RunSync(() => performOperation("dll", "8003",
                                    sendRequestBlock,
                                    responseReceivedBlock,
                                    timeoutBlock, failedLockBlock, 300)
                                );
            logTransactionResult(dllResult);
            return dllResult;
        }
        
        private DllResult buildDllResult(TransactionResultCode transactionResultCode, BufferedTransactionParameters bufferedTransactionParameters)
        {
            // Builds the common fields from operationResponseMessage; the receipt is built with
            // clientRowsPresent false, so rows without a merchant or client bit are marked as
            // client rows only.
            DllResult dllResult = new DllResult();
            buildTransactionResult(dllResult, transactionResultCode, bufferedTransactionParameters);
            buildReceiptFor(dllResult, false);
            return dllResult;
        }

        private DllResult buildNullDllResult(TransactionResultCode transactionResultCode, BufferedTransactionParameters bufferedTransactionParameters)
        {
            DllResult dllResult = new DllResult();
            buildNullTransactionResult(dllResult, transactionResultCode, bufferedTransactionParameters);
            return dllResult;
        }
        
        private void buildNullTransactionResult(TransactionResult result, TransactionResultCode transactionResultCode, BufferedTransactionParameters bufferedTransactionParameters)
        {
            // Fills a result when no usable reply exists: identifiers come from the buffered
            // values and the caller's id, date and time from the local clock, and the stan is a
            // row of zeros.
            TransactionDate transactionDate = new TransactionDate();
            result.setPosId(bufferedPosId);
            result.setTerminalId(bufferedTerminalId);
            result.setTransactionId(bufferedTransactionParameters.transactionId);
            result.setTransactionResult(transactionResultCode);
            result.setTransactionDate(transactionDate.getMessageDate());
            result.setTransactionTime(transactionDate.getMessageTime());
            result.setStan("000000");
            result.setReceipt(null);  // nessuno scontrino
        }

        public PaymentResult payment(int amount, String idtrx, bool onlineFlag)
        {
            // Same pattern as dll: the id is a fallback, and the three blocks pick between a
            // built, a communication error or a busy result.
            BufferedTransactionParameters bufferedTransactionParameters = new BufferedTransactionParameters();
            bufferedTransactionParameters.transactionId = idtrx;
            // Kept so a placeholder payment or reversal result can report the requested amount.
            bufferedAmount = amount;
           
            Action sendRequestBlock = async () =>
            {
                await sendPaymentRequestToPos(amount, idtrx, onlineFlag).ConfigureAwait(false);
            };

            Action responseReceivedBlock = () =>
            {
                int paxMposResult = operationResponseMessage.getIntegerFieldValue("result", 16);
                TransactionResultCode transactionResultCode = remapPaxMposResult(paxMposResult);

                logger.info("received 8005 message with paxMposResult=" + paxMposResult + " remapped into resultCode=" + transactionResultCode);

                paymentResult = buildPaymentResult(transactionResultCode, bufferedTransactionParameters);
            };

            Action timeoutBlock = () =>
            {
                paymentResult = buildNullPaymentResult(TransactionResultCode.RESULT_POS_COMMUNICATION_ERROR, bufferedTransactionParameters);
            };

            Action failedLockBlock = () =>
            {
                paymentResult = buildNullPaymentResult(TransactionResultCode.RESULT_POS_BUSY, bufferedTransactionParameters);
            };

           AsyncHelpers.RunSync(() => performOperation("pay", "8005",
                                    sendRequestBlock,
                                    responseReceivedBlock,
                                    timeoutBlock, failedLockBlock, 300)
                                );
            logTransactionResult(paymentResult);
            return paymentResult;
        }

        private PaymentResult buildNullPaymentResult(TransactionResultCode transactionResultCode, BufferedTransactionParameters bufferedTransactionParameters)
        {
            // Placeholder values give the caller a complete PaymentResult when no reply was
            // received or the terminal was busy; only the amount and the result code carry real
            // information.
            PaymentResult paymentResult = new PaymentResult();
            buildNullTransactionResult(paymentResult, transactionResultCode, bufferedTransactionParameters);
            paymentResult.setAmount(bufferedAmount);
            paymentResult.setPan("************0000");
            paymentResult.setCardType(CardTypeCode.CARD_TYPE_PAGOBANCOMAT);
            paymentResult.setTechnologyType(TechnologyTypeCode.TECHNOLOGY_TYPE_CONTACT_CHIP);
            paymentResult.setAcquirerId("00000000000");
            paymentResult.setAcquirerName("");
            paymentResult.setApprovalCode("000000");
            paymentResult.setMerchantId("000000000000000");
            paymentResult.setActionCode("000"); // stampe effettuate
            paymentResult.setPosMessage("");
            return paymentResult;
        }

        public ReversalResult reversePayment(String paymentIdTrx, String idtrx)
        {
            // The new id is sent to the terminal and used as the fallback transaction id of the
            // result.
            BufferedTransactionParameters bufferedTransactionParameters = new BufferedTransactionParameters();
            bufferedTransactionParameters.transactionId = idtrx;
            
            Action sendRequestBlock = async () =>
            {
                await sendReverseRequestToPos(paymentIdTrx, idtrx).ConfigureAwait(false);
            };

            Action responseReceivedBlock = () =>
            {
                int paxMposResult = operationResponseMessage.getIntegerFieldValue("result", 16);
                TransactionResultCode transactionResultCode = remapPaxMposResult(paxMposResult);

                logger.info("received 8007 message with paxMposResult=" + paxMposResult + " remapped into resultCode=" + transactionResultCode);

                reversalResult = buildReversalResult(transactionResultCode, bufferedTransactionParameters);
            };

            Action timeoutBlock = () =>
            {
                reversalResult = buildNullReversalResult(TransactionResultCode.RESULT_POS_COMMUNICATION_ERROR, bufferedTransactionParameters);
            };

            Action failedLockBlock = () =>
            {
                reversalResult = buildNullReversalResult(TransactionResultCode.RESULT_POS_BUSY, bufferedTransactionParameters);
            };

            // Waits up to 300 seconds for the 8007 reply; the builders below read the amount and
            // card data from it.
            AsyncHelpers.RunSync(() => performOperation("reverse", "8007",
                                    sendRequestBlock,
                                    responseReceivedBlock,
                                    timeoutBlock, failedLockBlock, 300)
                                );
            logTransactionResult(reversalResult);
            return reversalResult;
        }
 
        public ReversalInfoResult reverseInfoPayment()
        {
            // Asks for reversal information; timeout and busy status leave reversalInfoResult
            // unchanged, since both blocks are empty.
            Action sendRequestBlock = async () =>
            {
                await sendReverseInfoRequestToPos().ConfigureAwait(false);
            };

            Action responseReceivedBlock = () =>
            {
                int paxMposResult = operationResponseMessage.getIntegerFieldValue("result", 16);
                TransactionResultCode transactionResultCode = remapPaxMposResult(paxMposResult);

                logger.info("received 801B message with paxMposResult=" + paxMposResult + " remapped into resultCode=" + transactionResultCode);

                reversalInfoResult = buildReversalInfoResultForTransactionResult(transactionResultCode);
            };

            Action timeoutBlock = () =>
            {

            };
            Action failedLockBlock = () =>
            {
               
            };

            // Waits up to 5 seconds for the 801B reply.
            AsyncHelpers.RunSync(() => performOperation("reverseInfo", "801B",
                                    sendRequestBlock,
                                    responseReceivedBlock,
                                    timeoutBlock, failedLockBlock, 5)
                                );
            logTransactionResult(reversalInfoResult);
            
            return reversalInfoResult;
        }

        private ReversalInfoResult buildReversalInfoResultForTransactionResult(TransactionResultCode transactionResultCode)
        {
            // Uses "-1" as the fallback transaction id, so a reply without transactionId gives a
            // result with that id.
            BufferedTransactionParameters bufferedTransactionParameters = new BufferedTransactionParameters();
            bufferedTransactionParameters.transactionId = "-1";
            ReversalInfoResult result = new ReversalInfoResult();
            buildTransactionResult(result, transactionResultCode, bufferedTransactionParameters);
            // Amount is parsed as decimal; an empty or missing aid field gives an empty
            // emvApplicationId rather than null.
            result.Amount = operationResponseMessage.getIntegerFieldValue("amount", 10);
            String aidValue = operationResponseMessage.getStringFieldValue("aid");
            if (String.IsNullOrEmpty(aidValue))
                result.emvApplicationId = String.Empty;
            else
                result.emvApplicationId = aidValue;
                
            return result;
        }

        private Task sendReverseInfoRequestToPos()
        {
            // Request type 0x1B, answered by 801B; it sends bufferedTerminalId, which is set by
            // dll or by the end session message.
            messageToSend = new PaxMessage();
            addHeaderDataToMessageToSend(0x1B);
            messageToSend.addStringFieldValue("userId", username);
            messageToSend.addStringFieldValue("terminalId", bufferedTerminalId);
            return sendMessageToPos();
        }


        private ReversalResult buildNullReversalResult(TransactionResultCode transactionResultCode, BufferedTransactionParameters bufferedTransactionParameters)
        {
            ReversalResult result = new ReversalResult();
            buildNullTransactionResult(result, transactionResultCode, bufferedTransactionParameters);
            // The amount is bufferedAmount, which only payment sets, so it is the amount of the
            // last payment request in this session.
            result.setAmount(bufferedAmount);
            result.setPan("************0000");
            result.setCardType(CardTypeCode.CARD_TYPE_PAGOBANCOMAT);
            result.setTechnologyType(TechnologyTypeCode.TECHNOLOGY_TYPE_CONTACT_CHIP);
            result.setAcquirerId("00000000000");
            result.setAcquirerName("");
            result.setMerchantId("000000000000000");
            result.setActionCode("000"); // stampe effettuate
            return result;
        }

        private ReversalResult buildReversalResult(TransactionResultCode transactionResultCode, BufferedTransactionParameters bufferedTransactionParameters)
        {
            ReversalResult result = new ReversalResult();
            buildTransactionResult(result, transactionResultCode, bufferedTransactionParameters);
            // A PERFORMED code from the terminal becomes DENIED unless the paymentResult field
            // (decimal) equals 1; for example, result 0 with paymentResult 2 ends as
            // RESULT_TRANSACTION_DENIED.
            if (result.getTransactionResult() == TransactionResultCode.RESULT_TRANSACTION_PERFORMED)
                if (operationResponseMessage.getIntegerFieldValue("paymentResult", 10) != 0x0001)
                    result.setTransactionResult(TransactionResultCode.RESULT_TRANSACTION_DENIED);

            result.setAmount(operationResponseMessage.getIntegerFieldValue("amount", 10));
            result.setPan(operationResponseMessage.getStringFieldValue("pan"));
            
            // Bit 0x0800 selects PAGOBANCOMAT, otherwise CREDIT; the technology takes the first
            // set bit among 0x8000, 0x4000 and 0x2000. For example 0x4800 gives PAGOBANCOMAT with
            // contact chip, and 0xC000 gives CREDIT with magnetic stripe, because 0x8000 is tested
            // first.
            int technologyTypeBitmap = operationResponseMessage.getIntegerFieldValue("technologyType", 16);
            
            if ((technologyTypeBitmap & 0x0800) != 0)
                result.setCardType(CardTypeCode.CARD_TYPE_PAGOBANCOMAT);
            else
                result.setCardType(CardTypeCode.CARD_TYPE_CREDIT);

            if ((technologyTypeBitmap & 0x8000) != 0)
                result.setTechnologyType(TechnologyTypeCode.TECHNOLOGY_TYPE_MAGNETIC_STRIPE);
            else if ((technologyTypeBitmap & 0x4000) != 0)
                result.setTechnologyType(TechnologyTypeCode.TECHNOLOGY_TYPE_CONTACT_CHIP);
            else if ((technologyTypeBitmap & 0x2000) != 0)
                result.setTechnologyType(TechnologyTypeCode.TECHNOLOGY_TYPE_CONTACTLESS_CHIP);
            else
                result.setTechnologyType(TechnologyTypeCode.TECHNOLOGY_TYPE_NONE);
         
            result.setAcquirerId(operationResponseMessage.getStringFieldValue("acquirerId"));
            result.setAcquirerName(operationResponseMessage.getStringFieldValue("acquirerName"));
            result.setMerchantId(operationResponseMessage.getStringFieldValue("merchantId"));
            result.setActionCode("000"); // stampe effettuate
            // Reversal receipts are built with clientRowsPresent true, so rows carry merchant and
            // client marks.
            buildReceiptFor(result, true);
            return result;
        }

        public CheckSoftwareUpdateResult checkSoftwareUpdate()
        {

            // Always reports that no update is available, without contacting the terminal.
            CheckSoftwareUpdateResult result = new CheckSoftwareUpdateResult();
            result.setResult(CheckSoftwareUpdateResultCode.CHECK_SOFTWARE_UPDATE_RESULT_NO_UPDATE_AVAILABLE);
            return result;
        }

        public PosSoftwareUpdateResult posSoftwareUpdate(String updateKitFilename)
        {
            
            // Loads the whole file into a DataReader; any error leaves updateKitFileInputStream
            // null and the method returns FAILED before changing the status.
            AsyncHelpers.RunSync(() => getUpdateKitFileInputStream(updateKitFilename));

            if (updateKitFileInputStream == null)
                return buildPosSoftwareUpdateResult(PosSoftwareUpdateResultCode.POS_SOFTWARE_UPDATE_RESULT_FAILED);

            // Set with no allowed-status list, so it replaces any status, including an operation
            // already in progress.
            setBufferedPosStatusCode(PosStatusCode.POS_STATUS_OPERATION_IN_PROGRESS, null);
            // The monitor is held from before the prepare request until Wait releases it, so
            // endPosSoftwareUpdate, which has to Enter the same monitor, cannot pulse before this
            // thread is waiting.
            Monitor.Enter(posSoftwareUpdateLock);
            posSoftwareUpdateRunning = true;
            // FAILED is the default; only an 8015 reply with result 0 turns it into PERFORMED.
            posSoftwareUpdateResultCode = PosSoftwareUpdateResultCode.POS_SOFTWARE_UPDATE_RESULT_FAILED;
            lastUpdateKitFileDataBlock = 0;
            // The rest of the update runs in the receive handler: 8013 starts the block upload,
            // each 8014 sends the next block or the start request 0x15, and 8015 or any error
            // calls endPosSoftwareUpdate.
            sendPrepareSoftwareUpdateRequestToPos(updateKitFileLength);
            try
            {
                logger.info("waiting for posSoftwareUpdateCondition");
                // Monitor.Wait releases the monitor while blocked and takes it back when pulsed.
                Monitor.Wait(posSoftwareUpdateLock);
                logger.info("posSoftwareUpdateCondition signaled");
            }
            catch (Exception)
            {
                logger.error("posSoftwareUpdate: interruption during pos software update");
                return buildPosSoftwareUpdateResult(PosSoftwareUpdateResultCode.POS_SOFTWARE_UPDATE_RESULT_FAILED);
            }
            finally
            {
                Monitor.Exit(posSoftwareUpdateLock);
            }
            return buildPosSoftwareUpdateResult(posSoftwareUpdateResultCode);
        }


        private async Task getUpdateKitFileInputStream(String updateKitFilename)
        {
            try
            {
                // Looks the file up by name in the app's local folder and reads it completely into
                // memory; the length is kept for the prepare request.
                StorageFolder folder = ApplicationData.Current.LocalFolder;
                var storageFile = await folder.GetFileAsync(updateKitFilename);
                var bufferFile = await FileIO.ReadBufferAsync(storageFile);
                updateKitFileLength = bufferFile.Length;
                updateKitFileInputStream = DataReader.FromBuffer(bufferFile);
            }
            catch (Exception e)
            {
                logger.error("posSoftwareUpdate: update kit file open error: " + e.Message);
                updateKitFileInputStream = null;
            }
        }

        private PosSoftwareUpdateResult buildPosSoftwareUpdateResult(PosSoftwareUpdateResultCode posSoftwareUpdateResultCode)
        {
            PosSoftwareUpdateResult result = new PosSoftwareUpdateResult();
            result.setResult(posSoftwareUpdateResultCode);
            return result;
        }

        public CloseSessionResult closeSession()
        {
            return null;
        }

        /// <summary>
        /// Request 0x09 with menuIdentifier "3".
        /// </summary>
        private Task sendStartMenuRequestToPos()
        {
            messageToSend = new PaxMessage();
            addHeaderDataToMessageToSend(0x09);
            messageToSend.addStringFieldValue("userId", username);
            messageToSend.addStringFieldValue("menuIdentifier", "3");
            return sendMessageToPos();
        }


        private Task sendPaymentRequestToPos(int amount, String idtrx, bool onlineFlag)
        {
            messageToSend = new PaxMessage();
            // Request 0x05, answered by 8005; the reply type is the request type with 0x8000
            // added, as each request and reply pair in this class shows.
            addHeaderDataToMessageToSend(0x05);
            messageToSend.addStringFieldValue("userId", username);
            messageToSend.addStringFieldValue("transactionId", idtrx);
            // The onlineFlag chooses between the two technologyBitmap strings; the amount is
            // written as a decimal integer.
            messageToSend.addStringFieldValue("technologyBitmap", onlineFlag ? "FC80" : "FC00");
            messageToSend.addIntegerFieldValue("amount", amount, 10);
            messageToSend.addStringFieldValue("currency", "978");
            return sendMessageToPos();
        }
        
        private Task sendReverseRequestToPos(String paymentIdTrx, String idtrx)
        {
            messageToSend = new PaxMessage();
            // Sends only the new transaction id and bufferedTerminalId; the paymentIdTrx argument
            // is not added to the message.
            addHeaderDataToMessageToSend(0x07);
            messageToSend.addStringFieldValue("userId", username);
            messageToSend.addStringFieldValue("terminalId", bufferedTerminalId);
            messageToSend.addStringFieldValue("transactionId", idtrx);
            return sendMessageToPos();
        }

        private Task sendPrepareSoftwareUpdateRequestToPos(long updateFileSize)
        {
            messageToSend = new PaxMessage();
            addHeaderDataToMessageToSend(0x13);
            messageToSend.addStringFieldValue("userId", username);
            // The file size is narrowed to int for the decimal field.
            messageToSend.addIntegerFieldValue("updateFileSize", (int)updateFileSize, 10);
            return sendMessageToPos();
        }

        private Task sendGetLastResultRequestToPos()
        {
            messageToSend = new PaxMessage();
            // Carries only the header fields.
            addHeaderDataToMessageToSend(0x08);
            return sendMessageToPos();
        }

        private Task sendPrimoDllRequestToPos(String terminalId, BankHost bankHost, String idtrx)
        {
            messageToSend = new PaxMessage();
            // Request 0x03, answered by 8003; host address, port and the two protocol bitmaps come
            // from the BankHost.
            addHeaderDataToMessageToSend(0x03);
            messageToSend.addStringFieldValue("userId", username);
            messageToSend.addStringFieldValue("gtId", bankHost.getGtId());
            messageToSend.addStringFieldValue("terminalId", terminalId);
            messageToSend.addStringFieldValue("hostIpAddress", bankHost.getIpAddress());
            messageToSend.addIntegerFieldValue("hostIpPort", bankHost.getTcpPort(), 10);

            // IP_HEADER and NONE transport each select their own bitmap string; any other protocol
            // keeps the first value.
            String networkParametersBitmap = "00000000";
            if (bankHost.getTransportProtocol() == HostTransportProtocol.HOST_TRANSPORT_PROTOCOL_IP_HEADER)
                networkParametersBitmap = "00000100";
            else if (bankHost.getTransportProtocol() == HostTransportProtocol.HOST_TRANSPORT_PROTOCOL_NONE)
                networkParametersBitmap = "00000200";

            messageToSend.addStringFieldValue("parametriRete", networkParametersBitmap);  // bitmap

            // SSL connections select the second string; every other connection type keeps the
            // first.
            String connectionType = "050500";
            if (bankHost.getConnectionType() == HostConnectionType.HOST_CONNECTION_TYPE_SSL)
                connectionType = "050600";

            messageToSend.addStringFieldValue("tipoConnessione", connectionType);
            messageToSend.addStringFieldValue("flagsTid", "4000");
            messageToSend.addStringFieldValue("bitmapPersonalizzazione2", "00000210");
            return sendMessageToPos();
        }

        private bool authentication(String paxClientKey)
        {
            // Sends 0x01 with the client key and waits 5 seconds for 8001; authenticationCompleted
            // turns true only when the reply's hex result equals MPOS_OPERATION_SUCCESS.
            Action sendRequestBlock = async () =>
            {
                await sendAuthenticationRequestToPos(paxClientKey).ConfigureAwait(false);
            };

            Action responseReceivedBlock = () =>
            {
                int paxMposResult = operationResponseMessage.getIntegerFieldValue("result", 16);
                logger.info("received 8001 message with paxMposResult=" + paxMposResult);
                if (paxMposResult == PaxMposResult.MPOS_OPERATION_SUCCESS)
                    authenticationCompleted = true;
            };

            Action timeoutBlock = () =>
            {
                // operationResponseMessage is null only when no reply was stored since start, so
                // this guards the log read.
                if(operationResponseMessage != null)
                {
                    int paxMposResult = operationResponseMessage.getIntegerFieldValue("result", 16);
                    logger.info("received 8001 timeout message with paxMposResult=" + paxMposResult);
                }
            };

            Action failedLockBlock = () =>
            {
                if (operationResponseMessage != null)
                {
                    int paxMposResult = operationResponseMessage.getIntegerFieldValue("result", 16);
                    logger.info("received 8001 lock message with paxMposResult=" + paxMposResult);
                }
            };

            // Reset before the operation, so a timeout, busy status or failed reply returns false.
            authenticationCompleted = false;
            AsyncHelpers.RunSync(() => performOperation("authentication", "8001",
                                    sendRequestBlock,
                                    responseReceivedBlock,
                                    timeoutBlock, failedLockBlock, 5, true));

            return authenticationCompleted;
        }

        private TransactionResultCode remapPaxMposResult(int paxMposResult)
        {
            TransactionResultCode result;
            // Maps terminal result codes: success becomes PERFORMED, the two connection codes
            // become BANK_HOST_COMMUNICATION_ERROR, user abort keeps its meaning, and every other
            // value, including unknown ones, becomes DENIED.
            switch (paxMposResult)
            {
                case PaxMposResult.MPOS_OPERATION_SUCCESS:
                    result = TransactionResultCode.RESULT_TRANSACTION_PERFORMED;
                    break;
                case PaxMposResult.MPOS_CONNECTION_ERROR: // sap error
                case PaxMposResult.MPOS_CONNECTION_LOST: // lthn error
                    result = TransactionResultCode.RESULT_BANK_HOST_COMMUNICATION_ERROR;
                    break;
                case PaxMposResult.MPOS_ABORTED_BY_USER: // aborted by user
                    result = TransactionResultCode.RESULT_ABORTED_BY_USER;
                    break;
                default:
                    result = TransactionResultCode.RESULT_TRANSACTION_DENIED;
                    break;

            }
            return result;
        }

        private Task sendAuthenticationRequestToPos(String paxClientKey)
        {
            messageToSend = new PaxMessage();
            // Request 0x01; the key is sent as given, also when it is empty or null.
            addHeaderDataToMessageToSend(0x01);
            messageToSend.addStringFieldValue("userId", username);
            messageToSend.addStringFieldValue("paxClientKey", paxClientKey);
            return sendMessageToPos();
        }

        private void addHeaderDataToMessageToSend(int messageType)
        {
            // Each outgoing message uses the current counter and then increments it; after init
            // the first request carries 0, the next 1, and acks share the same sequence.
            messageToSend.addIntegerFieldValue("messageType", messageType, 16);
            messageToSend.addIntegerFieldValue("messageCounter", messageCounter++, 16);
            messageToSend.addStringFieldValue("mobileDeviceId", "00000000000000000000000000000000");
            messageToSend.addStringFieldValue("dongleSerialNumber", "00000000");
        }

        private Task sendAckToPos()
        {
            messageToSend = new PaxMessage();
            // Acknowledge type 0x06 with header only; no reply is awaited for it.
            addHeaderDataToMessageToSend(0x06);
            return sendMessageToPos();
        }

        private Task sendMessageToPos()
        {
            // The builder serializes the message prepared in messageToSend into the bytes sent on
            // the wire.
            byte[] data = paxMessageBuilder.build(messageToSend);
            return sendRawMessageToPos(data);
        }

        private Task sendRawMessageToPos(byte[] rawMessageByteArray)
        {
            logByteArray(rawMessageByteArray, "message to pos");
            // Sends on the transport picked at construction; each outgoing message is also logged
            // as a hex dump.
            if (useBluetooth)
            {
                return bluetooth.send(rawMessageByteArray);
            }
            return usbSerial.send(rawMessageByteArray);
        }


        async private Task performOperation(
                String operationName,
                String expectedMessageType,
                Action sendRequestBlock,
                Action responseReceivedBlock,
                Action timeoutBlock,
                Action failedLockBlock,
                int timeout,
                bool waitForRequestAcknowledge = false)
        {
            // The argument is overwritten here, so every operation, including the menu and
            // last-result requests, goes through the acknowledge handshake.
            waitForRequestAcknowledge = true;

            // Cleared so that a drop from an earlier operation is not mistaken for one during this
            // operation.
            bluetoothConnectionDroppedDuringOperation = false;

            
            // When disconnected, for example during authentication right after open, the status
            // check is skipped. Otherwise the status must be OPERATIVE, TO_CONFIGURE or TO_RECOVER
            // and is switched to OPERATION_IN_PROGRESS in one locked step. This method never
            // restores it; the end session message, a drop or disconnectPos change it later.
            if (getBufferedPosStatusCode() != PosStatusCode.POS_STATUS_DISCONNECTED)
            {
                if (!this.setBufferedPosStatusCode(PosStatusCode.POS_STATUS_OPERATION_IN_PROGRESS, new PosStatusCode[]{
                                        PosStatusCode.POS_STATUS_OPERATIVE,
                                        PosStatusCode.POS_STATUS_TO_CONFIGURE,
                                        PosStatusCode.POS_STATUS_TO_RECOVER }))
                {
                    logger.error("failed to set bufferedPosStatusCode starting " + operationName + " operation (automatic operation in progress?)");
                    failedLockBlock();
                    return;
                }
            }

            // First wait: takes the only count, so the timed Wait below blocks until the receive
            // handler or the drop handler releases it.
            await MessageDispatcher.operationCompletedLock.WaitAsync().ConfigureAwait(false);

            operationInProgress = true;

            bool messageSent = true;
            if (waitForRequestAcknowledge == true)
            {
                logger.info("sending " + operationName + " request message waiting for acknowledge");
                // Up to three sends, each waiting 3 seconds for an ack; false means no ack arrived
                // and the operation goes straight to timeoutBlock.
                messageSent = await sendMessageAndWaitForAcknowledge(operationName, sendRequestBlock).ConfigureAwait(false);
            }
            else
            {
                logger.info("sending " + operationName + " request message without waiting for acknowledge");
                sendRequestBlock();
            }
            if (!messageSent)
            {
                logger.error("message not confirmed; doesn't wait for message: " + expectedMessageType);
                timeoutBlock();
                operationInProgress = false;
            }
            else
            {
                while (true)
                {
                    logger.debug("waiting for " + expectedMessageType + " message...");
                    bool lockSuccess;
                    try
                    {
                        // The timeout is given in seconds; 5 gives 5000 ms. Each unexpected
                        // message restarts the full wait.
                        lockSuccess = MessageDispatcher.operationCompletedLock.Wait(timeout * 1000);
                    }
                    catch (Exception e)
                    {
                        logger.error("error waiting " + expectedMessageType + " message... " + e.Message);
                        lockSuccess = false;
                    }
                    if (!lockSuccess)
                    {
                        logger.error("timeout waiting message " + expectedMessageType);
                        timeoutBlock();
                        operationInProgress = false;
                        break;
                    }

                    // The drop handler releases this lock to wake the wait, so the flag is checked
                    // before any reply is read.
                    if (this.bluetoothConnectionDroppedDuringOperation)
                    {
                        logger.error("bluetooth connection dropped while waiting message " + expectedMessageType);
                        timeoutBlock();
                        operationInProgress = false;
                        break;
                    }

                    String messageType = operationResponseMessage.getStringFieldValue("messageType");
                    // A reply of another type is logged and the loop waits again; "*" accepts any
                    // type.
                    if (messageType.Equals(expectedMessageType) || expectedMessageType.Equals("*"))
                    {
                        logger.info("received message " + messageType + " as expected");
                        responseReceivedBlock();
                        operationInProgress = false;
                        break;
                    }
                    else
                    {
                        logger.error("received " + messageType + " message instead of " + expectedMessageType);
                    }
                }

            }

            // Gives back the count in every path, so the next operation starts with the lock
            // available.
            if (MessageDispatcher.operationCompletedLock.CurrentCount == 0)
                MessageDispatcher.operationCompletedLock.Release();
        }

        async private Task<bool> sendMessageAndWaitForAcknowledge(String operationName, Action sendRequestBlock)
        {
            bool ackReceived = false;
            // Each of the three attempts takes requestAcknowledgedLock, sends the request again,
            // and waits 3000 ms for the receive handler to release it on an ack; in the worst case
            // about 9 seconds pass before it returns false.
            for (int i = 0; i < 3; i++)
            {
                await MessageDispatcher.requestAcknowledgedLock.WaitAsync().ConfigureAwait(false);

                sendRequestBlock();
                try
                {
                    ackReceived = MessageDispatcher.requestAcknowledgedLock.Wait(3000);
                }
                catch (Exception e)
                {
                    logger.error("error waiting ack " + e.Message);
                    ackReceived = false;
                }
                // Puts the count back after a timeout, so the next attempt can take it again.
                if (MessageDispatcher.requestAcknowledgedLock.CurrentCount == 0)
                    MessageDispatcher.requestAcknowledgedLock.Release();

                if (ackReceived == true)
                    break;
                // slot expire by timeout
                logger.error("ack to " + operationName + " request not received: try to resend the message");
            }
            if (!ackReceived)
            {
                logger.error("not ack to " + operationName + " request received after three attempts");
            }
            return ackReceived;
        }
        /////////////////////////////////////////////////////////////////////////////////////
        // spontaneous messages
        /////////////////////////////////////////////////////////////////////////////////////

        public async void onDataReceived()
        {
            // Reads and parses everything the active transport has buffered, handling each
            // complete message in turn. Handshake, session, host-relay and software update
            // messages are dealt with here; any other message is handed to a waiting operation
            // through operationResponseMessage.
            if (useBluetooth)
                logger.info("onBluetoothDataReceived enter");
            else
                logger.info("onUSBDataReceived enter");

            while (true)
            {
                byte[] byteArray;
                if (useBluetooth)
                {
                    byteArray = bluetooth.read();
                }
                else
                {
                    byteArray = usbSerial.read();
                }
                // An empty read means the transport has nothing more buffered and ends the loop.
                if (byteArray.Length == 0)
                    break;

                logByteArray(byteArray, "onBluetoothDataReceived");
                paxMessageParser.addData(byteArray);

                // One chunk can hold several messages, or only part of one; the parser keeps
                // partial data until later reads complete it.
                while (paxMessageParser.isMessagePresent())
                {
                    logger.info("detected message: start parsing");

                    receivedMessage = paxMessageParser.parse();
                    logReceivedMessageFields();
                    // Only a counter equal to the previous message's is treated as a duplicate, so
                    // a repeat with another message in between is accepted again.
                    if (lastReceivedMessageCounter != receivedMessage.getIntegerFieldValue("messageCounter", 16))
                    {
                        lastReceivedMessageCounter = receivedMessage.getIntegerFieldValue("messageCounter", 16);

                        // Message types are compared as hex text such as "6", "17" or "8005".
                        // Every accepted message except "6" and "F" is acknowledged before it is
                        // handled.
                        String messageType = receivedMessage.getStringFieldValue("messageType");
                        logger.debug("received message: messageType=" + messageType);


                        // ack managment
                        if (!(messageType.Equals("6") || messageType.Equals("F")))
                            await sendAckToPos().ConfigureAwait(false);
                        // An acknowledge wakes sendMessageAndWaitForAcknowledge.
                        if (messageType.Equals("6"))
                        {
                            logger.debug("waiting for requestAcknowledgedLock in onBluetoothDataReceived");
                            if (MessageDispatcher.requestAcknowledgedLock.CurrentCount == 0)
                                MessageDispatcher.requestAcknowledgedLock.Release();
                            logger.debug("released requestAcknowledgedLock in onBluetoothDataReceived");
                        }
                        else if (messageType.Equals("A"))  // connection request
                        {
                            // Opens the Wlan link to the host address and port given in the
                            // message and answers with 0x800A.
                            bool connectionResult = await ManageConnectionRequestAsync().ConfigureAwait(false);
                            if (connectionResult)
                                this.logger.info("bluetoothDataReceived: after connection");                            
                        }
                        else if (messageType.Equals("C"))  // receive data request
                        {
                            // Reads the requested number of bytes from the Wlan link and returns
                            // them to the terminal in 0x800C.
                            await manageReceiveDataRequest().ConfigureAwait(false);
                        }
                        else if (messageType.Equals("B"))  // send data to server request
                        {
                            // Forwards the terminal's data to the Wlan link and answers with
                            // 0x800B.
                            await manageSendDataRequest().ConfigureAwait(false);
                        }
                        else if (messageType.Equals("D"))  // disconnection request
                        {
                            // Closes the Wlan link and answers with 0x800D.
                            await manageDisconnectRequest().ConfigureAwait(false);
                            this.logger.info("bluetoothDataReceived: after disconnection");                           
                        }
                        else if (messageType.Equals("17"))  // end session
                        {
                            logger.info("received end session message");
                            // Updates the buffered status and identity fields first, then wakes
                            // open, which reads the status right after waking.
                            refreshStatusFromEndSessionMessage();
                            if (MessageDispatcher.endSessionLock.CurrentCount == 0)
                            {
                                    MessageDispatcher.endSessionLock.Release();
                            }
                        }
                        else if (messageType.Equals("16"))  // automatic operation
                        {
                            logger.info("received automatic operation message");
                            // Moves the status to OPERATION_IN_PROGRESS when it was OPERATIVE and
                            // answers 0x8016; later user operations then get RESULT_POS_BUSY from
                            // the status check.
                            await startAutomaticOperation().ConfigureAwait(false);
                        }
                        else if (messageType.Equals("8013"))  // prepare software update result
                        {
                            // A zero result to the prepare request starts the block upload; any
                            // other value ends the update as FAILED.
                            int result = receivedMessage.getIntegerFieldValue("result", 16);
                            if (result == 0)
                            {
                                logger.info("received positive prepare software update result: starting download of the update kit file");
                                await sendNextUpdateKitFileDataBlock().ConfigureAwait(false);
                            }
                            else
                            {
                                logger.error("received negative prepare software update result: " + result);
                                endPosSoftwareUpdate(PosSoftwareUpdateResultCode.POS_SOFTWARE_UPDATE_RESULT_FAILED);
                            }
                        }
                        else if (messageType.Equals("8014"))  // download update file data block result
                        {
                            int result = receivedMessage.getIntegerFieldValue("result", 16);
                            if (result == 0)
                            {
                                // While blocks remain each positive 8014 sends the next one; after
                                // the last block it asks the terminal to start the update with
                                // 0x15.
                                if (lastUpdateKitFileDataBlock == 0)
                                {
                                    logger.info("received positive download update file data block result: sending next one");
                                    await sendNextUpdateKitFileDataBlock().ConfigureAwait(false);
                                }
                                else
                                {
                                    logger.info("received positive download update file data block result: starting software update on pos");
                                    await sendStartSoftwareUpdateRequestToPos().ConfigureAwait(false);
                                }
                            }
                            else
                            {
                                logger.error("received negative download update file data block result: " + result);
                                endPosSoftwareUpdate(PosSoftwareUpdateResultCode.POS_SOFTWARE_UPDATE_RESULT_FAILED);
                            }
                        }
                        else if (messageType.Equals("8015"))  // pos software update result
                        {
                            // The final 8015 result decides PERFORMED or FAILED and wakes
                            // posSoftwareUpdate.
                            int result = receivedMessage.getIntegerFieldValue("result", 16);
                            if (result == 0)
                            {
                                logger.info("received positive pos software update result: sending notification");
                                endPosSoftwareUpdate(PosSoftwareUpdateResultCode.POS_SOFTWARE_UPDATE_RESULT_PERFORMED);
                            }
                            else
                            {
                                logger.error("received negative pos software update result: " + result + ": sending notification");
                                endPosSoftwareUpdate(PosSoftwareUpdateResultCode.POS_SOFTWARE_UPDATE_RESULT_FAILED);
                            }
                        }
                        else
                        {
                            logger.debug("waiting for operationCompletedLock in onBluetoothDataReceived");
                                logger.debug("acquired operationCompletedLock in onBluetoothDataReceived");
                                // Copied so later parsing into receivedMessage does not change the
                                // reply a waiting operation reads.
                                operationResponseMessage = new PaxMessage(receivedMessage);
                                // With no operation running, a message with receipt rows is kept
                                // for getServiceOperationReceipt; the rows are read from
                                // operationResponseMessage by buildReceipt.
                                if ((!operationInProgress) && (operationResponseMessage.getIntegerFieldValue("receiptNumRows", 10) > 0))
                                {
                                    logger.info("detected asynchronous " + messageType + " message with receipt: build serviceOperationReceipt");
                                    // Types not in the list below keep OPERATION_TYPE_DLL.
                                    OperationType operationType = OperationType.OPERATION_TYPE_DLL;
                                    if (messageType.Equals("8003"))
                                        operationType = OperationType.OPERATION_TYPE_DLL;
                                    else if (messageType.Equals("8004"))
                                        operationType = OperationType.OPERATION_TYPE_CLOSESESSION;
                                    else if (messageType.Equals("8005"))
                                        operationType = OperationType.OPERATION_TYPE_PAYMENT;
                                    else if (messageType.Equals("8007"))
                                        operationType = OperationType.OPERATION_TYPE_REVERSAL;
                                    else if (messageType.Equals("8011"))
                                        operationType = OperationType.OPERATION_TYPE_TOTALS;
                                    else if (messageType.Equals("8012"))
                                        operationType = OperationType.OPERATION_TYPE_LOG_UPLOAD;
                                    else if (messageType.Equals("8018"))
                                        operationType = OperationType.OPERATION_TYPE_NOTIFICATION_ERROR;
                                    else if (messageType.Equals("8019"))
                                        operationType = OperationType.OPERATION_TYPE_OFFLINE_OPERATIONS;
                                    else if (messageType.Equals("801A"))
                                        operationType = OperationType.OPERATION_TYPE_CHIP_DATA;
                                    Receipt receipt = buildReceipt(false);
                                    serviceOperationReceipt = new ServiceOperationReceipt(receipt, operationType);
                                    serviceOperationReceiptPresent = true;
                                }

                                // Wakes performOperation; when no operation holds the count,
                                // CurrentCount is 1 and nothing is released.
                                if (MessageDispatcher.operationCompletedLock.CurrentCount == 0)
                                    MessageDispatcher.operationCompletedLock.Release();
                        }
                        logger.debug("released operationCompletedLock in onBluetoothDataReceived");
                    }
                    else
                    {
                        // The repeated message is neither acknowledged nor handled.
                        logger.warn("rilevato messaggio duplicato: scartato");
                    }
                }
            }
            logger.info("onBluetoothDataReceived exit");
        }
      

        public void onBluetoothConnectionDropped()   // gestione link-drop
        {
            // Called for drops of the Bluetooth and the USB link alike.
            logger.info("onBluetoothConnectionDropped enter");

            // Marking the link DISCONNECTED lets connectPos open again, and makes performOperation
            // skip its status check.
            setBufferedPosStatusCode(PosStatusCode.POS_STATUS_DISCONNECTED, null);
            
            if (this.operationInProgress)
            {
                bluetoothConnectionDroppedDuringOperation = true;
            }
            endPosSoftwareUpdate(PosSoftwareUpdateResultCode.POS_SOFTWARE_UPDATE_RESULT_FAILED); // a software update runs outside operationInProgress

            // Wakes a waiting performOperation, which then sees the drop flag and runs its timeout
            // block.
            if (MessageDispatcher.operationCompletedLock.CurrentCount == 0)
                MessageDispatcher.operationCompletedLock.Release();

            if (ConnectionDroppedEvent != null)
                ConnectionDroppedEvent();
           
            logger.info("onBluetoothConnectionDropped exit");
        }

        public void onWlanDataReceived()
        {
            // Only logs; Wlan data is read on demand when the terminal sends a receive data
            // request.
            logger.info("onWlanDataReceived");
        }

        public void onWlanConnectionDropped()   // gestione link-drop
        {
            // A Wlan drop raises the same event as a terminal link drop but leaves the terminal
            // status unchanged.
            logger.info("onWlanConnectionDropped");
            if (ConnectionDroppedEvent != null)
                ConnectionDroppedEvent();
        }

        /////////////////////////////////////////////////////////////////////////////////////
        // build functions
        /////////////////////////////////////////////////////////////////////////////////////
        private string buildTerminalIdFrom(PaxMessage paxMessage)
        {
            // An empty or missing terminalId in the reply falls back to the buffered one.
            string terminalId = paxMessage.getStringFieldValue("terminalId");
            if (String.IsNullOrEmpty(terminalId))
                terminalId = bufferedTerminalId;
            return terminalId;
        }

        private string buildStanFrom(PaxMessage paxMessage)
        {
            // An empty or missing stan becomes "000000".
            string stan = paxMessage.getStringFieldValue("stan");
            if (String.IsNullOrEmpty(stan))
                stan = "000000";
            return stan;
        }

        private string buildTransactionIdFrom(PaxMessage paxMessage, BufferedTransactionParameters bufferedTransactionParameters)
        {
            // An empty transactionId in the reply falls back to the id the caller passed to the
            // operation.
            String transactionId = paxMessage.getStringFieldValue("transactionId");
            if (String.IsNullOrEmpty(transactionId))
                transactionId = bufferedTransactionParameters.transactionId;
            return transactionId;
        }

        private void buildDateTimeForTransactionResult(TransactionResult result)
        {
            // Uses the reply's date and time only when both are non-empty and neither equals
            // "000000"; the date gets "20" put in front of it. Otherwise the local clock supplies
            // both.
            string transactionDate = operationResponseMessage.getStringFieldValue("transactionDate");
            string transactionTime = operationResponseMessage.getStringFieldValue("transactionTime");
            if ((transactionDate.Length > 0) && (transactionTime.Length > 0) && (!transactionDate.Equals("000000")) && (!transactionTime.Equals("000000")))
            {
                result.setTransactionDate("20" + transactionDate);
                result.setTransactionTime(transactionTime);
            }
            else
            {
                logger.info("date and time not present: insert local time in TransactionResult");
                TransactionDate transactionDateUtility = new TransactionDate();
                result.setTransactionDate(transactionDateUtility.getMessageDate());
                result.setTransactionTime(transactionDateUtility.getMessageTime());
            }
        }

        private void buildTransactionResult(TransactionResult result, TransactionResultCode transactionResultCode, BufferedTransactionParameters bufferedTransactionParameters)
        {
            // Reads operationResponseMessage, so it must run only after performOperation has
            // stored a reply.
            result.setPosId(buildPosIdFrom(operationResponseMessage));
            result.setTerminalId(buildTerminalIdFrom(operationResponseMessage));
            result.setTransactionId(buildTransactionIdFrom(operationResponseMessage, bufferedTransactionParameters));
            result.setTransactionResult(transactionResultCode);
            buildDateTimeForTransactionResult(result);
            result.setStan(buildStanFrom(operationResponseMessage));
       }

        private PaymentResult buildPaymentResult(TransactionResultCode transactionResultCode, BufferedTransactionParameters bufferedTransactionParameters)
        {
            PaymentResult result = new PaymentResult();
            buildTransactionResult(result, transactionResultCode, bufferedTransactionParameters);
            // Same rule as reversals: PERFORMED stays only when paymentResult equals 1.
            if (result.getTransactionResult() == TransactionResultCode.RESULT_TRANSACTION_PERFORMED)
                if (operationResponseMessage.getIntegerFieldValue("paymentResult", 10) != 0x0001)
                    result.setTransactionResult(TransactionResultCode.RESULT_TRANSACTION_DENIED);

            result.setAmount(operationResponseMessage.getIntegerFieldValue("amount", 10));
            result.setPan(operationResponseMessage.getStringFieldValue("pan"));

            int technologyTypeBitmap = operationResponseMessage.getIntegerFieldValue("technologyType", 16);

            if ((technologyTypeBitmap & 0x0800) != 0)
                result.setCardType(CardTypeCode.CARD_TYPE_PAGOBANCOMAT);
            else
                result.setCardType(CardTypeCode.CARD_TYPE_CREDIT);

            if ((technologyTypeBitmap & 0x8000) != 0)
                result.setTechnologyType(TechnologyTypeCode.TECHNOLOGY_TYPE_MAGNETIC_STRIPE);
            else if ((technologyTypeBitmap & 0x4000) != 0)
                result.setTechnologyType(TechnologyTypeCode.TECHNOLOGY_TYPE_CONTACT_CHIP);
            else if ((technologyTypeBitmap & 0x2000) != 0)
                result.setTechnologyType(TechnologyTypeCode.TECHNOLOGY_TYPE_CONTACTLESS_CHIP);
            else
                result.setTechnologyType(TechnologyTypeCode.TECHNOLOGY_TYPE_NONE);

            result.setEmvApplicationId(operationResponseMessage.getStringFieldValue("aid"));
            result.setAcquirerId(operationResponseMessage.getStringFieldValue("acquirerId"));
            result.setAcquirerName(operationResponseMessage.getStringFieldValue("acquirerName"));
            // The approval code, action code and POS message are fixed values, not taken from the
            // reply.
            result.setApprovalCode("000000");
            result.setMerchantId(operationResponseMessage.getStringFieldValue("merchantId"));
            result.setActionCode("000");
            result.setPosMessage("");
            buildReceiptFor(result, true);
            return result;
        }

        private Receipt buildReceipt(bool clientRowsPresent)
        {
            Receipt receipt = new Receipt();
            // Rows are numbered from 1 to receiptNumRows; row N reads the fields "receiptRowNText"
            // and "receiptRowNAttributes", so 3 rows read receiptRow1 to receiptRow3.
            for (int receiptRowNumber = 1; receiptRowNumber <= operationResponseMessage.getIntegerFieldValue("receiptNumRows", 10); receiptRowNumber++)
            {
                String receiptRowTextFieldName = "receiptRow" + receiptRowNumber + "Text";
                String receiptRowAttributesFieldName = "receiptRow" + receiptRowNumber + "Attributes";
                CLBuffer attributes = operationResponseMessage.getBinaryFieldValue(receiptRowAttributesFieldName);

                int attribute = 0;
                // Reads two attribute bytes per row. Bit 0x08 of the first byte adds 0x01, bit
                // 0x20 adds 0x02, and bit 0x10 of the second byte adds 0x04. For example 0x28 with
                // 0x10 gives 0x07 before the audience bits.
                var attributesCLBuf = attributes.getDataBuffer();
                if ((attributesCLBuf[0] & 0x08) != 0)
                    attribute |= 0x01; // ENHANCED
                if ((attributesCLBuf[0] & 0x20) != 0)
                    attribute |= 0x02; // ITALIC
                if ((attributesCLBuf[1] & 0x10) != 0)
                    attribute |= 0x04; // CENTER
                // With neither top bit 0xC0 set, the row is marked client (0x10), and also
                // merchant (0x08) when clientRowsPresent is true. So first byte 0x00 gives 0x18
                // for a payment receipt and 0x10 for a DLL receipt.
                if ((attributesCLBuf[0] & 0xC0) == 0) 
                    attribute |= (clientRowsPresent ? 0x08 : 0x00) | 0x10; // MERCHANT or CLIENT and MERCHANT 
                // Bit 0x40 marks a merchant row only when client rows are expected; bit 0x80
                // always marks a client row.
                if (clientRowsPresent) 
                {
                    if ((attributesCLBuf[0] & 0x40) != 0)
                        attribute |= 0x08; // MERCHANT 
                }
                if ((attributesCLBuf[0] & 0x80) != 0)
                    attribute |= 0x10; // CLIENT

                ReceiptFormatter receiptFormatter = new ReceiptFormatter();
                // The formatter gets the raw attribute bytes along with the row text; the result
                // then has its currency sign replaced.
                String receiptRowTextString = receiptFormatter.format(operationResponseMessage.getStringFieldValue(receiptRowTextFieldName), attributesCLBuf);

                receiptRowTextString = replaceCurrencySignWithEuro(receiptRowTextString);

                receipt.addReceiptRow(new ReceiptRow(receiptRowTextString, attribute));
            }
            return receipt;
        }

        private void buildReceiptFor(TransactionResult result, bool clientReceiptPresent)
        {
            // A reply without receipt rows gives a result with a null receipt.
            if (operationResponseMessage.getIntegerFieldValue("receiptNumRows", 10) > 0)
            {
                result.setReceipt(buildReceipt(clientReceiptPresent));
            }
            else
            {
                result.setReceipt(null);
            }
        }

        private String replaceCurrencySignWithEuro(String stringValue)
        {
            // Replaces "ϵ" with the euro sign and removes U+FFFD and "¿" from the text.
            stringValue = stringValue.Replace("ϵ", "€");
            stringValue = stringValue.Replace("\uFFFD", "");
            stringValue = stringValue.Replace("¿", "");
            return stringValue;
        }

        /////////////////////////////////////////////////////////////////////////////////////
        // log functions
        /////////////////////////////////////////////////////////////////////////////////////
        private void logByteArray(Byte[] byteArray, String name)
        {
            // Writes the length, then the bytes as two hex digits each, starting a new line every
            // 16 bytes.
            StringBuilder curStr = new StringBuilder();
            curStr.Append(name + ": " + "byteArrayLength: " + byteArray.Length);
            for (int i = 0; i < byteArray.Length; i++)
            {
                if (i % 16 == 0)
                    curStr.Append('\n');
                curStr.Append(Utility.byteToHighNibble(byteArray[i]));
                curStr.Append(Utility.byteToLowNibble(byteArray[i]));
            }
            logger.debug(curStr.ToString());
        }

        private void logTransactionResult(TransactionResult transactionResult)
        {
            // A null result, as from getLastTransactionResult after a timeout, is logged as EMPTY.
            if (transactionResult == null)
            {
                logger.debug("transactionResult: EMPTY");
                return;
            }
            String curTransactionResult = "";
            curTransactionResult += "operationType: " + transactionResult.getOperationType() + "\n";
            curTransactionResult += "posId: " + transactionResult.getPosId() + "\n";
            curTransactionResult += "terminalId: " + transactionResult.getTerminalId() + "\n";
            curTransactionResult += "transactionId: " + transactionResult.getTransactionId() + "\n";
            curTransactionResult += "transactionResult: " + transactionResult.getTransactionResult() + "\n";
            curTransactionResult += "stan: " + transactionResult.getStan() + "\n";
            curTransactionResult += "transactionDate: " + transactionResult.getTransactionDate() + "\n";
            curTransactionResult += "transactionTime: " + transactionResult.getTransactionTime() + "\n";

            logger.debug("transactionResult:\n" + curTransactionResult);
            if (transactionResult.isReceiptPresent())
            {
                Receipt receipt = transactionResult.getReceipt();
                logReceipt(receipt);
            }
            else
            {
                logger.debug("receipt not present");
            }
        }

        private void logReceipt(Receipt receipt)
        {
            string curReceipt = "";
            // Each row is logged as bracketed letters for the double height, compressed and
            // signature attributes, followed by its text in angle brackets.
            for (int i = 1; i <= receipt.getNumReceiptRows(); i++)
            {
                ReceiptRow receiptRow = receipt.getReceiptRowByRowNumber(i);
                curReceipt += "[";
                if ((receiptRow.getAttribute() & ReceiptRow.ROW_ATTRIBUTE_DOUBLE_HEIGHT) != 0)
                    curReceipt += "D";
                if ((receiptRow.getAttribute() & ReceiptRow.ROW_ATTRIBUTE_COMPRESSED) != 0)
                    curReceipt += "C";
                if ((receiptRow.getAttribute() & ReceiptRow.ROW_ATTRIBUTE_SIGNATURE) != 0)
                    curReceipt += "S";
                curReceipt += "]";
                curReceipt += " <";
                curReceipt += receiptRow.getText();
                curReceipt += ">";
                curReceipt += "\n";
            }
            logger.debug("receipt:\n" + curReceipt);
        }

        private void logReceivedMessageFields()
        {
            String fieldsText = "";
            // Logs each field of the last parsed message as name=value, reading every value as a
            // string.
            for (int i = 0; i < receivedMessage.numberOfFields(); i++)
            {
                String curFieldName = receivedMessage.fieldNameByIndex(i);
                fieldsText += curFieldName + "=" + receivedMessage.getStringFieldValue(curFieldName) + "\n";
            }
            logger.debug("received message fields:\n" + fieldsText);
        }

        /////////////////////////////////////////////////////////////////////////////////////
        // spontanee - side POS
        /////////////////////////////////////////////////////////////////////////////////////

        async private Task manageSendDataRequest()
        {
            // risposta
            CLBuffer dataToSend = receivedMessage.getBinaryFieldValue("dataToSend");
            // Sends the whole dataToSend buffer over Wlan, then reports result 0 to the terminal;
            // an exception from the Wlan send stops the method before the reply.
            logger.info("manageSendDataRequest: " + dataToSend.getDataBuffer().Length + " bytes to send");
            await wlan.send(dataToSend.getDataBuffer()).ConfigureAwait(false);
            await sendSendDataResultToPos(0).ConfigureAwait(false);

        }

        async private Task<bool> ManageConnectionRequestAsync()
        {
            // Port is parsed as decimal; an empty address or port 0 is answered with
            // MPOS_CONNECTION_ERROR and the link stays closed.
            string ipAddress = receivedMessage.getStringFieldValue("hostIpAddress");
            int tcpPort = receivedMessage.getIntegerFieldValue("hostIpPort", 10);
            logger.info("manageConnectionRequest: ipAddress=" + ipAddress + " tcpPort=" + tcpPort);
            // Any earlier host link is closed first, so every connection request starts a fresh
            // one.
            wlan.Close();
            if (String.IsNullOrEmpty(ipAddress) || tcpPort == 0)
            {
                logger.error("connection parameters invalid");
                await sendConnectionResultToPos(PaxMposResult.MPOS_CONNECTION_ERROR).ConfigureAwait(false);
                return false;
            }
            else
            {
                wlan.setIpAddress(ipAddress);
                wlan.setTcpPort(tcpPort);
                logger.info("manageConnectionRequest: connecting to ip: " + wlan.getIpAddress() + " port: " + wlan.getTcpPort());
                // A failed open is closed again and reported as MPOS_CONNECTION_ERROR; success is
                // reported as MPOS_OPERATION_SUCCESS.
                bool openWlanRet = await wlan.OpenAsync(this).ConfigureAwait(false);
                if (!openWlanRet)
                {
                    wlan.Close();
                    logger.error("manageConnectionRequest: errore apertura comunicazione wlan");
                    await sendConnectionResultToPos(PaxMposResult.MPOS_CONNECTION_ERROR).ConfigureAwait(false);
                    return false;
                }
                else
                {
                    logger.info("manageConnectionRequest: comunicazione wlan attiva");
                    await sendConnectionResultToPos(PaxMposResult.MPOS_OPERATION_SUCCESS).ConfigureAwait(false);
                    return true;
                }
                
            }
        }

        private Task sendConnectionResultToPos(int result)
        {
            messageToSend = new PaxMessage();
            // Type 0x800A answers the connection request "A"; the result is written as 8 hex
            // digits.
            addHeaderDataToMessageToSend(0x800A);
            messageToSend.addStringFieldValue("userId", username);
            messageToSend.addStringFieldValue("result", formatResultString(result));
            return sendMessageToPos();
        }

        private String formatResultString(int result)
        {
            // Formats the result as 8 uppercase hex digits: 0 gives "00000000" and 255 gives
            // "000000FF".
            return $"{result:X8}";
        }

        async private Task manageReceiveDataRequest()
        {
            // richiesta
            int bytesToRead = receivedMessage.getIntegerFieldValue("bytesToRead", 10);
            // Reads up to the requested count from Wlan and sends back whatever came, with result
            // 0 in every case.
            logger.info("manageReceiveDataRequest: " + bytesToRead + " bytes to read");

            // risposta
            byte[] receivedData = wlan.read(bytesToRead);
            logger.info("manageReceiveDataRequest: " + receivedData.Length + " bytes read");
            await sendReceiveDataResultToPos(0, receivedData).ConfigureAwait(false);

        }

        private Task sendReceiveDataResultToPos(int result, byte[] byteArray)
        {
            messageToSend = new PaxMessage();
            // Type 0x800C answers the receive data request "C" and carries the bytes as a binary
            // field.
            addHeaderDataToMessageToSend(0x800C);
            messageToSend.addStringFieldValue("result", formatResultString(result));
            messageToSend.addBinaryFieldValue("receivedData", new CLBuffer(byteArray));
            return sendMessageToPos();
        }

        async private Task manageDisconnectRequest()
        {
            // richiesta
            logger.info("manageDisconnectRequest: disconnection request");
            // Closes the host link and always reports result 0.
            wlan.Close();

            // risposta
            await sendDisconnectResultToPos(0).ConfigureAwait(false);
        }

        private Task sendDisconnectResultToPos(int result)
        {
            messageToSend = new PaxMessage();
            // Type 0x800D answers the disconnection request "D".
            addHeaderDataToMessageToSend(0x800D);
            messageToSend.addStringFieldValue("result", formatResultString(result));
            return sendMessageToPos();
        }

        /////////////////////////////////////////////////////////////////////////////////////
        // spontaneus
        /////////////////////////////////////////////////////////////////////////////////////
      
        private void refreshStatusFromEndSessionMessage()
        {
            // BitmapIstanza
            int tidStatus = receivedMessage.getIntegerFieldValue("tidStatus", 16);
            // Maps tidStatus, read as hex: below 0x12 gives TO_CONFIGURE, 0x12 to 0x2F gives
            // TO_RECOVER, and 0x30 or more gives OPERATIVE. For example 0x11 gives TO_CONFIGURE
            // and 0x20 gives TO_RECOVER.
            logger.info("returned tidStatus=0x" + $"{tidStatus:X}");
            if (tidStatus < 0x12)
            {
                setBufferedPosStatusCode(PosStatusCode.POS_STATUS_TO_CONFIGURE, null);
            }
            else if (tidStatus < 0x30)
            {
                setBufferedPosStatusCode(PosStatusCode.POS_STATUS_TO_RECOVER, null);
            }
            else
            {
                setBufferedPosStatusCode(PosStatusCode.POS_STATUS_OPERATIVE, null);
            }

            logger.info("status refreshed: bufferedPosStatusCode=" + getBufferedPosStatusCode());
            // Identity fields are copied from this message; the terminalId is taken as sent, even
            // when empty.
            bufferedPosId = buildPosIdFrom(receivedMessage);
            bufferedTerminalId = receivedMessage.getStringFieldValue("terminalId");
            bufferedPosSoftwareVersion = receivedMessage.getStringFieldValue("softwareVersion");
            bufferedPosInfo.setSoftwareRelease(receivedMessage.getStringFieldValue("softwareVersion"));
            bufferedPosInfo.setProductCode(receivedMessage.getStringFieldValue("productCode"));
            bufferedPosInfo.setProductRelease(receivedMessage.getStringFieldValue("productRelease"));
            logger.info("status refreshed: bufferedPosStatusCode=" + getBufferedPosStatusCode()
                         + " bufferedPosId=" + bufferedPosId + " bufferedTerminalId=" + bufferedTerminalId + " bufferedPosSoftwareVersion=" + bufferedPosSoftwareVersion
                         + " bufferedPosInfo.softwareRelease=" + bufferedPosInfo.getSoftwareRelease() + " bufferedPosInfo.productCode=" + bufferedPosInfo.getProductCode() + " bufferedPosInfo.productRelease=" + bufferedPosInfo.getProductRelease());

        }

        private Boolean setBufferedPosStatusCode(PosStatusCode posStatusCode, PosStatusCode[] allowedPosStatusCodes)
        {
            Boolean result = false;
          
            // Check and assignment happen under one lock, so two threads cannot both move the
            // status from an allowed state; returns whether the status changed.
            bufferedPosStatusCodeLock.Wait();
            if (checkPosStatusCondition(allowedPosStatusCodes))
            {
                bufferedPosStatusCode = posStatusCode;
                result = true;
            }
            bufferedPosStatusCodeLock.Release();

            return result;
        }

        private Boolean checkPosStatusCondition(PosStatusCode[] allowedPosStatusCodes)
        {
            // A null list allows every current status, which is how unconditional status changes
            // are made.
            if (allowedPosStatusCodes == null)
                return true;
            for (int i = 0; i < allowedPosStatusCodes.Length; i++)
            {
                if (allowedPosStatusCodes[i] == bufferedPosStatusCode)
                {
                    return true;
                }
            }
            return false;
        }

        private Task startAutomaticOperation()
        {
            // Only OPERATIVE may become OPERATION_IN_PROGRESS here; the reply result is 0 when the
            // switch happened and 1 when it did not.
            bool result = this.setBufferedPosStatusCode(PosStatusCode.POS_STATUS_OPERATION_IN_PROGRESS, new PosStatusCode[]{
                                                PosStatusCode.POS_STATUS_OPERATIVE});
            messageToSend = new PaxMessage();
            addHeaderDataToMessageToSend(0x8016);
            messageToSend.addStringFieldValue("userId", username);
            messageToSend.addStringFieldValue("result", formatResultString(result ? 0 : 1));
            return sendMessageToPos();
        }

        private Task sendDownloadFileDataRequestToPos(CLBuffer dataBlock, int lastDataBlockFlag)
        {
            messageToSend = new PaxMessage();
            // Type 0x14 carries one block and the last-block flag as 0 or 1.
            addHeaderDataToMessageToSend(0x14);
            messageToSend.addStringFieldValue("userId", username);
            messageToSend.addBinaryFieldValue("fileDataBlock", dataBlock);
            messageToSend.addIntegerFieldValue("lastFileDataBlockFlag", lastDataBlockFlag, 10); //flag "N"
            return sendMessageToPos();
        }

        private Task sendStartSoftwareUpdateRequestToPos()
        {
            messageToSend = new PaxMessage();
            // Type 0x15, sent after the last block has been acknowledged, asks the terminal to
            // install the update.
            addHeaderDataToMessageToSend(0x15);
            messageToSend.addStringFieldValue("userId", username);
            return sendMessageToPos();
        }

        async private Task sendNextUpdateKitFileDataBlock()
        {
            // Sends the next slice of at most 9216 bytes. A 20000-byte file goes out as 9216, 9216
            // and 1568 bytes, and the last flag becomes 1 when the third read empties the buffer.
            // Read errors end the update as FAILED.
            if (updateKitFileInputStream != null)
            {
                try
                {
                    updateKitFileInputStream.InputStreamOptions = InputStreamOptions.Partial;
                    uint dataBlockSize = 9216;
                    uint bytesRemaining = updateKitFileInputStream.UnconsumedBufferLength;
                    uint bytesToRead = (bytesRemaining > dataBlockSize) ? dataBlockSize : bytesRemaining;
                    uint bytesRead = bytesToRead;
                    var dataBlockByteArray = new byte[bytesRead];
                    updateKitFileInputStream.ReadBytes(dataBlockByteArray);
                    // When the buffer is empty after this read, the reader is disposed and
                    // cleared, so further calls send nothing.
                    if (updateKitFileInputStream.UnconsumedBufferLength == 0)
                    {
                        lastUpdateKitFileDataBlock = 1;
                        try
                        {
                            updateKitFileInputStream.Dispose();
                        }
                        catch (Exception e)
                        {
                            logger.error("sendNextUpdateKitFileDataBlock: error closing file input stream: " + e.Message);
                        }
                        updateKitFileInputStream = null;
                    }
                    logger.info("read block of " + bytesRead + " bytes from update kit file (lastUpdateKitFiledataBlock: " + lastUpdateKitFileDataBlock);
                    // A zero-length read sends no message, so the terminal gets no further block.
                    if (bytesRead > 0)
                    {
                        CLBuffer dataBlock = new CLBuffer(Utility.ArrayCopyOfRange(dataBlockByteArray, 0, (int)bytesRead));
                        await sendDownloadFileDataRequestToPos(dataBlock, lastUpdateKitFileDataBlock).ConfigureAwait(false);
                    }
                }
                catch (Exception e)
                {
                    logger.error("sendNextUpdateKitFileDataBlock: error reading file: (" + e.HResult + "): " + e.Message);
                    endPosSoftwareUpdate(PosSoftwareUpdateResultCode.POS_SOFTWARE_UPDATE_RESULT_FAILED);
                }
            }
        }


        public void endPosSoftwareUpdate(PosSoftwareUpdateResultCode result)   // gestito lato handler
        {
            // Only a running update is woken; the result code is stored before the pulse so
            // posSoftwareUpdate reads it after waking.
            Monitor.Enter(posSoftwareUpdateLock);
            try
            {
                if (posSoftwareUpdateRunning == true)
                {
                    posSoftwareUpdateResultCode = result;
                    Monitor.Pulse(posSoftwareUpdateLock);
                }
            }
            finally
            {
                Monitor.Exit(posSoftwareUpdateLock);
            }
        }

        private PosStatusCode getBufferedPosStatusCode()
        {
            // Reads the status under the same lock used by setBufferedPosStatusCode.
            bufferedPosStatusCodeLock.Wait();
            PosStatusCode result = bufferedPosStatusCode;
            bufferedPosStatusCodeLock.Release();
            return result;
        }

        private String buildPosIdFrom(PaxMessage paxMessage)
        {
            // The POS id is the reply's posSerialNumber with the prefix "MPAY-"; an empty serial
            // still gives the prefix.
            return "MPAY-" + paxMessage.getStringFieldValue("posSerialNumber");
        }

        /// <summary>
        /// Written by the authentication reply handler and read by authentication after the
        /// operation returns.
        /// </summary>
        private bool authenticationCompleted;
        /// <summary>
        /// Set by connectPos and sent as userId in most requests.
        /// </summary>
        private string username;

        private Task sendSendDataResultToPos(int result)
        {
            messageToSend = new PaxMessage();
            // Type 0x800B answers the send data request "B".
            addHeaderDataToMessageToSend(0x800B);
            messageToSend.addStringFieldValue("result", formatResultString(result));
            return sendMessageToPos();
        }
    }
}
