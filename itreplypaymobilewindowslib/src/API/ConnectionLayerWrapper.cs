using it.reply.pay.mobile.windows.lib.Events;
using MPos.ConnectionLayer;
using System;
using System.Linq;
using System.Threading.Tasks;
using Reply.XamarinLibs.TasksHelpers;

namespace it.reply.pay.mobile.windows.lib.API
{
    /// <summary>
    /// This class provides all the MPOS ConnectionLayer functionalities
    /// and implement the ConnectionLayer Events Listeners.
    /// 
    /// This class is responsible for ConnectionLayer Startup, Pos connection,
    /// Transactions amd also is able to receive and propagate Events arrived 
    /// from ConnectionLayer
    /// </summary>
    public sealed class ConnectionLayerWrapper
    {
        //parameters
        private ConnectionLayer connectionLayer; //CL instance

        //out events implementation

        /// <summary>
        /// This event is invoked when the ConnectionLayer is started
        /// </summary>
        public event StartedEventHandler StartedEvent;

        /// <summary>
        /// This event is invoked when ConnectionLayer is shutted down
        /// </summary>
        public event StoppedEventHandler StoppedEvent;

        /// <summary>
        /// This event is invoked when the currently connected POS provoke a Connection event
        /// </summary>
        public event PosConnectionEventHandler ConnectionEvent;

        /// <summary>
        /// This event is invoked when a connection error occurs
        /// </summary>
        public event PosConnectionErrorEventHandler ConnectionErrorEvent;

        /// <summary>
        /// This event is invoked when changes in the PosStatus are detected
        /// </summary>
        public event PosStatusChangedEventHandler PosStatusChangedEvent;

        /// <summary>
        /// This event is invoked when a payment is completed
        /// </summary>
        public event PaymentCompletedEventHandler PaymentCompletedEvent;

        /// <summary>
        /// This event is invoked when a reversal operation ends
        /// </summary>
        public event ReversalCompletedEventHandler ReversalCompletedEvent;

        /// <summary>
        /// This event is invoked when a receipt is received
        /// </summary>
        public event ReceiptReceptionEventHandler ReceiptReceptionEvent;

        /// <summary>
        /// This event is invoked when the POS software update operation is completed
        /// </summary>
        public event PosSoftwareUpdateCompletedEventHandler PosSoftwareUpdateCompletedEvent;

        /// <summary>
        /// This event is invoked when a dll operation is completed
        /// </summary>
        public event DllCompletedEventHandler DllCompletedEvent;

        /// <summary>
        /// This event is invoked when closing session is completed
        /// </summary>
        public event CloseSessionCompletedEventHandler CloseSessionCompletedEvent;

        public Task<DllResult> Configure(string terminalId, BankHost bankHost, string idtrx)
        {
            if (!connectionLayer.isStartedUp())
            {
                return Task.FromResult <DllResult>(null);
            }

            //use a TaskCompletionSource to wrap the APM (DLL Result) into a Task
            var tcs = new TaskCompletionSource<DllResult>();
            MPos.ConnectionLayer.Delegates.DllCompletedEventHandler handler = null;
            handler = (dllRes) =>
            {
                var eapArgs = new System.ComponentModel.AsyncCompletedEventArgs(null, false, tcs); //empty args used by EAPCommon
                tcs.HandleCompletion(eapArgs, () =>
                {
                    return dllRes;
                },
                    () =>
                    {
                        connectionLayer.DllCompletedEvent -= handler;
                    });
                };

            connectionLayer.DllCompletedEvent -= handler;
            connectionLayer.DllCompletedEvent += handler;
            try
            {
                connectionLayer.dll(terminalId, bankHost, idtrx);
            }
            catch (Exception e)
            {
                connectionLayer.DllCompletedEvent -= handler;
                tcs.TrySetException(e);
            }
            return tcs.Task;
        }

