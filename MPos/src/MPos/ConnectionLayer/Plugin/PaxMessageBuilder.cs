/*
 * Turns a PaxMessage into a framed byte message. build picks a body writer from the messageType
 * field, read as hex, and each writer appends tag-value objects through BerTlv into berBuffer.
 * Only then is the frame assembled in buffer: STX, header fields, body length, body, ETX and a
 * value from Crc32.calculate. The three buffers are fields that every build resets, so the helpers
 * share them and one instance must not run two builds at once. Utility converts field text: hex
 * text becomes raw bytes, plain strings become UTF-8, and integers become fixed-length big-endian
 * bytes.
 */
using System;
using MPos.ConnectionLayer.Common;
using MPos.ConnectionLayer.Ber;

namespace MPos.ConnectionLayer.Plugin {
	public class PaxMessageBuilder {
		static readonly byte STX              = 0x02; 
		static readonly byte ETX              = 0x03; 
		static readonly byte PROTOCOL_VERSION = 1; 
		static readonly int MESSAGE_TYPE_SIZE = 2; 
		static readonly int MESSAGE_COUNTER_SIZE = 1; 
		static readonly int MESSAGE_BODY_LENGTH_SIZE = 4; 

		/// <summary>
		/// Frame being assembled. The header, size, body and tail go into it only after the body is
		/// complete.
		/// </summary>
		CLBuffer buffer;
		BerTlv berTlv;
		/// <summary>
		/// Body written by the per-type builders. Its final length is written into the frame ahead
		/// of its bytes.
		/// </summary>
		CLBuffer berBuffer;

		public byte[] build(PaxMessage paxMessage) {
			buffer = new CLBuffer();
			berTlv = new BerTlv();
			berBuffer = new CLBuffer();

			// The field is parsed as hex, so "800A" selects 0x800A. A missing field reads as 0,
			// which like any type without a case leaves the body empty, so the frame carries a
			// zero length.
			int messageType = paxMessage.getIntegerFieldValue("messageType", 16);
			switch (messageType) {
			case 0x0001:
				buildAuthenticationRequestBody(paxMessage);
				break;

			case 0x800A:
				buildConnectionResultBody(paxMessage);
				break;

			case 0x800B:
				buildSendDataResultBody(paxMessage);
				break;

			case 0x800C:
				buildReceiveDataResultBody(paxMessage);
				break;

			case 0x800D:
				buildDisconnectResultBody(paxMessage);
				break;

			case 0x0003:
				buildPrimoDllRequestBody(paxMessage);
				break;

			case 0x000E:
				buildGetStatusRequestBody(paxMessage);
				break;

			case 0x0005:
				buildPaymentRequestBody(paxMessage);
				break;

			case 0x0007:
				buildReversalRequestBody(paxMessage);
				break;

			case 0x0008:
				buildGetLastResultRequestBody(paxMessage);
				break;

			case 0x0013:
				buildPrepareSoftwareUpdateRequestBody(paxMessage);
				break;

			case 0x0014:
				buildDownloadFileDataRequestBody(paxMessage);
				break;

			case 0x0015:
				buildStartSoftwareUpdateRequestBody(paxMessage);
				break;

			case 0x8016:
				buildStartAutomaticOperationResultBody(paxMessage);
				break;

			case 0x0009:
				buildStartMenuRequestBody(paxMessage);
				break;

			case 0x001B:
				buildReversalInfoRequestBody(paxMessage);
				break;

			}

			// The order matters: the size must follow the header, and the checksum in appendTail
			// covers every byte written before it, apart from the leading STX.
			appendHeader(paxMessage);
			appendSize();
			buffer.appendDataBlock(berBuffer.getDataBuffer());
			appendTail();
			return buffer.getDataBuffer();
		}

