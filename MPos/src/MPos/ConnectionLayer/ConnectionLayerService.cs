using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MPos.ConnectionLayer.Delegates;
using MPos.ConnectionLayer.Plugin;

namespace MPos.ConnectionLayer
{   
    public sealed class ConnectionLayerService
    {
        // Default logger with fixed tag portion
        private Logger logger = new Logger("ConnectionLayerService");


        // Connection layer (CL) client service interface: 
        //       The events raised by the service notifiers. 

        public event ConnectionLayerStartedEventHandler  ConnectionLayerStartedEvent;
        public event PosConnectionEventHandler           PosConnectionEvent;
        public event PosConnectionErrorEventHandler      PosConnectionErrorEvent;
        public event PosStatusChangedEventHandler        PosStatusChangedEvent;
        public event ConnectionLayerStoppedEventHandler  ConnectionLayerStoppedEvent;
        public event ReceiptReceptionEventHandler        ReceiptReceptionEvent;
        public event PaymentCompletedEventHandler        PaymentCompletedEvent;
        public event CheckSoftwareUpdateCompletedEventHandler CheckSoftwareUpdateCompletedEvent;
        public event PosSoftwareUpdateCompletedEventHandler   PosSoftwareUpdateCompletedEvent;
		public event DllCompletedEventHandler			       DllCompletedEvent;
		public event ReversalCompletedEventHandler			   ReversalCompletedEvent;
		public event CloseSessionCompletedEventHandler		   CloseSessionCompletedEvent;
 

        // Internal variables
        //
        private PosPlugin posPlugin;
        private DllResult dllResult;
        private PaymentResult paymentResult;
        private ReversalResult reversalResult;
        private CloseSessionResult closeSessionResult;
        private bool statusChangeNotifierRunning;
        private bool connectionKeeperRunning;
        private DeviceIdentifier currentDeviceIdentifier;
        private ServiceOperationReceipt bufferedServiceOperationReceipt;
        private PosSoftwareUpdateResult posSoftwareUpdateResult;
        private CheckSoftwareUpdateResult checkSoftwareUpdateResult;


        public ConnectionLayerService()
        {
            logger.info("connection layer service created");
        }


        // Resets the service state.
        //
        private void init()
        {
            // Initial values

            // To make the startup idempotent
            statusChangeNotifierRunning = false;
            connectionKeeperRunning = false;

            currentDeviceIdentifier = null;

            bufferedServiceOperationReceipt = null;

            posSoftwareUpdateResult = null;
        }


        /// Starts the background status change notifier, or notifies the current status if it was already started.
        /// 
        public void startup()
        {
            logger.info("startup: service=" + this);

            if (!this.statusChangeNotifierRunning)
            {
                //
                // Spawn the background change notifier.
                //
                this.statusChangeNotifierRunning = true;   // started from now on: a second startup spawns no second notifier
                this.backgroundExecution(async () =>
                {
                    await doBackgroundStatusChangeNotifier();
                });
            } 
            else
            {
                logger.info("background status changer notifier already started: notify connection layer started and status change to communicate currente status to the client");

                if(ConnectionLayerStartedEvent != null)
                   ConnectionLayerStartedEvent();

                if(PosStatusChangedEvent != null)
                   PosStatusChangedEvent(getPosStatus());
            }
        }


        public void shutdown()
        {
            statusChangeNotifierRunning = false;
        }


        public bool isStartedUp()
        {
            return statusChangeNotifierRunning;
        }

        
        private bool isPosConnected()
        {
            return posPlugin.getPosStatus().getPosStatusCode() != PosStatusCode.POS_STATUS_DISCONNECTED;
        }
       

        public string getPosSoftwareVersion()
        {
            return posPlugin?.getPosSoftwareVersion();
        }


        public ServiceOperationReceipt getBufferedServiceOperationReceipt()
        {
            return bufferedServiceOperationReceipt;
        }


        public PosInfo getPosInfo()
        {
            return posPlugin?.getPosInfo();
        }


        public PosStatus getPosStatus()
        {
            if (posPlugin == null)
            {
                var posStatus = new PosStatus();
                posStatus.setPosStatusCode(PosStatusCode.POS_STATUS_DISCONNECTED);
                return posStatus;
            }
            return posPlugin.getPosStatus();
        }


        public string getPosId()
        {
            return posPlugin?.getPosId();
        }