        /// <summary>
        /// ConnectionLayer constructor
        /// </summary>
        public ConnectionLayerWrapper()
        {
            connectionLayer = ConnectionLayer.getInstance();
            //subscribe ConnectionLayer events to manage
            connectionLayer.ConnectionLayerStartedEvent +=
                new MPos.ConnectionLayer.Delegates.ConnectionLayerStartedEventHandler(
                    OnConnectionLayerStartedEvent);
            connectionLayer.ConnectionLayerStoppedEvent +=
                new MPos.ConnectionLayer.Delegates.ConnectionLayerStoppedEventHandler(
                    OnConnectionLayerStoppedEvent);
            connectionLayer.PosConnectionEvent +=
                new MPos.ConnectionLayer.Delegates.PosConnectionEventHandler(
                    OnPosConnectionEvent);
            connectionLayer.PosConnectionErrorEvent +=
                new MPos.ConnectionLayer.Delegates.PosConnectionErrorEventHandler(
                    OnPosConnectionErrorEvent);
            connectionLayer.PosStatusChangedEvent +=
                new MPos.ConnectionLayer.Delegates.PosStatusChangedEventHandler(
                    OnPosStatusChangedEvent);
            connectionLayer.PaymentCompletedEvent +=
                new MPos.ConnectionLayer.Delegates.PaymentCompletedEventHandler(
                    OnPaymentCompletedEvent);
            connectionLayer.CloseSessionCompletedEvent +=
                new MPos.ConnectionLayer.Delegates.CloseSessionCompletedEventHandler(
                    OnCloseSessionCompletedEvent);
            connectionLayer.DllCompletedEvent +=
                new MPos.ConnectionLayer.Delegates.DllCompletedEventHandler(
                    OnDllCompletedEvent);
            connectionLayer.PosSoftwareUpdateCompletedEvent +=
                new MPos.ConnectionLayer.Delegates.PosSoftwareUpdateCompletedEventHandler(
                    OnPosSoftwareUpdateCompletedEvent);
            connectionLayer.ReceiptReceptionEvent +=
                new MPos.ConnectionLayer.Delegates.ReceiptReceptionEventHandler(
                    OnReceiptReceptionEvent);
            connectionLayer.ReversalCompletedEvent +=
                new MPos.ConnectionLayer.Delegates.ReversalCompletedEventHandler(
                    OnReversalCompletedEvent);
        }

        /// <summary>
        /// This method start ConnectionLayer Service
        /// Your application must wait until you receive a Startup notification
        /// </summary>
        public Task Startup()
        {
            //if Cl is istatiated ConnectionLayer.isStartedUp() return if it is correctly started
            if (connectionLayer != null && connectionLayer.isStartedUp())
            {
                connectionLayer.shutdown();
            }

            //use a TaskCompletionSource to wrap the APM + (bool) event into a Task
            var tcs = new TaskCompletionSource<bool>();
            StartedEventHandler handler = null;
            handler = () =>
            {
                var eapArgs = new System.ComponentModel.AsyncCompletedEventArgs(null, false, tcs); //empty args used by EAPCommon
                tcs.HandleCompletion(eapArgs, () =>
                {
                    return true;
                },
                    () =>
                    {
                        StartedEvent -= handler;
                    });
            };

            StartedEvent -= handler;
            StartedEvent += handler;
            try
            {
                //re-raise the APM as a Task 
                connectionLayer.startup();
            }
            catch (Exception e)
            {
                StartedEvent -= handler;
                tcs.TrySetException(e);
                //check to be sure that the Task is "IsCompleted"
                tcs.TrySetResult(false);
            }
            return tcs.Task;
        }

        /// <summary>
        /// Establish a connection with the POS.
        /// A reference to the DeviceIdentifier.cs class is required because it is used to select
        /// the Bluetooth hardware address of the POS.
        /// A Bluetooth POS hardware address must be provided in case the Bluetooth
        /// connection to the POS will be used.
        /// The POS hardware address can be found in the Bluetooth configuration panel
        /// on the POS or on a sticker on the back side of the POS.
        /// </summary>
        /// <param name="dev_id">Bluetooth hardware Address of POS</param>
        public Task<bool> ConnectPos(DeviceIdentifier dev_id)
        {
            if (!connectionLayer.isStartedUp())
            {
                return Task.FromResult(false);
            }

            //use a TaskCompletionSource to wrap the APM (on event) into a Task
            var tcs = new TaskCompletionSource<bool>();
            PosConnectionErrorEventHandler err_handler = null;
            PosConnectionEventHandler handler = null;
            err_handler = (err) =>
                {
                    var eapArgs = new System.ComponentModel.AsyncCompletedEventArgs(null, false, tcs); //empty args used by EAPCommon
                    tcs.HandleCompletion(eapArgs, () => { return false; },
                        () => { ConnectionErrorEvent -= err_handler; ConnectionEvent -= handler; });
                };
               

            ConnectionErrorEvent -= err_handler;
            ConnectionErrorEvent += err_handler;

            handler = () =>
            {
                var eapArgs = new System.ComponentModel.AsyncCompletedEventArgs(null, false, tcs); //empty args used by EAPCommon
                tcs.HandleCompletion(eapArgs, () => { return (connectionLayer.getPosStatus().getPosStatusCode() != PosStatusCode.POS_STATUS_DISCONNECTED); },
                        () => { ConnectionEvent -= handler; ConnectionErrorEvent -= err_handler; });
            };
             
            ConnectionEvent -= handler;
            ConnectionEvent += handler;

            try
            {
                connectionLayer.connectPos(dev_id);
            }
            catch (Exception e)
            {
                ConnectionEvent -= handler;
                ConnectionErrorEvent -= err_handler;//check to be sure that the Task is "IsCompleted"
                tcs.TrySetResult(false);
                tcs.TrySetException(e);
            }
            return tcs.Task;
        }

