/*
 * Keeps a message as named string fields: integers are stored as numeric text and binary data as
 * uppercase hex text, converted back when read. Setting a field replaces any earlier value, and
 * reading a missing one yields an empty string or 0. PaxMessageBuilder reads these fields by name
 * to build the wire frame.
 */
using System;
using System.Collections.Generic;
using MPos.ConnectionLayer.Common;

namespace MPos.ConnectionLayer.Plugin {
	public class PaxMessage {
		protected Dictionary<String, String> fieldsMap = new Dictionary<String, String>();

		public PaxMessage() {
		}

		/// <summary>
		/// Copies field by field into this instance's own dictionary, so later changes to either
		/// message do not affect the other.
		/// </summary>
		public PaxMessage(PaxMessage paxMessage) {
			foreach (String fieldName in paxMessage.fieldsMap.Keys) {
				addStringFieldValue(fieldName, paxMessage.getStringFieldValue(fieldName));
			}
		}

		public void addStringFieldValue(String fieldName, String fieldValue) {
			fieldsMap.Remove(fieldName);
			fieldsMap.Add(fieldName, fieldValue);
		}

		/// <summary>
		/// Base 16 stores uppercase hex without padding, so 0x800A is stored as "800A"; any other
		/// base stores decimal text.
		/// </summary>
		public void addIntegerFieldValue(String fieldName, int fieldValue, int baseValue) {
			fieldsMap.Remove(fieldName);
			addStringFieldValue(fieldName, Utility.buildNumericStringValueFromIntegerValue(fieldValue, baseValue));
		}

		public void addBinaryFieldValue(String fieldName, CLBuffer fieldValue) {
			fieldsMap.Remove(fieldName);
			addStringFieldValue(fieldName, Utility.byteArrayToAsciiHex(fieldValue.getDataBuffer()));
		}

		public String getStringFieldValue(String fieldName) {
			String fieldValue = String.Empty;

			if (fieldsMap.ContainsKey(fieldName)) {
				fieldValue = fieldsMap[fieldName];
			}

			return fieldValue;
		}

		/// <summary>
		/// Convert.ToInt32 accepts only bases 2, 8, 10 and 16; other bases throw.
		/// </summary>
		public int getIntegerFieldValue(String fieldName, int baseValue) {
			String fieldValue = getStringFieldValue(fieldName);

			if (String.IsNullOrEmpty(fieldValue)) {
				return 0;
			}

			return Convert.ToInt32(fieldValue, baseValue);
		}

		public CLBuffer getBinaryFieldValue(String fieldName) {
			return new CLBuffer(Utility.buildByteArrayFromAsciiHexValue(getStringFieldValue(fieldName)));
		}

		public int numberOfFields() {
			return fieldsMap.Count;
		}

		/// <summary>
		/// Positions follow the dictionary's enumeration order, and an index past the end returns
		/// "".
		/// </summary>
		public String fieldNameByIndex(int index) {
			int currIndex = 0;

			foreach (String fieldName in fieldsMap.Keys) {
				if (currIndex == index) {
					return fieldName;
				} else {
					currIndex++;
				}
			}
			return "";
		}
	}
}
