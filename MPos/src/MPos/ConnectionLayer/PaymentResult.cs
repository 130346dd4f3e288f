/*
 * Carries the outcome of a payment: the common fields from TransactionResult plus card, acquirer,
 * approval and message details, each held in a plain get/set pair. getOperationType fixes the type
 * to payment, which the base ToString prints on its first line. ToString here appends one line per
 * payment field after the base text.
 */
using System;

namespace MPos.ConnectionLayer
{
	public class PaymentResult : TransactionResult
	{
		/// <summary>
		/// Stored as a plain int; this class applies no unit or scale.
		/// </summary>
		private int amount;
		private string pan;
		private CardTypeCode cardType;
		private TechnologyTypeCode technologyType;
		private string acquirerId;
		private string acquirerName;
		private string approvalCode;
		private string merchantId;
		private string actionCode;
		private string posMessage;
		private string emvApplicationId;

		public override string ToString ()
		{
			// Base text comes first, separated from the payment fields by a newline; the last
			// field has no trailing newline.
			String s = base.ToString () + "\n";

			s = s + "amount: " + getAmount () + "\n";
			s = s + "pan: " + getPan () + "\n";
			s = s + "cardType: " + getCardType () + "\n";
			s = s + "technologyType: " + getTechnologyType () + "\n";
			s = s + "acquirerId: " + getAcquirerId () + "\n";
			s = s + "acquirerName: " + getAcquirerName () + "\n";
			s = s + "approvalCode: " + getApprovalCode () + "\n";
			s = s + "merchantId: " + getMerchantId () + "\n";
			s = s + "actionCode: " + getActionCode () + "\n";
			s = s + "posMessage: " + getPosMessage () + "\n";
			s = s + "emvApplicationId: " + getEmvApplicationId ();

			return s;
		}

		public override OperationType getOperationType ()
		{
			return OperationType.OPERATION_TYPE_PAYMENT;
		}

		public int getAmount ()
		{
			return amount;
		}

		public string getPan ()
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

		public string getAcquirerId ()
		{
			return acquirerId;
		}

		public string getAcquirerName ()
		{
			return acquirerName;
		}

		public string getApprovalCode ()
		{
			return approvalCode;
		}

		public string getMerchantId ()
		{
			return merchantId;
		}

		public string getActionCode ()
		{
			return actionCode;
		}

		public string getPosMessage ()
		{
			return posMessage;
		}

		public string getEmvApplicationId ()
		{
			return emvApplicationId;
		}

		public void setAmount (int amount)
		{
			this.amount = amount;
		}

		public void setPan (string pan)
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

		public void setAcquirerId (string acquirerId)
		{
			this.acquirerId = acquirerId;
		}

		public void setAcquirerName (string acquirerName)
		{
			this.acquirerName = acquirerName;
		}

		public void setApprovalCode (string approvalCode)
		{
			this.approvalCode = approvalCode;
		}

		public void setMerchantId (string merchantId)
		{
			this.merchantId = merchantId;
		}

		public void setActionCode (string actionCode)
		{
			this.actionCode = actionCode;
		}

		public void setPosMessage (string posMessage)
		{
			this.posMessage = posMessage;
		}

		public void setEmvApplicationId (string emvApplicationId)
		{
			this.emvApplicationId = emvApplicationId;
		}

	}
}
