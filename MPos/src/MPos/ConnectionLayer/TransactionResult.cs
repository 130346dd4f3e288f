/*
 * Abstract base for transaction outcomes, holding the fields that payment and reversal results
 * share: identifiers, result code, date, time, stan and an optional receipt. Subclasses supply
 * getOperationType, which ToString uses for its first line, and append their own fields after the
 * base text.
 */
using System;

namespace MPos.ConnectionLayer
{
	public abstract class TransactionResult
	{
		/// <summary>
		/// Integer result codes numbered 1 to 8; the transactionResultCode field holds a
		/// TransactionResultCode value instead.
		/// </summary>
		public const int RESULT_TRANSACTION_PERFORMED = 1;
		public const int RESULT_TRANSACTION_DENIED = 2;
		public const int RESULT_POS_COMMUNICATION_ERROR = 3;
		public const int RESULT_BANK_HOST_COMMUNICATION_ERROR = 4;
		public const int RESULT_ABORTED_BY_USER = 5;
		public const int RESULT_INACTIVITY_TIMEOUT = 6;
		public const int RESULT_POS_ERROR = 7;
		public const int RESULT_UNDEFINED = 8;

		/// <summary>
		/// Starts as an empty string, while the other string fields stay null until set.
		/// </summary>
		protected String transactionId = "";
		protected String posId;
		protected String terminalId;
		protected TransactionResultCode transactionResultCode;
		/// <summary>
		/// Date and time are kept as strings exactly as set, with no parsing.
		/// </summary>
		protected String transactionDate;
		protected String transactionTime;

		protected String stan;

		/// <summary>
		/// May stay null; isReceiptPresent reports whether one was set.
		/// </summary>
		protected Receipt receipt;

		public override String ToString ()
		{
			String s = String.Empty;
			s = s + "operationType: " + getOperationType () + "\n";
			s = s + "posId: " + getPosId () + "\n";
			s = s + "terminalId: " + getTerminalId () + "\n";
			s = s + "transactionId: " + getTransactionId () + "\n";
			s = s + "stan: " + getStan () + "\n";
			s = s + "transactionDate: " + getTransactionDate () + "\n";
			s = s + "transactionTime: " + getTransactionTime () + "\n";
			s = s + "transactionResult: " + getTransactionResult ();

			return s;
		}

		public abstract OperationType getOperationType ();

		public String getPosId ()
		{
			return posId;
		}

		public String getTerminalId ()
		{
			return terminalId;
		}

		public String getTransactionId ()
		{
			return transactionId;
		}

		public TransactionResultCode getTransactionResult ()
		{
			return transactionResultCode;
		}

		public String getTransactionDate ()
		{
			return transactionDate;
		}

		public String getTransactionTime ()
		{
			return transactionTime;
		}

		public String getStan ()
		{
			return stan;
		}

		public Receipt getReceipt ()
		{
			return receipt;
		}

		public bool isReceiptPresent ()
		{
			return receipt != null;
		}

		public void setPosId (String posId)
		{
			this.posId = posId;
		}

		public void setTerminalId (String terminalId)
		{
			this.terminalId = terminalId;
		}

		public void setTransactionId (String transactionId)
		{
			this.transactionId = transactionId;
		}

		public void setTransactionResult (TransactionResultCode transactionResult)
		{
			this.transactionResultCode = transactionResult;
		}

		public void setTransactionDate (String transactionDate)
		{
			this.transactionDate = transactionDate;
		}

		public void setTransactionTime (String transactionTime)
		{
			this.transactionTime = transactionTime;
		}

		public void setStan (String stan)
		{
			this.stan = stan;
		}

		public void setReceipt (Receipt receipt)
		{
			this.receipt = receipt;
		}
	}
}