        /// <summary>
        /// Disconnect ConnectionLayer with POS
        /// </summary>
        public Task DisconnectPos()
        {
            if (!connectionLayer.isStartedUp() ||
                connectionLayer.getPosStatus().getPosStatusCode() == PosStatusCode.POS_STATUS_DISCONNECTED)
            {
                return Task.FromResult(false);
            }

            //use a TaskCompletionSource to wrap the APM + (PosStatus) event into a Task
            var tcs = new TaskCompletionSource<bool>();

            PosStatusChangedEventHandler handler = null;
            handler = (posStatusArgs) =>
            {
                var eapArgs = new System.ComponentModel.AsyncCompletedEventArgs(null, false, tcs);
                tcs.HandleCompletion(eapArgs, () => { return (posStatusArgs.PosStatus.getPosStatusCode() == PosStatusCode.POS_STATUS_DISCONNECTED); },
                        () => { PosStatusChangedEvent -= handler; });
            };
            
            PosStatusChangedEvent -= handler;
            PosStatusChangedEvent += handler;
            try
            {
                //re-raise the APM as a Task 
                connectionLayer.disconnectPos();
            }
            catch (Exception e)
            {
                PosStatusChangedEvent -= handler;
                tcs.TrySetException(e);
            }
            return tcs.Task;
        }

        /// <summary>
        /// Call the ShutDown method on the ConnectionLayerService
        /// Your application must wait until you receive a Shutdown notification
        /// </summary>
        public Task Shutdown()
        {
            if (!connectionLayer.isStartedUp())
            {
                return Task.FromResult(false);
            }

            //use a TaskCompletionSource to wrap the APM + (void) event into a Task
            var tcs = new TaskCompletionSource<bool>();
            StoppedEventHandler handler = null;
            handler = () =>
            {
                var eapArgs = new System.ComponentModel.AsyncCompletedEventArgs(null, false, tcs);
                tcs.HandleCompletion(eapArgs, () => { return true; },
                        () => { StoppedEvent -= handler; });
            };
             
            StoppedEvent -= handler;
            StoppedEvent += handler;
            try
            {
                connectionLayer.shutdown();
            }
            catch (Exception e)
            {
                StoppedEvent -= handler;
                tcs.TrySetException(e);
            }
            return tcs.Task;
        }

        /// <summary>
        /// This method close actual POS session.
        /// </summary>
        public Task<CloseSessionResult> CloseSession()
        {
            if (!connectionLayer.isStartedUp())
            {
                return Task.FromResult <CloseSessionResult>(null);
            }

            //use a TaskCompletionSource to wrap the APM (CloseSession Result) into a Task
            var tcs = new TaskCompletionSource<CloseSessionResult>();
            MPos.ConnectionLayer.Delegates.CloseSessionCompletedEventHandler handler = null;
            handler = (closeRes) =>
            {
                var eapArgs = new System.ComponentModel.AsyncCompletedEventArgs(null, false, tcs); //empty args used by EAPCommon
                tcs.HandleCompletion(eapArgs, () =>
                {
                    return closeRes;
                },
                    () =>
                    {
                        connectionLayer.CloseSessionCompletedEvent -= handler;
                    });
                };

            connectionLayer.CloseSessionCompletedEvent -= handler;
            connectionLayer.CloseSessionCompletedEvent += handler;
            try
            {
                connectionLayer.closeSession();
            }
            catch (Exception e)
            {
                connectionLayer.CloseSessionCompletedEvent -= handler;
                tcs.TrySetException(e);
            }
            return tcs.Task;
        }

