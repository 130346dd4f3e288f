/*
 * Static helpers for the connection layer: UTF-8 and hex text conversions, packing integers into
 * fixed-length big-endian byte arrays and back, and padding or trimming buffers at the front. It
 * also has a reflection lookup for a method marked with an attribute. The buffer helpers treat
 * index 0 as the most significant end, so padding is added in front and trimming removes leading
 * bytes.
 */
using System;
using System.Linq;
using System.Text;
using System.Reflection;

namespace MPos.ConnectionLayer.Common {
	public static class Utility {
		/// <summary>
		/// Only attributes declared directly on a method count (inherit is false). Returns the
		/// first match reflection yields, or null when no method is marked.
		/// </summary>
		public static MethodInfo findMethodWithAnnotation(Type attributeType, object obj) {
			Type type = obj.GetType();
			MethodInfo[] methods = type.GetRuntimeMethods().Where(m => m.IsDefined(attributeType, false)).ToArray();
			if ((methods != null) && (methods.Length > 0)) {
				return methods[0];
			}
			return null;
		}

		public static byte[] stringToByteArray(String str) {
			UTF8Encoding encoding = new UTF8Encoding();
			return encoding.GetBytes(str);
		}

		/// <summary>
		/// Works on a clone, so the caller's array is untouched by the currency byte rewrite.
		/// </summary>
		public static String byteArrayToString(byte[] array) {
			array = changeCurrencySign((byte[]) array.Clone());
			return Encoding.UTF8.GetString(array, 0, array.Length);
		}

		/// <summary>
		/// Each 0xA4 byte followed by 0x20 is replaced, together with that space, by 0xCF 0xB5. A
		/// 0xA4 in the last position is left as is.
		/// </summary>
		static byte[] changeCurrencySign(byte[] array) {
			for (int i=0; i<array.Length; i++) {
				if ((array[i] == 0xA4) && (i != array.Length - 1) && (array[i+1] == 0x20)) {
					array[i] = 0xCF;
					array[i+1] = 0xB5;
				}
			}
			return array;
		}

		public static String byteArrayToHexString(byte[] array) {
			String result = "";

			if (array != null) {
				result += "[";
				for (int i=0; i<array.Length; i++) {
					// {0:X} does not pad, so [0x0A, 0xFF] prints as "[ A FF ]".
					result += String.Format(" {0:X}", array[i]);
				}
				result += " ]";
			} else {
				result += "null";
			}

			return result;
		}

		public static String byteArrayToAsciiHex(byte[] array, int fromIndex, int toIndex) {
			StringBuilder buffer = new StringBuilder();

			for (int i=fromIndex; i<toIndex; i++) {
				buffer.Append(byteToHighNibble(array[i]));
				buffer.Append(byteToLowNibble(array[i]));
			}

			return buffer.ToString();
		}

		public static String byteArrayToAsciiHex(byte[] array) {
			return byteArrayToAsciiHex(array, 0, array.Length);
		}

		public static char byteToLowNibble(byte b) {
			int digit = b & 0x0F;

			return nibbleToChar(digit);
		}

		public static char byteToHighNibble(byte b) {
			int digit = (b & 0xF0) >> 4;

			return nibbleToChar(digit);
		}

		public static char nibbleToChar(int nibbleValue) {
			char nibbleChar;

			if (nibbleValue > 9) {
				nibbleChar = (char) (nibbleValue - 10 + 'A');
			} else {
				nibbleChar = (char) (nibbleValue + '0');
			}

			return nibbleChar;
		}

		/// <summary>
		/// Chars are read in pairs and each pair is parsed as one base-16 byte, so "0A1F" gives
		/// [0x0A, 0x1F]. A trailing unpaired char is dropped.
		/// </summary>
		public static byte[] buildByteArrayFromAsciiHexValue(String asciiHexValue) {
			byte[] dataBuffer;
			CLBuffer buffer = new CLBuffer(1024 * 16);
			StringBuilder byteBuffer = new StringBuilder();

			for(int i=0; i<asciiHexValue.Length; i++) {
				if ((i%2) == 0) {
					byteBuffer.Remove(0, byteBuffer.Length);
				}
				byteBuffer.Append(asciiHexValue[i]);
				if ((i%2) == 1) {
					buffer.appendByte((byte) Convert.ToInt32(byteBuffer.ToString(), 16));
				}
			}

			dataBuffer = buffer.getDataBuffer();

			return dataBuffer;
		}

