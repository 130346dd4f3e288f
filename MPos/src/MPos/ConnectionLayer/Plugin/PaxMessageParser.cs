/*
 * Gathers raw bytes from a connection in a CLBuffer and splits them into frames: a 33-byte header,
 * a body whose length is read from header bytes 29–32, and a 5-byte tail. Callers append bytes
 * with addData and poll isMessagePresent, which also throws away leading bytes that cannot start a
 * frame. Only after it returns true should they call parse. parse reads the common header fields,
 * BER-TLV decodes the body, picks a body reader by message type to fill a PaxMessage, and then
 * removes the consumed frame. The decoded top-level TLV objects are kept in a field so the body
 * readers can look up tags by byte sequence; a missing tag gives an empty byte array rather than
 * an error.
 */
using System;
using System.Linq;
using MPos.ConnectionLayer.Ber;
using MPos.ConnectionLayer.Common;

namespace MPos.ConnectionLayer.Plugin
{
    public class PaxMessageParser
    {
        /// <summary>
        /// Received bytes not yet consumed. Calling setDataBlockPointer(n) and then deleteBefore()
        /// is how this class discards the first n bytes, whether that is one stray byte or a whole
        /// parsed frame.
        /// </summary>
        private CLBuffer _buffer = new CLBuffer();
        /// <summary>
        /// The body starts at this offset. The 4-byte body length occupies the last header bytes,
        /// 29–32.
        /// </summary>
        private static readonly int _HEADER_SIZE = 33;
        /// <summary>
        /// Counted in the frame size so the whole frame is removed, but never parsed.
        /// </summary>
        private static readonly int _TAIL_SIZE = 5;

        /// <summary>
        /// Replaced on every parse call. The body readers rely on _berTlvDataObjects, so they only
        /// make sense inside parse, after the body has been decoded.
        /// </summary>
        private BerTlv _berTlv;
        private TlvDataObject[] _berTlvDataObjects;

        
        /// <summary>
        /// Mutates the buffer: stray bytes and false frame starts are deleted here, not in parse.
        /// For example, a body length of 100 needs 33 + 100 + 5 = 138 buffered bytes before this
        /// returns true.
        /// </summary>
        public bool isMessagePresent()
        {
            while (true)
            {
                filterSpuriousExtraBytes();
                var dataBuffer = _buffer.getDataBuffer();
                var dataBufferLength = dataBuffer.Length;

                // The length field ends at byte 32, so at least 34 bytes are needed before
                // anything is decided. Returning false keeps the bytes so a later addData can
                // complete them.
                if (dataBufferLength <= _HEADER_SIZE)
                {
                    return false;
                }

                // A negative length, or one so large that adding header and tail would overflow
                // int, means the marker found by filterSpuriousExtraBytes was not a real frame
                // start.
                var bodyLength = parseBodyLengthFromRawMessage(dataBuffer);
                if (!isValidBodyLength(bodyLength))
                {
                    // not a real message start: drop the leading byte and look for the next one
                    _buffer.setDataBlockPointer(1);
                    _buffer.deleteBefore();
                    continue;
                }

                // A partial frame returns false and stays in the buffer untouched.
                return dataBufferLength >= calculateMessageSize(bodyLength);
            }
        }

        /// <summary>
        /// The upper bound keeps calculateMessageSize within int: (int.MaxValue - 38) + 38 is
        /// exactly int.MaxValue.
        /// </summary>
        private bool isValidBodyLength(int bodyLength)
        {
            return bodyLength >= 0 && bodyLength <= int.MaxValue - _HEADER_SIZE - _TAIL_SIZE;
        }


        /// <summary>
        /// Bytes are only appended here; framing is checked later by isMessagePresent.
        /// </summary>
        public void addData(byte[] rawMessage)
        {
            _buffer.appendDataBlock(rawMessage);
        }

