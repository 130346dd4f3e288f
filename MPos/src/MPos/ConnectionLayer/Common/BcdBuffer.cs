/*
 * Packs decimal digits into binary-coded decimal, two digits per byte with the high nibble first,
 * and unpacks them back into a string or int. fieldSize counts digits, so an odd fieldSize leaves
 * one spare nibble. When building, that nibble is filled with filler at the tail (left justified)
 * or at the head (right justified); when reading, it is trimmed from the same side. Read a buffer
 * with the same justification it was built with, or the wrong nibble is dropped.
 */
using System;

namespace MPos.ConnectionLayer.Common
{
	public class BcdBuffer
	{
		public static readonly int LEFT_JUSTIFIED = 0;
		public static readonly int RIGHT_JUSTIFIED = 1;

		/// <summary>
		/// Number of meaningful digits; the byte buffer may hold one nibble more.
		/// </summary>
		private int fieldSize;
		private byte [] bcdBuffer;
		/// <summary>
		/// Nibble value used for the spare nibble of an odd fieldSize; it stays 0 unless a
		/// constructor sets it.
		/// </summary>
		private byte filler;

		public static int calculateBufferSizeFromFieldSize (int fieldSize)
		{
			// Rounds up to whole bytes: 5 digits need 3 bytes and 4 digits need 2.
			return ( fieldSize / 2 ) + ( fieldSize % 2 );
		}

		private int justification = LEFT_JUSTIFIED;

		public BcdBuffer (int fieldSize, int fieldValue)
		{
			buildBcdBufferFromIntegerValue (fieldSize, fieldValue);
		}

		public BcdBuffer (int fieldSize, int fieldValue, int justification)
		{
			// Set before building, because buildBcdBufferFromStringValue reads justification to
			// place the spare nibble.
			this.justification = justification;
			buildBcdBufferFromIntegerValue (fieldSize, fieldValue);
		}

		public BcdBuffer (int fieldSize, int fieldValue, int justification, byte filler)
		{
			this.justification = justification;
			this.filler = filler;
			buildBcdBufferFromIntegerValue (fieldSize, fieldValue);
		}

		public BcdBuffer (int fieldSize, String fieldValue)
		{
			buildBcdBufferFromStringValue (fieldSize, fieldValue);
		}

		public BcdBuffer (int fieldSize, String fieldValue, int justification)
		{
			this.justification = justification;
			buildBcdBufferFromStringValue (fieldSize, fieldValue);
		}

		public BcdBuffer (int fieldSize, String fieldValue, int justification, byte filler)
		{
			this.justification = justification;
			this.filler = filler;
			buildBcdBufferFromStringValue (fieldSize, fieldValue);
		}

		/// <summary>
		/// Wraps existing BCD bytes without checking them; justification stays left unless the
		/// other overload sets it.
		/// </summary>
		public BcdBuffer (int fieldSize, byte [] bcdBuffer)
		{
			this.fieldSize = fieldSize;
			this.bcdBuffer = bcdBuffer;
		}

		public BcdBuffer (int fieldSize, byte [] bcdBuffer, int justification) : this (fieldSize, bcdBuffer)
		{
			this.justification = justification;
		}

		private String addNibblesToHead (int numOfNibblesToAdd, String fieldValue, byte nibble)
		{
			for (int i = 0; i < numOfNibblesToAdd; i++) {
				fieldValue = nibbleToString (nibble) + fieldValue;
			}

			return fieldValue;
		}

		private String addOneNibbleToHead (String fieldValue, byte nibble)
		{
			return addNibblesToHead (1, fieldValue, nibble);
		}

		private String addOneNibblesToTail (String fieldValue, byte nibble)
		{
			fieldValue = fieldValue + nibbleToString (nibble);
			return fieldValue;
		}

		private String nibbleToString (byte nibble)
		{
			return String.Format ("{0:X}", nibble);
		}