		public static byte[] buildByteArrayFromNumericValue(int numericValue, int length) {
			byte[] dataBuffer = new byte[length];
			int i;

			// Fills from the last index, which makes the result big-endian and drops bytes that do
			// not fit: 258 with length 2 gives [01 02], and with length 1 gives [02].
			for(i=length-1; i>=0; i--) {
				dataBuffer[i] = (byte) (numericValue % 256);
				numericValue /= 256;
			}

			return dataBuffer;
		}

		public static int buildIntegerValueFromByteArray(byte[] numericFieldByteArray) {
			int numericFieldLengthInByte = numericFieldByteArray.Length;
			int placeValue = 1;
			int numericValue = 0;
			int i;

			// Inverse of buildByteArrayFromNumericValue, reading big-endian: [01 02] gives 258.
			for(i=numericFieldLengthInByte - 1; i>=0; i--) {
				int nextByteValue = numericFieldByteArray[i];
				numericValue += (placeValue * nextByteValue);
				placeValue *= 256;
			}

			return numericValue;
		}

		public static String buildNumericStringValueFromIntegerValue(int integerValue, int baseValue) {
			return String.Format(baseValue == 16 ? "{0:X}" : "{0:d}", integerValue);
		}

		public static String buildNumericStringValueFromByteArray(byte[] numericFieldByteArray, int baseValue) {
			int integerValue = buildIntegerValueFromByteArray(numericFieldByteArray);
			return buildNumericStringValueFromIntegerValue(integerValue, baseValue);
		}

		public static String padStringToLength(String stringToPad, int finalLength) {
			int i;
			for(i=stringToPad.Length; i<finalLength; i++) {
				stringToPad += " ";
			}
			return stringToPad;
		}

		public static bool byteTobool(int byteValue) {
			return byteValue != 0;
		}

		public static byte boolToByte(bool boolValue) {
			return (byte) (boolValue ? 0x01 : 0x00);
		}

		public static byte[] suppressLeadingZeroesFromBuffer(byte[] buffer, int size, byte padding) {
			// Never keeps fewer than size bytes and never drops a non-padding byte. So [00 00 01
			// 02] with size 1 becomes [01 02], and the result can stay longer than size.
			int actualLength = Math.Max(actualLengthOfBuffer(buffer, padding), size);
			byte[] resultingBuffer = new byte[actualLength];
			Array.Copy(buffer, buffer.Length - actualLength, resultingBuffer, 0, actualLength);
			return resultingBuffer;
		}

		/// <summary>
		/// Counts the bytes from the first non-padding one to the end; a buffer made only of
		/// padding gives 0.
		/// </summary>
		static int actualLengthOfBuffer(byte[] buffer, byte padding) {
			int actualLength = buffer.Length;
			for (; actualLength > 0; actualLength--) {
				if (buffer[buffer.Length - actualLength] != padding) {
					break;
				}
			}
			return actualLength;
		}

		/// <summary>
		/// Copies the buffer to the right end of the new array. This needs size to be at least
		/// buffer.Length, which resizeBuffer guarantees before calling.
		/// </summary>
		public static byte[] addLeadingZeroesToBuffer(byte[] buffer, int size, byte padding) {
			byte[] resultingBuffer = new byte[size];
			resultingBuffer.ArrayFill(padding);
			Array.Copy(buffer, 0, resultingBuffer, size - buffer.Length, buffer.Length);
			return resultingBuffer;
		}

		/// <summary>
		/// When the length already equals size, the same array instance is returned, not a copy.
		/// </summary>
		public static byte[] resizeBuffer(byte[] buffer, int size, byte padding) {
			if (buffer.Length < size) {
				return addLeadingZeroesToBuffer(buffer, size, padding);
			}
			if (buffer.Length > size) { 
				return suppressLeadingZeroesFromBuffer(buffer, size, padding);
			}
			return buffer;
		}

		public static byte[] ArrayCopyOfRange(byte[] src, int start, int end) {
			var length = end - start;
			var dest = new byte[length];
			
			// An empty source skips the copy and yields a zero-filled array of length end - start.
			if (src.Length > 0) {
				Array.Copy(src,start,dest,0,length);
			}
			
			return dest;
		}

		public static void ArrayFill<T>(this T[] originalArray, T with) {
			for(var i = 0; i < originalArray.Length; i++){
				originalArray[i] = with;
			}
		}
		
		/// <summary>
		/// Takes an end index rather than a length, so ("ABCD", 1, 3) gives "BC".
		/// </summary>
		public static string Substring(string s, int start, int end) {
			return s.Substring(start, end - start);
		}
	}
}