        /*Interface implementation section*/

        /**
         * This event is invoked when the ConnectionLayer is correctly started
         */

        private void OnConnectionLayerStartedEvent()
        {
            if (StartedEvent != null)
            {
                StartedEvent();
            }
        }

        /**
        * This event is invoked when the currently connected POS provoke a Connection event
        */

        private void OnPosConnectionEvent()
        {
            if (ConnectionEvent != null)
            {
                ConnectionEvent();
            }
        }

        /**
        * This event is invoked when a connection error occurs
        * @param connectionError error object that describes the connection error
        */

        private void OnPosConnectionErrorEvent(ConnectionError connectionError)
        {
            ConnectionErrorCode error_code = connectionError.getConnectionErrorCode(); //internal code of the connection error. This parameter can be used to localized the erro

            if (ConnectionErrorEvent != null)
            {
                ConnectionErrorEvent(new ConnectionErrorEventArgs(connectionError));
            }
        }

        /**
        * This event is invoked when changes in the PosStatus are detected.
         */

        private void OnPosStatusChangedEvent(PosStatus posStatus)
        {
            PosStatusCode posStatusCode = posStatus.getPosStatusCode(); //Status Code. This value can be used to localize the POS status.

            if (PosStatusChangedEvent != null)
            {
                PosStatusChangedEvent(new PosStatusEventArgs(posStatus));
            }
        }

        /**
        * This event is invoked when the ConnectionLayer is stopped
        */

        private void OnConnectionLayerStoppedEvent()
        {
            if (StoppedEvent != null)
            {
                StoppedEvent();
            }
        }

        /**
        * This event is invoked when a payment is completed.
        * @parame transaction is the object that describes the payment
        */

        private void OnPaymentCompletedEvent(PaymentResult paymentResult)
        {
            if (PaymentCompletedEvent != null)
            {
                PaymentCompletedEvent(new TransactionResultEventArgs(paymentResult));
            }
        }

        /**
        * This event is invoked when a reversal operation ends.
        * @parame transaction is the object that describes the reversal
        */

        private void OnReversalCompletedEvent(ReversalResult reversalResult)
        {
            if (ReversalCompletedEvent != null)
            {
                ReversalCompletedEvent(new TransactionResultEventArgs(reversalResult));
            }
        }

        /**
        * This event is invoked when a receipt is received 
        * @param receipt is the receipt object
        */

        private void OnReceiptReceptionEvent(Receipt receipt)
        {
            if (ReceiptReceptionEvent != null)
            {
                ReceiptReceptionEvent(new ReceiptResultEventArgs(receipt));
            }
        }

        /**
        * This event is invoked when POS software update operation is completed
        * @param posSoftwareUpdateResult is the event object that describe the completed operation
        */

        private void OnPosSoftwareUpdateCompletedEvent(
           PosSoftwareUpdateResult posSoftwareUpdateResult)
        {
            if (PosSoftwareUpdateCompletedEvent != null)
            {
                PosSoftwareUpdateCompletedEvent(new SWUpdateResultEventArgs(posSoftwareUpdateResult));
            }
        }

        /**
        * This event is invoked when dll operation is completed
        * @param dllResult is the event object that describe the completed operation
        */

        private void OnDllCompletedEvent(DllResult dllResult)
        {
            if (DllCompletedEvent != null)
            {
                DllCompletedEvent(new TransactionResultEventArgs(dllResult));
            }
        }

        /**
        * This event is invoked when closing session is completed
        * @param closeSessionResult is the event object that describe the completed operation
        */

        private void OnCloseSessionCompletedEvent(CloseSessionResult closeSessionResult)
        {
            if (CloseSessionCompletedEvent != null)
            {
                CloseSessionCompletedEvent(new TransactionResultEventArgs(closeSessionResult));
            }
        }

        /// <summary>
        /// This method show the POS Menu.
         /// If the POS is in idle state the POS menu is shown.
        /// If the POS is busy, nothing happens.
       /// </summary>
        public void ShowPosMenu()
        {
            if (connectionLayer.isStartedUp())
            {
                connectionLayer.showPosMenu();
            }
        }

