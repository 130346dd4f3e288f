/*
 * An ordered list of receipt rows, each with text and attribute bit flags. Rows are numbered from
 * 1 by getReceiptRowByRowNumber. ToString prints each row as its flag letters in brackets followed
 * by its text in angle brackets.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MPos.ConnectionLayer
{
	public class Receipt
	{
		/// <summary>
		/// Protected so subclasses can fill it. getRows returns this same list, so changes made
		/// through it change the receipt.
		/// </summary>
		protected List<ReceiptRow> rows = new List<ReceiptRow> ();

		public override String ToString ()
		{
			String stringValue = "";

			stringValue = stringValue + "isSignatureRequired=" + isSignatureRequired () + "\n";
			for (int i = 1; i <= getNumReceiptRows (); i++) {
				ReceiptRow row = getReceiptRowByRowNumber (i);

				stringValue = stringValue + "[";
				// Flags map to the letters D, C, S, L and M in that fixed order; for example, a
				// row with the double-height and signature bits prints as [DS].
				if ((row.getAttribute () & ReceiptRow.ROW_ATTRIBUTE_DOUBLE_HEIGHT) != 0) {
					stringValue = stringValue + "D";
				}
				if ((row.getAttribute () & ReceiptRow.ROW_ATTRIBUTE_COMPRESSED) != 0) {
					stringValue = stringValue + "C";
				}
				if ((row.getAttribute () & ReceiptRow.ROW_ATTRIBUTE_SIGNATURE) != 0) {
					stringValue = stringValue + "S";
				}
				if ((row.getAttribute () & ReceiptRow.ROW_ATTRIBUTE_CLIENT) != 0) {
					stringValue = stringValue + "L";
				}
				if ((row.getAttribute () & ReceiptRow.ROW_ATTRIBUTE_MERCHANT) != 0) {
					stringValue = stringValue + "M";
				}
				stringValue = stringValue + "]";

				stringValue = stringValue + " <";
				stringValue = stringValue + row.getText ();
				stringValue = stringValue + ">";
				stringValue = stringValue + "\n";
			}

			return stringValue;
		}

		public int getNumReceiptRows ()
		{
			return rows.Count ();
		}

		public ReceiptRow getReceiptRowByRowNumber (int rowNumber)
		{
			// rowNumber is 1-based; 0 or a number above the row count makes ElementAt throw
			// ArgumentOutOfRangeException.
			return rows.ElementAt (rowNumber - 1);
		}

		public bool isSignatureRequired ()
		{
			// Becomes true at the first row carrying the signature bit; an empty receipt gives
			// false.
			bool isSignature = false;

			foreach (ReceiptRow row in rows) {
				if ((row.getAttribute () & ReceiptRow.ROW_ATTRIBUTE_SIGNATURE) != 0) {
					isSignature = true;
					break;
				}
			}

			return isSignature;
		}

		public void addReceiptRow (ReceiptRow row)
		{
			rows.Add (row);
		}

		public List<ReceiptRow> getRows ()
		{
			return rows;
		}
	}
}