		private void buildStartMenuRequestBody(PaxMessage paxMessage) {
			addBerEncodedStringValue(new byte[] { 0x9F, 0x86, 0x10 }, paxMessage.getStringFieldValue("userId"));
			addBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x82, 0x01 }, paxMessage.getStringFieldValue("terminalId"));
			// The menu identifier is left-padded with '0' to 16 hex chars, which gives 8 bytes.
			addBerEncodedAsciiHexValueWithFiller(new byte[] { 0x9F, 0x86, 0x24 }, paxMessage.getStringFieldValue("menuIdentifier"), 16);
		}

		private void buildStartAutomaticOperationResultBody(PaxMessage paxMessage) {
			addBerEncodedStringValue(new byte[] { 0x9F, 0x86, 0x10 }, paxMessage.getStringFieldValue("userId"));
			addBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x86, 0x11 }, paxMessage.getStringFieldValue("result"));
		}

		private void buildStartSoftwareUpdateRequestBody(PaxMessage paxMessage) {
			addBerEncodedStringValue(new byte[] { 0x9F, 0x86, 0x10 }, paxMessage.getStringFieldValue("userId"));
		}

		private void buildDownloadFileDataRequestBody(PaxMessage paxMessage) {
			addBerEncodedStringValue(new byte[] { 0x9F, 0x86, 0x10 }, paxMessage.getStringFieldValue("userId"));
			addBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x86, 0x33 }, paxMessage.getStringFieldValue("fileDataBlock"));
			// Parsed as decimal and written as a single byte.
			addBerEncodedIntegerValue(new byte[] { 0x9F, 0x86, 0x34 }, paxMessage.getIntegerFieldValue("lastFileDataBlockFlag", 10), 1);
		}

		private void buildPrepareSoftwareUpdateRequestBody(PaxMessage paxMessage) {
			addBerEncodedStringValue(new byte[] { 0x9F, 0x86, 0x10 }, paxMessage.getStringFieldValue("userId"));
			// Parsed as decimal and written as four big-endian bytes, so 70000 becomes 00 01 11
			// 70.
			addBerEncodedIntegerValue(new byte[] { 0x9F, 0x86, 0x32 }, paxMessage.getIntegerFieldValue("updateFileSize", 10), 4);
		}

		private void buildGetLastResultRequestBody(PaxMessage paxMessage) {
			// EMPTY BODY
		}

		private void buildReversalRequestBody(PaxMessage paxMessage) {
			addBerEncodedStringValue(new byte[] { 0x9F, 0x86, 0x10 }, paxMessage.getStringFieldValue("userId"));
			addBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x82, 0x01 }, paxMessage.getStringFieldValue("terminalId"));
			// The transaction id is padded to 8 hex chars, which gives 4 bytes.
			addBerEncodedAsciiHexValueWithFiller(new byte[] { 0x9F, 0x86, 0x17 }, paxMessage.getStringFieldValue("transactionId"), 8);
		}

        private void buildReversalInfoRequestBody(PaxMessage paxMessage) {
            addBerEncodedStringValue(new byte[] { 0x9F, 0x86, 0x10 }, paxMessage.getStringFieldValue("userId"));
            addBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x82, 0x01 }, paxMessage.getStringFieldValue("terminalId"));
        }

		private void buildPaymentRequestBody(PaxMessage paxMessage) {
			addBerEncodedStringValue(new byte[] { 0x9F, 0x86, 0x10 }, paxMessage.getStringFieldValue("userId"));
			addBerEncodedAsciiHexValueWithFiller(new byte[] { 0x9F, 0x86, 0x17 }, paxMessage.getStringFieldValue("transactionId"), 8);
			addBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x86, 0x18 }, paxMessage.getStringFieldValue("technologyBitmap"));
			// The amount is padded to 12 hex chars, so "1500" becomes "000000001500", which is 6
			// bytes. The currency is padded to 4 chars, which gives 2 bytes.
			addBerEncodedAsciiHexValueWithFiller(new byte[] { 0x9F, 0x02 }, paxMessage.getStringFieldValue("amount"), 12);
			addBerEncodedAsciiHexValueWithFiller(new byte[] { 0x5F, 0x2A }, paxMessage.getStringFieldValue("currency"), 4);
		}

		private void buildGetStatusRequestBody(PaxMessage paxMessage) {
			// EMPTY BODY
		}

		private void buildPrimoDllRequestBody(PaxMessage paxMessage) {
			addBerEncodedStringValue(new byte[] { 0x9F, 0x86, 0x10 }, paxMessage.getStringFieldValue("userId"));
			addBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x82, 0x01 }, paxMessage.getStringFieldValue("terminalId"));
			// gtId is padded to 6 hex chars, which gives 3 bytes.
			addBerEncodedAsciiHexValueWithFiller(new byte[] { 0xDF, 0x11 }, paxMessage.getStringFieldValue("gtId"), 6);

			// Each outer tag is built by writing its inner tags into a separate buffer; those
			// bytes then become the outer tag's value in the body. Both outer tags are filled from
			// the same message fields.
			CLBuffer buffer1 = new CLBuffer();
			buildConnectionParametersTag(new byte[] { 0xFF, 0x05 }, buffer1, paxMessage);
			berTlv.append(berBuffer, new TlvDataObject(new byte[] { 0xFF, 0x05 }, buffer1.getDataBuffer()));

			CLBuffer buffer2 = new CLBuffer();
			buildConnectionParametersTag(new byte[] { 0xFF, 0x06 }, buffer2, paxMessage);
			berTlv.append(berBuffer, new TlvDataObject(new byte[] { 0xFF, 0x06 }, buffer2.getDataBuffer()));

			addBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x86, 0x12 }, paxMessage.getStringFieldValue("flagsTid"));
			addBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x82, 0x05 }, paxMessage.getStringFieldValue("bitmapPersonalizzazione2"));
		}

		private void buildConnectionParametersTag(byte[] tagId, CLBuffer tagBuffer, PaxMessage paxMessage) {
			String ipAddress = paxMessage.getStringFieldValue("hostIpAddress");
		                    	
		                    	ipAddress = fillStringWithBlanks(ipAddress, 15);
		                    	ipAddress += paxMessage.getStringFieldValue("hostIpPort");
		                    	ipAddress = fillStringWithBlanks(ipAddress, 20);

		                    	addBerEncodedStringValue(new byte[] { 0xDF, 0x56 }, ipAddress, tagBuffer);
		                    	addBerEncodedAsciiHexValue(new byte[] { 0xDF, 0x2A }, paxMessage.getStringFieldValue("tipoConnessione"), tagBuffer);
		                    	addBerEncodedAsciiHexValue(new byte[] { 0xDF, 0x53 }, paxMessage.getStringFieldValue("parametriRete"), tagBuffer);
		                    }

		private void buildDisconnectResultBody(PaxMessage paxMessage) {
			addBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x86, 0x11 }, paxMessage.getStringFieldValue("result"));
		}

		private void buildReceiveDataResultBody(PaxMessage paxMessage) {
			// The received data is stored in the message as hex text and is decoded back to raw
			// bytes here.
			addBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x86, 0x20 }, paxMessage.getStringFieldValue("receivedData"));
			addBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x86, 0x11 }, paxMessage.getStringFieldValue("result"));
		}

		private void buildSendDataResultBody(PaxMessage paxMessage) {
			addBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x86, 0x11 }, paxMessage.getStringFieldValue("result"));
		}

		private void buildAuthenticationRequestBody(PaxMessage paxMessage) {
			// userId and paxClientKey are sent as UTF-8 text, not decoded from hex.
			addBerEncodedStringValue(new byte[] { 0x9F, 0x86, 0x10 }, paxMessage.getStringFieldValue("userId"));
			String paxClientKey = paxMessage.getStringFieldValue("paxClientKey");
			addBerEncodedStringValue(new byte[] { 0x9F, 0x86, 0x3B }, paxClientKey);
		}

		private void buildConnectionResultBody(PaxMessage paxMessage) {
			addBerEncodedStringValue(new byte[] { 0x9F, 0x86, 0x10 }, paxMessage.getStringFieldValue("userId"));
			addBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x86, 0x11 }, paxMessage.getStringFieldValue("result"));
		}

		/// <summary>
		/// The overloads without destinationBuffer write into berBuffer. The explicit-buffer forms
		/// are used for the inner tags of a nested tag.
		/// </summary>
		private void addBerEncodedStringValue(byte[] tagId, String stringValue, CLBuffer destinationBuffer) {
			berTlv.append(destinationBuffer, new TlvDataObject(tagId, Utility.stringToByteArray(stringValue)));
		}

		private void addBerEncodedStringValue(byte[] tagId, String stringValue) {
			addBerEncodedStringValue(tagId, stringValue, berBuffer);
		}

		private void addBerEncodedIntegerValue(byte[] tagId, int integerValue, int length) {
			berTlv.append(berBuffer, new TlvDataObject(tagId, Utility.buildByteArrayFromNumericValue(integerValue, length)));
		}

		private void addBerEncodedAsciiHexValue(byte[] tagId, String asciiHexValue, CLBuffer destinationBuffer) {
			berTlv.append(destinationBuffer, new TlvDataObject(tagId, Utility.buildByteArrayFromAsciiHexValue(asciiHexValue)));
		}

		private void addBerEncodedAsciiHexValue(byte[] tagId, String asciiHexValue) {
			addBerEncodedAsciiHexValue(tagId, asciiHexValue, berBuffer);
		}

		/// <summary>
		/// Left-pads with '0' up to length chars. A longer value is kept whole, not cut.
		/// </summary>
		private void addBerEncodedAsciiHexValueWithFiller(byte[] tagId, string asciiHexValue, int length, CLBuffer destinationBuffer) {
			string fillerString = "";
			for (int i=asciiHexValue.Length; i<length; i++) {
				fillerString += "0";
			}
			fillerString += asciiHexValue;

			addBerEncodedAsciiHexValue(tagId, fillerString, destinationBuffer);
		}

		private void addBerEncodedAsciiHexValueWithFiller(byte[] tagId, String asciiHexValue, int length) {
			addBerEncodedAsciiHexValueWithFiller(tagId, asciiHexValue, length, berBuffer);
		}

		void appendTail() {
			appendIntegerValueToBuffer(ETX, 1);
			appendCrc32ToBuffer();
		}

		void appendCrc32ToBuffer() {
			// Leaves out the first byte (STX) and the last byte (the ETX just written): for a
			// 20-byte frame, bytes 1 through 18 are passed to the checksum, and its bytes are
			// appended after ETX.
			int messageLength = buffer.getDataBuffer().Length - 2;
			byte[] message = new byte[messageLength];

			Array.Copy(buffer.getDataBuffer(), 1, message, 0, messageLength);

			buffer.appendDataBlock(Crc32.calculate(message));
		}

		void appendSize() {
			// Writes the body length as four big-endian bytes, so a 300-byte body is written as 00
			// 00 01 2C.
			appendIntegerValueToBuffer(berBuffer.getDataBuffer().Length, MESSAGE_BODY_LENGTH_SIZE);
		}

		/// <summary>
		/// Header layout: STX, two-byte type, one-byte protocol version and one-byte counter
		/// (parsed as hex). These are followed by the hex-decoded mobileDeviceId and then
		/// dongleSerialNumber as UTF-8, neither with a length prefix.
		/// </summary>
		void appendHeader(PaxMessage paxMessage) {
			appendIntegerValueToBuffer(STX, 1);
			appendIntegerValueToBuffer(paxMessage.getIntegerFieldValue("messageType", 16), MESSAGE_TYPE_SIZE);
			appendIntegerValueToBuffer(PROTOCOL_VERSION, 1);
			appendIntegerValueToBuffer(paxMessage.getIntegerFieldValue("messageCounter", 16), MESSAGE_COUNTER_SIZE);
			appendAsciiHexValueToBuffer(paxMessage.getStringFieldValue("mobileDeviceId"));
			appendStringValueToBuffer(paxMessage.getStringFieldValue("dongleSerialNumber"));
		}

		void appendStringValueToBuffer(String stringValue) {
			buffer.appendDataBlock(Utility.stringToByteArray(stringValue));
		}

		void appendAsciiHexValueToBuffer(String asciiHexValue) {
			byte[] dataBuffer = Utility.buildByteArrayFromAsciiHexValue(asciiHexValue);
			buffer.appendDataBlock(dataBuffer);
		}

		/// <summary>
		/// A value wider than length loses its high bytes; for example, a counter of 0x1FF is
		/// written as 0xFF.
		/// </summary>
		void appendIntegerValueToBuffer(int numericValue, int length) {
			byte[] dataBuffer = Utility.buildByteArrayFromNumericValue(numericValue, length);
			buffer.appendDataBlock(dataBuffer);
		}

		/// <summary>
		/// A string already at or beyond filledLength is returned unchanged.
		/// </summary>
		private String fillStringWithBlanks(String stringToFill, int filledLength) {
			int i;
			for(i=stringToFill.Length; i<filledLength; i++) {
				stringToFill += " ";
			}
			return stringToFill;
		}
	}
}
