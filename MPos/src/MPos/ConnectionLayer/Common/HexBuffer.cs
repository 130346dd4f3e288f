/*
 * Holds a byte array read either as a big-endian unsigned number or as a string of hex digits.
 * Constructors fill it from raw bytes, a long or hex text. Some also resize it through
 * Utility.resizeBuffer, which adds zero bytes on the left or strips leading zero bytes.
 * getIntValue and getStringValue read the bytes back, and complement returns a new instance with
 * every byte inverted.
 */
using System;

namespace MPos.ConnectionLayer.Common {
	public class HexBuffer {
		public static readonly int LEFT_ALIGNMENT = 1;
		public static readonly int RIGHT_ALIGNMENT = 2;

		byte[] hexBuffer;

		public HexBuffer(byte[] hexBuffer) {
			this.hexBuffer = hexBuffer;
		}

		public HexBuffer(byte[] hexBuffer, int size) {
			this.hexBuffer = Utility.resizeBuffer(hexBuffer, size, 0);
		}

		/// <summary>
		/// The long is packed into four big-endian bytes, then leading zero bytes are stripped down
		/// to a minimum of one. So 0x0102 gives [01 02] and 0 gives [00].
		/// </summary>
		public HexBuffer(long intValue) {
			buildHexBuffer(intValue);
			suppressLeadingZeroes();
		}

		public HexBuffer(String stringValue) {
			buildHexBuffer(stringValue, '0', LEFT_ALIGNMENT);
		}

		public HexBuffer(String stringValue, char filler) {
			buildHexBuffer(stringValue, filler, LEFT_ALIGNMENT);
		}

		public HexBuffer(String stringValue, char filler, int alignment) {
			buildHexBuffer(stringValue, filler, alignment);
		}

		public HexBuffer(String stringValue, int size) {
			buildHexBuffer(stringValue, '0', LEFT_ALIGNMENT);
			hexBuffer = Utility.resizeBuffer(hexBuffer, size, 0);
		}

		public HexBuffer(int intValue, int size) {
			buildHexBuffer(intValue);
			hexBuffer = Utility.resizeBuffer(hexBuffer, size, 0);
		}

		public long getIntValue() {
			long value = 0; 
			long factor = 1;

			// Walks from the last byte, weighting each one by the next power of 256, so [01 02]
			// gives 2 + 1*256 = 258.
			for(int i=hexBuffer.Length-1; i>=0; i--) {
				value += (((256 + hexBuffer[i]) % 256) * factor);
				factor *= 256;
			}
			return value;
		}

		public String getStringValue() {
			String value = "";
			for(int i=0; i<hexBuffer.Length; i++) {
				value += String.Format("{0:X2}", hexBuffer[i]);
			}
			return value;
		}

		/// <summary>
		/// Returns the internal array itself, so changing it alters this instance.
		/// </summary>
		public byte[] getHexBuffer() {
			return hexBuffer;
		}

		/// <summary>
		/// e.g. [0F 80] becomes [F0 7F] in a separate array; this instance is not modified.
		/// </summary>
		public HexBuffer complement() {
			byte[] complementedHexBuffer = Utility.ArrayCopyOfRange(hexBuffer, 0, hexBuffer.Length);
			for(int i=0; i<complementedHexBuffer.Length; i++) {
				complementedHexBuffer[i] = (byte) (255 - complementedHexBuffer[i]);
			}
			return new HexBuffer(complementedHexBuffer);
		}

		/// <summary>
		/// Only the low 32 bits are kept: index 3 receives the lowest byte and index 0 the highest.
		/// </summary>
		void buildHexBuffer(long intValue) {
			hexBuffer = new byte[4];

			for (int i=3; i>=0; i--) {
				hexBuffer[i] = (byte) ((intValue >> (8 * (3 - i))) & 0x00000000000000FF);
			}
		}

		void suppressLeadingZeroes() {
			hexBuffer = Utility.suppressLeadingZeroesFromBuffer(hexBuffer, 1, 0);
		}

		/// <summary>
		/// An odd-length string gets one filler char, on the left for RIGHT_ALIGNMENT and on the
		/// right for any other value. So "ABC" gives [AB C0] left-aligned and [0A BC]
		/// right-aligned.
		/// </summary>
		void buildHexBuffer(String stringValue, char filler, int alignment) {
			bool sizeIsOdd = (stringValue.Length % 2) != 0;
			int length = stringValue.Length / 2;
			hexBuffer = new byte[length + (sizeIsOdd ? 1 : 0)];
			String evenStringValue;

			if (sizeIsOdd){
				if (alignment == RIGHT_ALIGNMENT) {
					evenStringValue = filler + stringValue;
				} else {
					evenStringValue = stringValue + filler;
				}
				length++;
			} else {
				evenStringValue = stringValue;
			}

			for (int i=0; i<length; i++) {
				hexBuffer[i] = Convert.ToByte(Utility.Substring(evenStringValue, i*2, i*2+2), 16);
			}
		}
	}
}