        /// <summary>
        /// Precondition: isMessagePresent has just returned true. parse does not check the buffer
        /// length or the frame start itself. messageType is taken from bytes 1–2 as a base-16
        /// string, messageCounter from byte 4, and posSerialNumber as text from the 8 bytes at
        /// offset 21.
        /// </summary>
        public PaxMessage parse()
        {
            var dataBuffer = _buffer.getDataBuffer();
            var paxMessage = new PaxMessage();

            // common fields for all messages
            var bodyLength = parseBodyLengthFromRawMessage(dataBuffer);
            paxMessage.addStringFieldValue("messageType",
                parseNumericFieldToStringValue(copyRawField(dataBuffer, 1, 2), 16));
            paxMessage.addStringFieldValue("messageCounter",
                parseNumericFieldToStringValue(copyRawField(dataBuffer, 4, 1), 16));
            paxMessage.addStringFieldValue("posSerialNumber", parseStringFieldValue(copyRawField(dataBuffer, 21, 8)));

            // A fresh decoder and result on every call, so tag lookups never see the previous
            // message's objects.
            _berTlv = new BerTlv();
            _berTlvDataObjects =_berTlv.parse(copyRawField(dataBuffer, _HEADER_SIZE, bodyLength));
            
            // identification number specific fields and data for message body
            var messageType =
                parseNumericFieldToIntegerValue(copyRawField(dataBuffer, 1, 2));
            // The same two bytes as messageType, now read as an integer. A type not listed here
            // gets only the common header fields, but its frame is still consumed below.
            switch (messageType)
            {
                case 0x0A:
                    parseConnectionRequestBody(paxMessage);
                    break;

                case 0x0B:
                    parseSendDataRequestBody(paxMessage);
                    break;

                case 0x0C:
                    parseReceiveDataRequestBody(paxMessage);
                    break;

                case 0x0D:
                    parseDisconnectRequestBody(paxMessage);
                    break;

                case 0x8001:
                    parseAuthenticationResultBody(paxMessage);
                    break;

                case 0x8003:
                    parsePrimoDllResultBody(paxMessage);
                    break;

                case 0x800E:
                    parseGetStatusResultBody(paxMessage);
                    break;

                case 0x8005:
                    parsePaymentResultBody(paxMessage);
                    break;

                case 0x8007:
                    parseReversalResultBody(paxMessage);
                    break;

                case 0x8011:
                    parseTotalsResultBody(paxMessage);
                    break;

                case 0x8004:
                    parseCloseSessionResultBody(paxMessage);
                    break;

                case 0x8013:
                    parsePrepareSoftwareUpdateResultBody(paxMessage);
                    break;

                case 0x8014:
                    parseDownloadFileDataResultBody(paxMessage);
                    break;

                case 0x8015:
                    parseStartSoftwareUpdateResultBody(paxMessage);
                    break;

                case 0x0017:
                    parseEndSessionBody(paxMessage);
                    break;

                case 0x8012:
                    parseLogUploadBody(paxMessage);
                    break;

                case 0x8018:
                    parseNotifyErrorBody(paxMessage);
                    break;

                case 0x8019:
                    parseOfflineOperationsBody(paxMessage);
                    break;
                case 0x801A:
                    parseChipDataBody(paxMessage);
                    break;
                case 0x801B:
                    parseReversalInfoResultBody(paxMessage);
                    break;
            }

            // Deletes exactly header + body + tail. Any bytes of a following frame stay for the
            // next isMessagePresent call.
            _buffer.setDataBlockPointer(calculateMessageSize(bodyLength));
            _buffer.deleteBefore();

            return paxMessage;
        }


