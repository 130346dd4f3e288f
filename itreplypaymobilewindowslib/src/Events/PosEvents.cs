namespace it.reply.pay.mobile.windows.lib.Events 
{
    using System;
    using MPos.ConnectionLayer;
    
    /// <summary>
    /// Arguments for event <see cref="ConnectionLayer.PosConnectionError" />.
    /// </summary>
    public class ConnectionErrorEventArgs : EventArgs 
    {
        /// <summary>
        /// Gets or sets the error description of the fail connection event.
        /// </summary>
        /// <value>
        /// The error connection by the fail connection event.
        /// </value>
        public ConnectionError ConnError { get; set; }

        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="conn_err">Connection error details.</param>
        public ConnectionErrorEventArgs(ConnectionError conn_err)
        {
            ConnError = conn_err;
        }
    }

    /// <summary>
    /// Arguments for event <see cref="ConnectionLayer.PosStatusChanged" />.
    /// </summary>
    public class PosStatusEventArgs : EventArgs 
    {
         /// <summary>
         /// Gets or sets the PosStatus holded in the pos status changed event.
         /// </summary>
         /// <value>
         /// The POS status.
         /// </value>
        public PosStatus PosStatus { get; set; }
        
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="status">Current <see cref="PosStatus" />.</param>
        public PosStatusEventArgs(PosStatus status)
        {
            PosStatus = status;
        }
    }
    
    /// <summary>
    /// Arguments for different callback events of <see cref="ConnectionLayer" />.
    /// </summary>
    /// <remarks>
    /// All those events of the <see cref="ConnectionLayer" /> which communicate the
    /// correct reception of a <see cref="TransactionResult"/> have to use an instance of this class.
    /// </remarks>
    public class TransactionResultEventArgs : EventArgs 
    {
        /// <summary>
        /// Gets or sets the TransactionResult valid for all the methods of the events.
        /// </summary>
        /// <value>
        /// The result.
        /// </value>
        public TransactionResult TransactResult { get; set; }
        
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="result">Current result.</param>
        public TransactionResultEventArgs(TransactionResult result)
        {
            TransactResult = result;
        }
    }
    
    /// <summary>
    /// Arguments for event <see cref="ConnectionLayer.ReceiptReception" />.
    /// </summary>
    public class ReceiptResultEventArgs : EventArgs 
    {
        /// <summary>
        /// Gets or sets the ReceiptResult field.
        /// </summary>
        /// <value>
        /// The receipt result.
        /// </value>
        public Receipt ReceiptResult { get; set; } 
        
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="receipt">Current <see cref="Receipt" />.</param>
        public ReceiptResultEventArgs(Receipt receipt)
        {
            ReceiptResult = receipt;
        }
    }
    
    /// <summary>
    /// Arguments for event <see cref="ConnectionLayer.PosSoftwareUpdateCompleted" />.
    /// </summary>
    public class SWUpdateResultEventArgs : EventArgs 
    {
         /// <summary>
        /// Gets or sets the SoftwareupdateResult.
        /// </summary>
        /// <value>
        /// The software update result.
        /// </value>
        public PosSoftwareUpdateResult SoftwareupdateResult { get; set; }

        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="res">Result.</param>
        public SWUpdateResultEventArgs(PosSoftwareUpdateResult res)
        {
            SoftwareupdateResult = res;
        }
    }
    
    /// <summary>
    /// Arguments for event <see cref="ConnectionLayer.CheckSoftwareUpdateCompleted" />.
    /// </summary>
    public class CheckSWUpdateResultEventArgs : EventArgs 
    {
        /// <summary>
        /// Gets or sets the CheckSoftwareupdateResult.
        /// </summary>
        /// <value>
        /// The check software update result.
        /// </value>
        public CheckSoftwareUpdateResult CheckSoftwareupdateResult { get; set; } 
        
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="res">Result.</param>
        public CheckSWUpdateResultEventArgs(CheckSoftwareUpdateResult res)
        {
            CheckSoftwareupdateResult = res;
        }
    }
    
    /// <summary>
    /// Delegate for event <see cref="ConnectionLayer.CheckSoftwareUpdateCompleted" />.
    /// </summary>
    public delegate void CheckSoftwareUpdateCompletedEventHandler(CheckSWUpdateResultEventArgs e);

    /// <summary>
    /// Delegate for event <see cref="ConnectionLayer.CloseSessionCompleted" />.
    /// </summary>
    public delegate void CloseSessionCompletedEventHandler(TransactionResultEventArgs e);

    /// <summary>
    /// Delegate for event <see cref="ConnectionLayer.DllCompleted" />.
    /// </summary>
    public delegate void DllCompletedEventHandler(TransactionResultEventArgs e);

    /// <summary>
    /// Delegate for event <see cref="ConnectionLayer.PaymentCompleted" />.
    /// </summary>
    public delegate void PaymentCompletedEventHandler(TransactionResultEventArgs e);

    /// <summary>
    /// Delegate for event <see cref="ConnectionLayer.PosConnectionError" />.
    /// </summary>
    public delegate void PosConnectionErrorEventHandler(ConnectionErrorEventArgs e);
    
    /// <summary>
    /// Delegate for event <see cref="ConnectionLayer.PosConnection" />.
    /// </summary>
    public delegate void PosConnectionEventHandler();

    /// <summary>
    /// Delegate for event <see cref="ConnectionLayer.PosSoftwareUpdateCompleted" />.
    /// </summary>
    public delegate void PosSoftwareUpdateCompletedEventHandler(SWUpdateResultEventArgs e);

    /// <summary>
    /// Delegate for event <see cref="ConnectionLayer.PosStatusChanged" />.
    /// </summary>
    public delegate void PosStatusChangedEventHandler(PosStatusEventArgs e);

    /// <summary>
    /// Delegate for event <see cref="ConnectionLayer.ReceiptReception" />.
    /// </summary>
    public delegate void ReceiptReceptionEventHandler(ReceiptResultEventArgs e);

    /// <summary>
    /// Delegate for event <see cref="ConnectionLayer.ReversalCompleted" />.
    /// </summary>
    public delegate void ReversalCompletedEventHandler(TransactionResultEventArgs e);

    /// <summary>
    /// Delegate for event <see cref="ConnectionLayer.Started" />.
    /// </summary>
    public delegate void StartedEventHandler();

    /// <summary>
    /// Delegate for event <see cref="ConnectionLayer.Stopped" />.
    /// </summary>
    public delegate void StoppedEventHandler();
}