        // Returns the terminal Id at the time of establishing the session or the last 
        // session started.
        //
        public string getTerminalId()
        {
            return posPlugin?.getTerminalId();
        }


        /// The function body is run on a background thread using the Task Parallel Library (TPL).
        /// 
        private void backgroundExecution(Action doBackgroundOperation)
        {
            Task.Factory.StartNew(doBackgroundOperation);
        }

       
        /// <summary>
        /// Repeatedly checks the POS status and fires the POS status changed event when it differs
        /// from the previous POS status. Also pushes any service operation receipt to the client.
        /// 
        /// When stopped it disconnects the POS, waits for the connection keeper to end and notifies
        /// the client that the connection layer has stopped.
        /// </summary>
        /// <returns></returns>
        async private Task doBackgroundStatusChangeNotifier()
        {
            logger.info("starting background status changer notifier");

            // Initialize the background statusChangeNotifierRunning thread loop condition flag
            //
            this.statusChangeNotifierRunning = true;

            if (ConnectionLayerStartedEvent != null)
                ConnectionLayerStartedEvent();

            if (PosStatusChangedEvent != null)
                PosStatusChangedEvent(getPosStatus());
     
            // Keep a local copy of the pos status for comparisons.

            PosStatusCode previousPosStatus = getPosStatus().getPosStatusCode();


            while (this.statusChangeNotifierRunning)
            {
                PosStatusCode currentPosStatus = getPosStatus().getPosStatusCode();

                // Check for posStatus changes
                //                
                if (previousPosStatus != currentPosStatus)
                {
                    if (PosStatusChangedEvent != null)
                        PosStatusChangedEvent(getPosStatus());

                    // Update copy
                    previousPosStatus = currentPosStatus;
                }

                // Check for a service operation receipt
                //
                if (posPlugin != null && posPlugin.isServiceOperationReceiptPresent())
                {
                    bufferedServiceOperationReceipt = posPlugin.getServiceOperationReceipt();

                    logger.info("detected service operation receipt of type: " + bufferedServiceOperationReceipt.getOperationType());

                    // Push event to the client
                    //
                    if (ReceiptReceptionEvent != null)
                        ReceiptReceptionEvent(getBufferedServiceOperationReceipt());
                }

                // Sleep
                //
                try
                {
                    await Task.Delay(1000);
                }
                catch (Exception)
                {
                    break;
                }
            }

            disconnectPos();

            // Wait until the connection keeper has released the device
            //
            while (currentDeviceIdentifier != null)
            {

                try
                {
                    await Task.Delay(1000);
                }
                catch (Exception)
                {
                    break;
                }
            }

            if (PosStatusChangedEvent != null)
                PosStatusChangedEvent(getPosStatus());


            // Notify client connection layer has ended
            if (ConnectionLayerStoppedEvent != null)
                ConnectionLayerStoppedEvent();


            logger.info("ending background status changer notifier");
        }


        /// <summary>
        /// Connects the Pos if it is not connected yet and notifies the result to the client.
        /// </summary>
        private async Task doBackgroundOpenConnection(DeviceIdentifier deviceIdentifier)
        {
            logger.info("starting background open connection");
            
			// Check if just connected
			//
			if (!isPosConnected())
            {
                logger.info("device not connected yet: connecting to the pos...");

                // Connect: an error while connecting is a failed connection
                //
                bool connected = false;
                try
                {
                    connected = await posPlugin.connectPos(deviceIdentifier);
                }
                catch (Exception e)
                {
                    logger.error("error connecting to the pos: " + e.Message);
                }
                if (connected)
                {
                    logger.info("conection to the pos succeded");

                    if (PosConnectionEvent != null)
                        PosConnectionEvent();
                }
                else
                {
                    logger.info("conection to the pos failed");

                    if (PosConnectionErrorEvent != null)
                        PosConnectionErrorEvent(getConnectionError());
                }
            }
            else
			{
                logger.info("device already connected");

                if (PosConnectionEvent != null)
                    PosConnectionEvent();
			}

            // Release the semaphore taken by the connection keeper
			//   
			if (connectionLock.CurrentCount == 0)
			{
				connectionLock.Release();
			}

			logger.info("ending background open connection");
        }


		//
		// ASYNC INFO SEE http://stackoverflow.com/questions/9049105/semaphore-new-async-await-lock-does-not-allow-lock-statements

        private static readonly System.Threading.SemaphoreSlim connectionLock = new System.Threading.SemaphoreSlim(1);