		public int getIntValue ()
		{
			return Convert.ToInt32 (getStringValue ());
		}

		public String getStringValue ()
		{
			String stringValue = "";

			for (int i = 0; i < bcdBuffer.Length; i++) {

				for (int j = 0; j < 2; j++) {
					// j 0 takes the high nibble and j 1 the low one. Nibbles above 9 come out as
					// hex letters, so a filler such as 0xF shows as F before trimming.
					int convertedHexValue = ((bcdBuffer [i] >> (j == 0 ? 4 : 0)) & 0xF);

					stringValue = stringValue + String.Format ((convertedHexValue > 9 ? "{0:X}" : "{0:d}"), convertedHexValue);
				}

			}

			// Example: bytes 00 12 30 with fieldSize 5, left justified, give 001230. Trimming the
			// one extra nibble from the tail leaves 00123, which getIntValue turns into 123.
			stringValue = trimNotMeaningfulDigits (stringValue);

			return stringValue;
		}

		private String trimNotMeaningfulDigits (String valueString)
		{
			if (justification == LEFT_JUSTIFIED) {
				valueString = trimTrailingDigits (valueString, decimalsToRemove ());
			}
			else {
				valueString = trimLeadingDigits (valueString, decimalsToRemove ());
			}

			return valueString;
		}

		private String trimTrailingDigits (String valueString, int numDigitsToTrim)
		{
			valueString = Utility.Substring (valueString, 0, valueString.Length - numDigitsToTrim);
			return valueString;
		}

		private String trimLeadingDigits (String valueString, int numDigitsToTrim)
		{
			valueString = Utility.Substring (valueString, numDigitsToTrim, valueString.Length);
			return valueString;
		}

		public byte [] getBcdBuffer ()
		{
			return bcdBuffer;
		}

		private void buildBcdBufferFromIntegerValue (int fieldSize, int fieldValue)
		{
			String strFieldValue = "" + fieldValue;

			buildBcdBufferFromStringValue (fieldSize, strFieldValue);
		}

		private void buildBcdBufferFromStringValue (int fieldSize, String fieldValue)
		{
			this.fieldSize = fieldSize;

			int bufferSize = calculateBufferSizeFromFieldSize (fieldSize);

			bcdBuffer = new byte [bufferSize];

			// Left-pads with zero digits up to fieldSize; a value already as long as fieldSize or
			// longer is not padded.
			if (fieldSize > fieldValue.Length) {
				fieldValue = addNibblesToHead (fieldSize - fieldValue.Length, fieldValue, (byte) 0);
			}

			// Example: fieldSize 5 and value 123 become 00123, then 001230 when left justified
			// with filler 0, packed as 00 12 30.
			if (isOddNibbleAligned (fieldSize)) {
				if (justification == LEFT_JUSTIFIED) {
					fieldValue = addOneNibblesToTail (fieldValue, filler);
				}
				else {
					fieldValue = addOneNibbleToHead (fieldValue, filler);
				}
			}

			for (int i = 0; i < bufferSize; i++) {
				bcdBuffer [i] = 0;
				for (int j = 0; j < 2; j++) {

					String hexDigit = Utility.Substring (fieldValue, i * 2 + j, i * 2 + 1 + j);
					// Each character is parsed as hex, so decimal digits and a hex filler nibble
					// both pack directly.
					int hexDigitValue = Convert.ToInt32 (hexDigit, 16);
					bcdBuffer [i] += (byte) (hexDigitValue << (j == 0 ? 4 : 0));
				}
			}
		}

		private bool isOddNibbleAligned (int fieldSize)
		{
			bool isOddNibbleAligned = (fieldSize % 2) == 1;
			return isOddNibbleAligned;
		}

		private int decimalsToRemove ()
		{
			// Either 0 or 1: the spare nibble of an odd fieldSize.
			int decimalsToRemove = (bcdBuffer.Length * 2) - fieldSize;
			return decimalsToRemove;
		}

	}
}