        /// <summary>
        /// Every field is read as hex text from a top-level tag. No receipt rows are read for this
        /// type.
        /// </summary>
        private void parseReversalInfoResultBody(PaxMessage paxMessage)
        {
            paxMessage.addStringFieldValue("terminalId", parseBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x82, 0x01 }));
            paxMessage.addStringFieldValue("result", parseBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x86, 0x11 }));
            paxMessage.addStringFieldValue("stan", parseBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x41 }));
            paxMessage.addStringFieldValue("transactionDate", parseBerEncodedAsciiHexValue(new byte[] { 0x9A }));
            paxMessage.addStringFieldValue("transactionTime", parseBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x21 }));
            paxMessage.addStringFieldValue("amount", parseBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x02 }));
            paxMessage.addStringFieldValue("aid", parseBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x06 }));
        }

        /// <summary>
        /// This type and the next three carry only print data, so each one reuses parseReceipt.
        /// </summary>
        private void parseChipDataBody(PaxMessage paxMessage)
        {
            parseReceipt(paxMessage);
        }

        private void parseOfflineOperationsBody(PaxMessage paxMessage)
        {
            parseReceipt(paxMessage);
        }

        private void parseNotifyErrorBody(PaxMessage paxMessage)
        {
            parseReceipt(paxMessage);
        }

        private void parseLogUploadBody(PaxMessage paxMessage)
        {
            parseReceipt(paxMessage);
        }
        /// <summary>
        /// Version and product fields are read as text. terminalId and tidStatus come from the
        /// children of the constructed tag BF 86 81 00, not from the top level. If that container
        /// is missing, an empty array is searched and both values come from empty byte arrays.
        /// </summary>
        private void parseEndSessionBody(PaxMessage paxMessage)
        {
            paxMessage.addStringFieldValue("softwareVersion",
                parseBerEncodedStringValue(new byte[] {0xDF, 0x05}));
            paxMessage.addStringFieldValue("productCode",
                parseBerEncodedStringValue(new byte[] {0x9F, 0x86, 0x36}));
            paxMessage.addStringFieldValue("productRelease",
                parseBerEncodedStringValue(new byte[] {0x9F, 0x86, 0x37}));

            var posIdContainer = findTag(_berTlvDataObjects, new byte[] {0xBF, 0x86, 0x81, 0x00});
            var posIdData = posIdContainer != null ? posIdContainer.getChildrenTlvDataObject() : new TlvDataObject[0];
            paxMessage.addStringFieldValue("terminalId",
                parseBerEncodedAsciiHexValue(posIdData,
                    new byte[] {0x9F, 0x82, 0x01}));
            paxMessage.addStringFieldValue("tidStatus",
                parseBerEncodedAsciiHexValue(posIdData,
                    new byte[] { 0x9F, 0x82, 0x02 }));
        }

        /// <summary>
        /// The three software-update results each carry only the result tag, read as hex text.
        /// </summary>
        private void parseStartSoftwareUpdateResultBody(PaxMessage paxMessage)
        {
            paxMessage.addStringFieldValue("result",
                parseBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x86, 0x11 }));
        }

        private void parseDownloadFileDataResultBody(PaxMessage paxMessage)
        {
            paxMessage.addStringFieldValue("result",
                parseBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x86, 0x11 }));
        }

        private void parsePrepareSoftwareUpdateResultBody(PaxMessage paxMessage)
        {
            paxMessage.addStringFieldValue("result",
                parseBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x86, 0x11 }));
        }

        /// <summary>
        /// Close-session and totals results carry only print data.
        /// </summary>
        private void parseCloseSessionResultBody(PaxMessage paxMessage)
        {
            parseReceipt(paxMessage);
        }

        private void parseTotalsResultBody(PaxMessage paxMessage)
        {
            parseReceipt(paxMessage);
        }


        /// <summary>
        /// Same fields as a payment result except aid. Ids, amounts, dates and currency are read as
        /// hex text; acquirer name, merchant id and PAN are read as text. Receipt rows are appended
        /// last.
        /// </summary>
        private void parseReversalResultBody(PaxMessage paxMessage)
        {
            paxMessage.addStringFieldValue("terminalId",
                parseBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x82, 0x01 }));
            paxMessage.addStringFieldValue("transactionId",
                parseBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x86, 0x17 }));
            paxMessage.addStringFieldValue("paymentResult",
                parseBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x86, 0x1A }));
            paxMessage.addStringFieldValue("result",
                parseBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x86, 0x11 }));
            paxMessage.addStringFieldValue("technologyType",
                parseBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x86, 0x18 }));
            paxMessage.addStringFieldValue("stan", parseBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x41 }));
            paxMessage.addStringFieldValue("acquirerId", parseAcquirerIdString());
            paxMessage.addStringFieldValue("acquirerName",
                parseBerEncodedStringValue(new byte[] {0xDF, 0x38}));
            paxMessage.addStringFieldValue("merchantId",
                parseBerEncodedStringValue(new byte[] {0x9F, 0x16}));
            paxMessage.addStringFieldValue("transactionDate", parseBerEncodedAsciiHexValue(new byte[] { 0x9A }));
            paxMessage.addStringFieldValue("transactionTime", parseBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x21 }));
            paxMessage.addStringFieldValue("amount", parseBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x02 }));
            paxMessage.addStringFieldValue("currency", parseBerEncodedAsciiHexValue(new byte[] { 0x5F, 0x2A }));
            paxMessage.addStringFieldValue("pan",
                parseBerEncodedStringValue(new byte[] {0x5A}));
            parseReceipt(paxMessage);
        }


        /// <summary>
        /// Ids, amounts, dates, currency and aid are read as hex text; acquirer name, merchant id
        /// and PAN are read as text. Receipt rows and their count are added last, after all the
        /// named fields.
        /// </summary>
        private void parsePaymentResultBody(PaxMessage paxMessage)
        {
            paxMessage.addStringFieldValue("terminalId",
                parseBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x82, 0x01 }));
            paxMessage.addStringFieldValue("transactionId",
                parseBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x86, 0x17 }));
            paxMessage.addStringFieldValue("paymentResult",
                parseBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x86, 0x1A }));
            paxMessage.addStringFieldValue("result",
                parseBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x86, 0x11 }));
            paxMessage.addStringFieldValue("technologyType",
                parseBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x86, 0x18 }));
            paxMessage.addStringFieldValue("stan", parseBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x41 }));
            paxMessage.addStringFieldValue("acquirerId", parseAcquirerIdString());
            paxMessage.addStringFieldValue("acquirerName",
                parseBerEncodedStringValue(new byte[] {0xDF, 0x38}));
            paxMessage.addStringFieldValue("merchantId",
                parseBerEncodedStringValue(new byte[] { 0x9F, 0x16 }));
            paxMessage.addStringFieldValue("transactionDate", parseBerEncodedAsciiHexValue(new byte[] {0x9A}));
            paxMessage.addStringFieldValue("transactionTime", parseBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x21 }));
            paxMessage.addStringFieldValue("amount", parseBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x02 }));
            paxMessage.addStringFieldValue("currency", parseBerEncodedAsciiHexValue(new byte[] { 0x5F, 0x2A }));
            paxMessage.addStringFieldValue("pan",
                parseBerEncodedStringValue(new byte[] {0x5A}));
            paxMessage.addStringFieldValue("aid",
                parseBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x06 }));
            parseReceipt(paxMessage);
        }



        /// <summary>
        /// Drops the first character of the hex text of tag 9F 01, so "012345" becomes "12345". An
        /// empty value stays empty, which keeps Substring(1) from throwing.
        /// </summary>
        private string parseAcquirerIdString()
        {
            var acquirerIdString = parseBerEncodedAsciiHexValue(new byte[] {0x9F, 0x01});
            acquirerIdString = acquirerIdString.Length > 0 ? acquirerIdString.Substring(1) : "";

            return acquirerIdString;
        }

        
        /// <summary>
        /// Reads the same nested terminal container as parseEndSessionBody, with the same empty
        /// fallback.
        /// </summary>
        private void parseGetStatusResultBody(PaxMessage paxMessage)
        {
            var posIdContainer = findTag(_berTlvDataObjects, new byte[] { 0xBF, 0x86, 0x81, 0x00 });
            var posIdData = posIdContainer != null ? posIdContainer.getChildrenTlvDataObject() : new TlvDataObject[0];

            paxMessage.addStringFieldValue("terminalId",
                parseBerEncodedAsciiHexValue(posIdData, new byte[] { 0x9F, 0x82, 0x01 }));
            paxMessage.addStringFieldValue("tidStatus",
                parseBerEncodedAsciiHexValue(posIdData, new byte[] { 0x9F, 0x82, 0x02 }));
        }

        /// <summary>
        /// Adds terminalId and result before the receipt rows.
        /// </summary>
        private void parsePrimoDllResultBody(PaxMessage paxMessage)
        {
            paxMessage.addStringFieldValue("terminalId",
                parseBerEncodedAsciiHexValue(new byte[] { 0x9F, 0x82, 0x01 }));
            paxMessage.addStringFieldValue("result",
                parseBerEncodedAsciiHexValue(new byte[] {0x9F, 0x86, 0x11}));
            parseReceipt(paxMessage);
        }


        private void parseDisconnectRequestBody(PaxMessage paxMessage)
        {
            // no body
        }


        /// <summary>
        /// Only the result tag is carried.
        /// </summary>
        private void parseAuthenticationResultBody(PaxMessage paxMessage)
        {
            paxMessage.addStringFieldValue("result",
                parseBerEncodedAsciiHexValue(new byte[] {0x9F, 0x86, 0x11}));
        }

        
        /// <summary>
        /// The count comes from tag 9F 86 22 and is stored with base 10.
        /// </summary>
        private void parseReceiveDataRequestBody(PaxMessage paxMessage)
        {
            paxMessage.addIntegerFieldValue("bytesToRead",
                parseBerEncodedIntegerValue(new byte[] { 0x9F, 0x86, 0x22 }), 10);
        }


        /// <summary>
        /// The payload to forward is kept as hex text, not as raw bytes.
        /// </summary>
        private void parseSendDataRequestBody(PaxMessage paxMessage)
        {
            paxMessage.addStringFieldValue("dataToSend",
                parseBerEncodedAsciiHexValue(new byte[] {0x9F, 0x86, 0x20}));
        }

        
        /// <summary>
        /// FF 04 wins whenever it is present; FF 05 is looked up only if it is absent. If both are
        /// missing, parseConnectionParameters gets null and no host fields are added.
        /// </summary>
        private void parseConnectionRequestBody(PaxMessage paxMessage)
        {
            var connectionParameters = findTag(_berTlvDataObjects, new byte[] {0xFF, 0x04});
            if (connectionParameters != null)
            {
                parseConnectionParameters(paxMessage, connectionParameters);
                return;
            }

            var restrictedConnectionParameters = findTag(_berTlvDataObjects, new byte[] {0xFF, 0x05});
            parseConnectionParameters(paxMessage, restrictedConnectionParameters);
        }


        /// <summary>
        /// Only a DF 56 value of exactly 20 bytes is used: bytes 0–14 give the IP address text and
        /// bytes 15–19 the port text, each trimmed of padding. A value of any other length adds no
        /// fields.
        /// </summary>
        private void parseConnectionParameters(PaxMessage paxMessage, TlvDataObject tlvDataObject)
        {
            if (tlvDataObject == null)
            {
                return;
            }
            var communicationChannel =
                findTagValue(tlvDataObject.getChildrenTlvDataObject(), new byte[] {0xDF, 0x56});
            if (communicationChannel.Length == 20)
            {
                paxMessage.addStringFieldValue("hostIpAddress",
                    Utility.byteArrayToString(copyRawField(communicationChannel, 0, 15)).Trim());
                paxMessage.addStringFieldValue("hostIpPort",
                    Utility.byteArrayToString(copyRawField(communicationChannel, 15, 5)).Trim());
            }
        }


        /// <summary>
        /// Splits the print data of tag 9F 86 13 into rows that end with byte 0x0A, each row
        /// preceded by 4 attribute bytes. Rows are numbered from 1 as receiptRowNText and
        /// receiptRowNAttributes. receiptNumRows is always added, and is 0 when the tag is missing,
        /// because the loop never runs on an empty array.
        /// </summary>
        private void parseReceipt(PaxMessage paxMessage)
        {
            var receiptNumRows = 0;
            var printData = parseBerEncodedByteArrayValue(new byte[] {0x9F, 0x86, 0x13});
            if (printData != null)
            {
                var offset = 4; // all messages contain the 4 bytes: |0x0A|0x00|0x0E|0x00| before the PaxTicket/PaxScreen string
                var ticketNameField = "paxTicket";
                // With the "paxTicket" prefix, the first row's attributes sit at bytes 13–16 and
                // its text starts at 17. Without the prefix, the attributes are bytes 0–3 and the
                // text starts at 4.
                var headerExtensionSize = (ticketNameField.Equals(parseStringFieldValue(copyRawField(printData, 0, ticketNameField.Length)))) ? 13 : 0; // there is a 13 bytes header before paxTicket "tag/value" string
                
                var rowStartFieldOffset = headerExtensionSize + offset;

                var rowIndex = 0;

                // Example without the prefix: if byte 9 is 0x0A, the row text is bytes 4–8, its
                // attributes are bytes 0–3, and the next row starts at 4 + 5 + 1 + 4 = 14, with
                // attributes at 10–13. Trailing bytes with no closing 0x0A are never emitted as a
                // row.
                while (rowStartFieldOffset + rowIndex < printData.Length)
                {
                    if (printData[rowStartFieldOffset + rowIndex] == 0xa) {
                        receiptNumRows++;
                        // The 0x0A itself is excluded, since the copy's end index is exclusive.
                        var receiptRow = parseStringFieldValue(Utility.ArrayCopyOfRange(printData, rowStartFieldOffset, rowStartFieldOffset + rowIndex));
                        paxMessage.addStringFieldValue(buildFieldName("receiptRow{0:d}Text",receiptNumRows), receiptRow);
                        var rowAttributes = new CLBuffer(Utility.ArrayCopyOfRange(printData, rowStartFieldOffset-4, rowStartFieldOffset));
                        paxMessage.addBinaryFieldValue(buildFieldName("receiptRow{0:d}Attributes",receiptNumRows), rowAttributes);
                        rowStartFieldOffset = rowStartFieldOffset + rowIndex + 1 + 4; //4 skipped bytes
                        rowIndex = 0;
                    } else {
                        rowIndex++;    
                    }
                    
                }
            }
            paxMessage.addIntegerFieldValue("receiptNumRows", receiptNumRows, 10);
        }

        /// <summary>
        /// For example, ("receiptRow{0:d}Text", 3) gives "receiptRow3Text".
        /// </summary>
        private string buildFieldName(String formatString, int rowNumber)
        {
            return String.Format(formatString, rowNumber);
        }

        /// <summary>
        /// This overload takes the array to search, so nested children can be searched as well as
        /// the top level.
        /// </summary>
        private string parseBerEncodedAsciiHexValue(TlvDataObject[] tlvDataObjects, byte[] tagId)
        {
            return Utility.byteArrayToAsciiHex(findTagValue(tlvDataObjects, tagId));
        }


        private string parseBerEncodedAsciiHexValue(byte[] tagId)
        {
            return parseBerEncodedAsciiHexValue(_berTlvDataObjects, tagId);
        }


        /// <summary>
        /// If the tag is absent, an empty array is passed to the integer converter.
        /// </summary>
        private int parseBerEncodedIntegerValue(byte[] tagId)
        {
            return Utility.buildIntegerValueFromByteArray(findTagValue(tagId));
        }

        
        private byte[] parseBerEncodedByteArrayValue(byte[] tagId)
        {
            return findTagValue(tagId);
        }

        
        private string parseBerEncodedStringValue(byte[] tagId)
        {
            var byteArrayValue = parseBerEncodedByteArrayValue(tagId);
            return Utility.byteArrayToString(byteArrayValue);
        }

        
        private byte[] findTagValue(byte[] tagId)
        {
            return findTagValue(_berTlvDataObjects, tagId);
        }


        /// <summary>
        /// An absent tag yields an empty array rather than null, so the converters always receive
        /// an array.
        /// </summary>
        private byte[] findTagValue(TlvDataObject[] tlvDataObjects, byte[] tagId)
        {
            var tlvDataObject = findTag(tlvDataObjects, tagId);
            if (tlvDataObject == null)
            {
                return new byte[0];
            }
            return tlvDataObject.getValue();
        }

        
        /// <summary>
        /// Searches one level only and never descends into children. The loop does not break, so
        /// when a tag appears more than once the last match wins. A null array returns null.
        /// </summary>
        private TlvDataObject findTag(TlvDataObject[] tlvDataObjects, byte[] tagId)
        {
            TlvDataObject tagValue = null;

            if (tlvDataObjects == null)
            {
                return null;
            }

            for (int i = 0; i < tlvDataObjects.Length; i++)
            {
                if (tlvDataObjects[i].getTag().SequenceEqual(tagId))
                {
                    tagValue = tlvDataObjects[i];
                }
            }

            return tagValue;
        }

        
        /// <summary>
        /// For example, a body length of 100 gives 33 + 100 + 5 = 138 bytes.
        /// </summary>
        private int calculateMessageSize(int bodyLength)
        {
            return _HEADER_SIZE + bodyLength + _TAIL_SIZE;
        }


        private int parseNumericFieldToIntegerValue(byte[] numericFieldByteArray)
        {
            return Utility.buildIntegerValueFromByteArray(numericFieldByteArray);
        }


        private string parseNumericFieldToStringValue(byte[] numericFieldByteArray, int baseValue)
        {
            return Utility.buildNumericStringValueFromByteArray(numericFieldByteArray, baseValue);
        }


        private string parseStringFieldValue(byte[] byteArray)
        {
            return Utility.byteArrayToString(byteArray);
        }


        private byte[] copyRawField(byte[] rawMessage, int fieldOffset, int fieldLength)
        {
            return Utility.ArrayCopyOfRange(rawMessage, fieldOffset, fieldOffset + fieldLength);
        }


        private int parseBodyLengthFromRawMessage(byte[] rawMessage)
        {
            // The 4 bytes just before the body, at offsets 29–32.
            return parseNumericFieldToIntegerValue(copyRawField(rawMessage, 29, 4));
        }


        /// <summary>
        /// Deletes bytes one at a time until the buffer starts with 0x02 and has 0x01 at index 3.
        /// With 4 or fewer bytes left it stops without checking, so the start of a frame split
        /// across reads is not discarded.
        /// </summary>
        private void filterSpuriousExtraBytes()
        {
            while (_buffer.getDataBuffer().Length > 4)
            {
                if (_buffer.getDataBuffer()[0] == 2
                    && _buffer.getDataBuffer()[3] == 1)
                {
                    break;
                }
                _buffer.setDataBlockPointer(1);
                _buffer.deleteBefore();
            }
        }
    }
}