		/// <summary>
		/// Background task replacement of condition variable to implement connectPos()
		/// </summary>
		async private Task doBackgroundConnectionKeeper(String paxClientKey)
		{
            logger.info("starting connection keeper task");


            PosStatusCode tempPosStatus;

			while(this.connectionKeeperRunning)
			{
				// Check the Pos Connection Status
				//

                tempPosStatus = posPlugin.getPosStatus().getPosStatusCode();
                if (tempPosStatus == PosStatusCode.POS_STATUS_DISCONNECTED)
                {
                    // Notify the operation thread to open the 
                    // connection with the POS.
                    //
                    await connectionLock.WaitAsync();
                    backgroundExecution(openConnection);

                    // Result received or disconnection
                    try
                    {
                        await connectionLock.WaitAsync();
                    }
                    catch (Exception e)
                    {
                        logger.error("error waiting for connectionCondition in connection keeper: " + e.Message);
                        connectionKeeperRunning = false;
                    }

                    connectionLock.Release();

                    logger.info("connection keeper:  received ending of the connection task notify");
                }

                // Rest a little bit
                //
                try
                {
                    await Task.Delay(5000);
                }
                catch (Exception e)
                {
                    logger.error("error during sleep in connection keeper: " + e.Message);
                    connectionKeeperRunning = false;
                }
            }

            // Disconnect if the operation loop exited because of an error or disconnect request call.
            posPlugin.disconnectPos();
            currentDeviceIdentifier = null;

            logger.info("ending connection keeper task");
		}

        // Opens the connection with the current device.
        //
        private async void openConnection()
        {
            await doBackgroundOpenConnection(this.currentDeviceIdentifier);
        }
        

        /// <summary>
        /// Show the professional rich menu from the POS for the preset operations: Demo, Maintenance, Menu, etc.
        /// </summary>
        /// 
        private void doBackgroundShowPosMenu()
        {
            logger.info("starting background show pos menu");
            this.posPlugin.showPosMenu();
            logger.info("ending background show pos menu");
        }


        private void doBackgroundDll(String terminalId, BankHost bankHost, String idtrx)
		{
			logger.info("starting background dll");
			this.dllResult = this.posPlugin.dll(terminalId, bankHost, idtrx); 

			if(DllCompletedEvent != null)
				DllCompletedEvent(getDllResult());

			logger.info("ending background dll");
		}


        private void doBackgroundPayment(int amount, String idtrx, bool onlineFlag)
        {
            logger.info("starting background payment");
            this.paymentResult = this.posPlugin.payment(amount, idtrx, onlineFlag);

            if (PaymentCompletedEvent != null)
                PaymentCompletedEvent(getPaymentResult());

            logger.info("ending background payment");
        }



        private void doBackgroundReversal(string paymentIdTrx, string idtrx)
		{
            logger.info("starting background reversal");

			this.reversalResult = this.posPlugin.reversePayment(paymentIdTrx, idtrx);
			if(ReversalCompletedEvent != null)
				ReversalCompletedEvent(getReversalResult());

            logger.info("ending background reversal");
		}
        


        /// Checks for a POS software update.
        ///
        private void doBackgroundCheckSoftwareUpdate()
        {
            logger.info("starting background checkSoftwareUpdate");

            this.checkSoftwareUpdateResult = this.posPlugin.checkSoftwareUpdate();

            if (CheckSoftwareUpdateCompletedEvent != null)
                CheckSoftwareUpdateCompletedEvent(getCheckSoftwareUpdateResult());

            logger.info("ending background checkSoftwareUpdate");
        }


		private void doBackgroundPosSoftwareUpdate(String updateKitFilename)
		{
            logger.info("starting background posSoftwareUpdate");

			this.posSoftwareUpdateResult = this.posPlugin.posSoftwareUpdate(updateKitFilename);


            if (PosSoftwareUpdateCompletedEvent != null)
                PosSoftwareUpdateCompletedEvent(getPosSoftwareUpdateResult());


            logger.info("ending background posSoftwareUpdate");
		}


        private void doBackgroundCloseSession()
        {
			logger.info("starting background close session");

            this.closeSessionResult = this.posPlugin.closeSession();

            if (this.CloseSessionCompletedEvent != null)
            {
                this.CloseSessionCompletedEvent(this.getCloseSessionResult());
            }
        }


