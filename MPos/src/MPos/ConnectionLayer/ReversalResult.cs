/*
 * Carries the outcome of a reversal: the common TransactionResult fields plus amount, card,
 * technology, acquirer, merchant and action code, each held in a plain get/set pair.
 * getOperationType fixes the type to reversal, and ToString appends these fields after the base
 * text. Unlike PaymentResult, it has no approval code, POS message or EMV application id.
 */
using System;

namespace MPos.ConnectionLayer
{
	public class ReversalResult : TransactionResult
	{
		private int amount;
		private String pan;
		private CardTypeCode cardType;
		private TechnologyTypeCode technologyType;

		private String acquirerId;
		private String acquirerName;
		private String merchantId;

		private String actionCode;

		public override String ToString ()
		{
			// Base text first, then one field per line, with no newline after the last one.
			String s = base.ToString () + "\n";
			s = s + "amount: " + getAmount () + "\n";
			s = s + "pan: " + getPan () + "\n";
			s = s + "cardType: " + getCardType () + "\n";
			s = s + "technologyType: " + getTechnologyType () + "\n";
			s = s + "acquirerId: " + getAcquirerId () + "\n";
			s = s + "acquirerName: " + getAcquirerName () + "\n";
			s = s + "merchantId: " + getMerchantId () + "\n";
			s = s + "actionCode: " + getActionCode ();
			return s;
		}

		public override OperationType getOperationType ()
		{
			return OperationType.OPERATION_TYPE_REVERSAL;
		}

		public int getAmount ()
		{
			return amount;
		}

		public String getPan ()
		{
			return pan;
		}

		public CardTypeCode getCardType ()
		{
			return cardType;
		}

		public TechnologyTypeCode getTechnologyType ()
		{
			return technologyType;
		}

		public String getAcquirerId ()
		{
			return acquirerId;
		}

		public String getAcquirerName ()
		{
			return acquirerName;
		}

		public String getMerchantId ()
		{
			return merchantId;
		}

		public String getActionCode ()
		{
			return actionCode;
		}

		public void setAmount (int amount)
		{
			this.amount = amount;
		}

		public void setPan (String pan)
		{
			this.pan = pan;
		}

		public void setCardType (CardTypeCode cardType)
		{
			this.cardType = cardType;
		}

		public void setTechnologyType (TechnologyTypeCode technologyType)
		{
			this.technologyType = technologyType;
		}

		public void setAcquirerId (String acquirerId)
		{
			this.acquirerId = acquirerId;
		}

		public void setAcquirerName (String acquirerName)
		{
			this.acquirerName = acquirerName;
		}

		public void setMerchantId (String merchantId)
		{
			this.merchantId = merchantId;
		}

		public void setActionCode (String actionCode)
		{
			this.actionCode = actionCode;
		}

	}
}