        /// <summary>
        /// This method returns information about POS
        /// </summary>
        public PosInfo GetPosInfo()
        {
            if (connectionLayer.isStartedUp())
            {
                return connectionLayer.getPosInfo();
            }
            return null;
        }

        /// <summary>
        /// This method return the transaction result of the last transaction performed
        /// </summary>
        public TransactionResult GetLastTransactionResult()
        {
            TransactionResult trans_result = null;
            if (connectionLayer.isStartedUp())
            {
               trans_result = connectionLayer.getLastTransactionResult2();
            }
            return trans_result;
        }
        /// <summary>
        /// POS id
        /// </summary>
        public String PosId
        {
            get
            {
                if (connectionLayer.isStartedUp())
                {
                    return connectionLayer.getPosId();
                }
                return null;

            }
        }

        /// <summary>
        /// Terminal configuration id
        /// </summary>
        public String TerminalId
        {
            get
            {
                if (connectionLayer.isStartedUp())
                {
                    return connectionLayer.getTerminalId();
                }
                return null;
            }

        }

        /// <summary>
        /// version software POS
        /// </summary>
        public String PosSoftwareVersion
        {
            get
            {
                if (connectionLayer.isStartedUp())
                {
                    return connectionLayer.getPosSoftwareVersion();
                }
                return null;
            }
        }

        /// <summary>
        /// version software of ConnectionLayer
        /// </summary>
        public String ConnectionLayerSoftwareVersion
        {
            get
            {
                return ConnectionLayer.getSoftwareVersion();
            }
        }
        
        /// <summary>
        /// Actual POS Status
        /// </summary>
        public PosStatus PosStatus
        {
            get
            {
                if (connectionLayer.isStartedUp())
                {
                    return connectionLayer.getPosStatus();
                }
                var posStatus = new PosStatus();
                posStatus.setPosStatusCode(PosStatusCode.POS_STATUS_DISCONNECTED);
                return posStatus;
            }
        }

        /// <summary>
        /// gets information about reversal actions
        /// </summary>
        public Task<ReversalInfoResult> GetReverseInfoResult()
        {
            if (!connectionLayer.isStartedUp())
            {
                return Task.FromResult <ReversalInfoResult>(null);
            }
            ReversalInfoResult reversal_Info;
            try
            {
                reversal_Info = connectionLayer.reverseInfoResult();
                return Task.FromResult(reversal_Info);
            }
            catch (Exception)
            {
                return Task.FromResult <ReversalInfoResult>(null);
            }
        }

        /// <summary>
        ///This method start a new payment of the specified amount.
        /// </summary>
        /// <parame name="amount">Amount value integer based (unit of measure depends on terminal
        /// configuration)</param>
        /// <parame name="idTransaction">Transaction ID</param>
        public Task<PaymentResult> Payment(int amount, String idTransaction,bool onlineflag)
        {
            if (!connectionLayer.isStartedUp())
            {
                return Task.FromResult <PaymentResult>(null);
            }

            //use a TaskCompletionSource to wrap the APM (Payment Result) into a Task
            var tcs = new TaskCompletionSource<PaymentResult>();
            MPos.ConnectionLayer.Delegates.PaymentCompletedEventHandler handler = null;
            handler = (transResArgs) =>
            {
                var eapArgs = new System.ComponentModel.AsyncCompletedEventArgs(null, false, tcs); //empty args used by EAPCommon
                tcs.HandleCompletion(eapArgs, () =>
                {
                    return transResArgs;
                },
                    () =>
                    {
                        connectionLayer.PaymentCompletedEvent -= handler;
                    });
            };

            connectionLayer.PaymentCompletedEvent -= handler;
            connectionLayer.PaymentCompletedEvent += handler;
            try
            {
                connectionLayer.payment(amount,idTransaction,onlineflag);
            }
            catch (Exception e)
            {
                connectionLayer.PaymentCompletedEvent -= handler;
                tcs.TrySetException(e);
            }
            return tcs.Task;
        }