        // Connector pos
        //
        public void connectPos(DeviceIdentifier deviceIdentifier)
        {
            logger.info("connectPos: deviceIdentifier.deviveType: " + deviceIdentifier.getDeviceType());


            // Notify that the connection was already stablished, for example we resuming the app and the pos is still connected
            //
            if (connectionKeeperRunning)
            {

                logger.info("connection keeper task alreay started: notify connection to the client");

                // Notify in any case to let the client know if the connection was already established
                //
                if (PosConnectionEvent != null)
                    PosConnectionEvent();

                return;
            }

            this.currentDeviceIdentifier = deviceIdentifier;

            // As we are trying to open a connection then we need to launch the background task that does
            this.connectionKeeperRunning = true;


            // Stub plugin for the stub device type, the message dispatcher otherwise
            //
            if (currentDeviceIdentifier.getDeviceType() == DeviceType.DEVICE_TYPE_STUB)
            {
                posPlugin = new PosStubPlugin();
            }
            else
            {
                posPlugin = new MessageDispatcher();
            }

            // Initialize whatever is needed by the plugin
            //
            posPlugin.init();

            backgroundExecution(async () =>
            {
                await doBackgroundConnectionKeeper(deviceIdentifier.paxClientKey);
            });
        }


        // Get the connection error code
        //
        public ConnectionError getConnectionError()
        {
            var connectionError = new ConnectionError();

            connectionError.setConnectionErrorCode(posPlugin.getConnectionErrorCode());

            return connectionError;
        }


        /// Called to shutdown the connection when we leave the page
        ///   
        public void disconnectPos()
        {
            logger.info("disconnectPos");

            // Reset running connection keeper condition flag
            //
            this.connectionKeeperRunning = false;
        }


        //
        // The DeviceIdentifier is stored in the connect() operation
        // to use later when reconnecting.
        //
        public DeviceIdentifier getCurrentPos()
        {
            return currentDeviceIdentifier;
        }


        /// <summary>
        /// Opens the POS menu on a background task.
        /// </summary>
        public void showPosMenu()
        {
            // Pass action implicity converted to a delegate
            //
            this.backgroundExecution(() =>{ this.doBackgroundShowPosMenu(); });
        }


        //
        // Get information for paybutton operation result
        //
        public TransactionResult getLastTransactionResult()
        {
            return posPlugin?.getLastTransactionResult();
        }

        //
        // Get information for paybutton operation result
        //
        public ReversalInfoResult getReverseInfoResult()
        {
            return this.posPlugin?.reverseInfoPayment();
        }


		public void dll(String terminalId, BankHost bankHost, String idtrx)
		{
			backgroundExecution(() => { doBackgroundDll(terminalId, bankHost, idtrx); });
		}


		/// Via the posconnection plugin try to pay the amount
		/// 
		/// The result is notified with the payment completed event
		///
		public void payment(int amount, String idtrx, bool onlineFlag)
        {
            backgroundExecution(() =>
            {
                doBackgroundPayment(amount, idtrx, onlineFlag);
            });
        }


		// 
		// mPOS asynchronous cancel payment
		//
        public void reversePayment(string paymentIdTrx, String idtrx)
		{
            backgroundExecution(() =>
            {
                doBackgroundReversal(paymentIdTrx, idtrx);
            });
		}

        
        /// End of day
        ///
        public void closeSession()
        {
			 backgroundExecution(() => { doBackgroundCloseSession(); });
        }



        public void checkSoftwareUpdate()
        {
            backgroundExecution(() => { doBackgroundCheckSoftwareUpdate(); });
        }


        public void posSoftwareUpdate(String updateKitFilename)
        {
             backgroundExecution(() => { doBackgroundPosSoftwareUpdate(updateKitFilename); });
        }


        //
        // avoid polling for operation receipt
        //
        public DllResult getDllResult()
        {
            return this.dllResult;
        }


        //
        // avoid polling for operation receipt
        //
        public PaymentResult getPaymentResult()
        {
            return this.paymentResult;
        }


        //
        // avoid polling for operation receipt
        //
        public ReversalResult getReversalResult()
        {
            return this.reversalResult;
        }

        //
        // avoid polling for operation receipt
        //
        public CloseSessionResult getCloseSessionResult()
        {
            return this.closeSessionResult;
        }

        public PosSoftwareUpdateResult getPosSoftwareUpdateResult()
        {
            return posSoftwareUpdateResult;
        }


        public CheckSoftwareUpdateResult getCheckSoftwareUpdateResult()
        {
            return checkSoftwareUpdateResult;
        }
    }
}