        /// <summary>
        /// This method start a new reversal of a payment
        /// </summary>
        /// <parame name="paymentIdTransaction">Original Payment ID transaction</param>
        /// <parame name="idTransaction">Transaction ID</param>
        public Task<ReversalResult> Reversal(String paymentIdTransaction, String idTransaction)
        {
            if (!connectionLayer.isStartedUp())
            {
                return Task.FromResult <ReversalResult>(null);
            }

            //use a TaskCompletionSource to wrap the APM (Reversal Result) into a Task
            var tcs = new TaskCompletionSource<ReversalResult>();
            MPos.ConnectionLayer.Delegates.ReversalCompletedEventHandler handler = null;
            handler = (revRes) =>
            {
                var eapArgs = new System.ComponentModel.AsyncCompletedEventArgs(null, false, tcs); //empty args used by EAPCommon
                tcs.HandleCompletion(eapArgs, () =>
                {
                    return revRes;
                },
                    () =>
                    {
                        connectionLayer.ReversalCompletedEvent -= handler;
                    });
            };

            connectionLayer.ReversalCompletedEvent -= handler;
            connectionLayer.ReversalCompletedEvent += handler;
            try
            {
                connectionLayer.reversePayment(paymentIdTransaction, idTransaction);
            }
            catch (Exception e)
            {
                connectionLayer.ReversalCompletedEvent -= handler;
                tcs.TrySetException(e);
            }
            return tcs.Task;
        }

        /// <summary>
        /// This method perform a software update on the POS using the specified file.
        /// You must first establish a connection with the POS.
        /// </summary>
        /// <parame name="updateFilename">the name of the software update file.</param>

        public Task<PosSoftwareUpdateResult> UpdateSoftware(String updateFilename)
        {
            if (!connectionLayer.isStartedUp())
            {
                var update_Result = new PosSoftwareUpdateResult();
                update_Result.setResult(PosSoftwareUpdateResultCode.POS_SOFTWARE_UPDATE_RESULT_FAILED);
                return Task.FromResult(update_Result);
            }

            //use a TaskCompletionSource to wrap the APM (Update Result) into a Task
            var tcs = new TaskCompletionSource<PosSoftwareUpdateResult>();
            MPos.ConnectionLayer.Delegates.PosSoftwareUpdateCompletedEventHandler handler = null;
            handler = (updateArgs) =>
            {
                var eapArgs = new System.ComponentModel.AsyncCompletedEventArgs(null, false, tcs); //empty args used by EAPCommon
                tcs.HandleCompletion(eapArgs, () =>
                {
                    return updateArgs;
                },
                    () =>
                    {
                        connectionLayer.PosSoftwareUpdateCompletedEvent -= handler;
                    });
            };

            connectionLayer.PosSoftwareUpdateCompletedEvent -= handler;
            connectionLayer.PosSoftwareUpdateCompletedEvent += handler;
            try
            {
                connectionLayer.posSoftwareUpdate(updateFilename);
            }
            catch (Exception e)
            {
                connectionLayer.PosSoftwareUpdateCompletedEvent -= handler;
                tcs.TrySetException(e);
            }
            return tcs.Task;
        }

        /// <summary>
        /// Method to check the POS Software version
        /// </summary>
        /// <returns></returns>
        public Task<CheckSoftwareUpdateResult> CheckUpdateSoftware()
        {
            if (!connectionLayer.isStartedUp())
            {
                var checkResult = new CheckSoftwareUpdateResult();
                checkResult.setResult(CheckSoftwareUpdateResultCode.CHECK_SOFTWARE_UPDATE_RESULT_FAILED);
                return Task.FromResult(checkResult);
            }

            //use a TaskCompletionSource to wrap the APM (Check Result) into a Task
            var tcs = new TaskCompletionSource<CheckSoftwareUpdateResult>();
            MPos.ConnectionLayer.Delegates.CheckSoftwareUpdateCompletedEventHandler handler = null;
            handler = (checkRes) =>
            {
                var eapArgs = new System.ComponentModel.AsyncCompletedEventArgs(null, false, tcs); //empty args used by EAPCommon
                tcs.HandleCompletion(eapArgs, () =>
                {
                    return checkRes;
                },
                    () =>
                    {
                        connectionLayer.CheckSoftwareUpdateCompletedEvent -= handler;
                    });
            };

            connectionLayer.CheckSoftwareUpdateCompletedEvent -= handler;
            connectionLayer.CheckSoftwareUpdateCompletedEvent += handler;
            try
            {
                connectionLayer.checkSoftwareUpdate();
            }
            catch (Exception e)
            {
                connectionLayer.CheckSoftwareUpdateCompletedEvent -= handler;
                tcs.TrySetException(e);
            }
            return tcs.Task;
        }
    }
}
