/*
 * Encodes and decodes BER-TLV data. append writes each TlvDataObject into a CLBuffer as its tag
 * bytes, then a short- or long-form length, then its value; parse reads a byte array back into an
 * array of TlvDataObject. Compound objects are handled recursively both ways, and each nesting
 * level uses a fresh BerTlv, so a nested encode never overwrites the compoundValue of the level
 * above. On encode the compound value is built into compoundValue first and then read by the
 * length and value steps, so all three must happen within one append call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MPos.ConnectionLayer.Common;

namespace MPos.ConnectionLayer.Ber
{
	public class BerTlv
	{
		/// <summary>
		/// Holds the encoded children of the compound object being appended. valueOf reads it
		/// instead of getValue, so it only has meaning from buildCompoundValue to the end of that
		/// append call.
		/// </summary>
		private byte [] compoundValue;

		/// <summary>
		/// Gets the size by encoding into a scratch buffer and returning its length, so measuring
		/// costs a full encode.
		/// </summary>
		public int sizeOf (TlvDataObject [] tlvDataObjects)
		{
			CLBuffer buffer = new CLBuffer ();
			append (buffer, tlvDataObjects);

			return buffer.getSize ();
		}

		public void append (CLBuffer buffer, TlvDataObject tlvDataObject)
		{
			// Must run before appendLength and appendValue, because both read compoundValue
			// through valueOf.
			if (tlvDataObject.isCompound ()) {
				buildCompoundValue (tlvDataObject);
			}

			appendTag (buffer, tlvDataObject);
			appendLength (buffer, tlvDataObject);
			appendValue (buffer, tlvDataObject);
		}

		public void append (CLBuffer buffer, TlvDataObject [] tlvDataObjects)
		{
			for (int i = 0; i < tlvDataObjects.Length; i++) {
				append (buffer, tlvDataObjects [i]);
			}
		}

		/// <summary>
		/// Searches only this level, not nested children. Returns the first object whose tag bytes
		/// match exactly, or null when nothing matches or the array is empty.
		/// </summary>
		public TlvDataObject lookForTag (TlvDataObject [] tlvDataObjects, byte [] tag)
		{
			for (int i = 0; i < tlvDataObjects.Length; i++) {
				if (tlvDataObjects [i].getTag ().SequenceEqual (tag)) {
					return tlvDataObjects [i];
				}
			}

			return null;
		}

		private void buildCompoundValue (TlvDataObject tlvDataObject)
		{
			BerTlv ber = new BerTlv ();
			CLBuffer buffer = new CLBuffer ();
			for (int i = 0; i < tlvDataObject.getChildrenTlvDataObject ().Length; i++) {
				ber.append (buffer, tlvDataObject.getChildrenTlvDataObject () [i]);
			}
			compoundValue = buffer.getDataBuffer ();
		}

		private byte [] valueOf (TlvDataObject tlvDataObject)
		{
			if (tlvDataObject.isCompound ()) {
				return compoundValue;
			}
			return tlvDataObject.getValue ();
		}

		private void appendValue (CLBuffer buffer, TlvDataObject tlvDataObject)
		{
			buffer.appendDataBlock (valueOf (tlvDataObject));
		}

		private bool isAppendingLongFormLength (TlvDataObject tlvDataObject)
		{
			// Short form fits lengths 0 to 127 in one byte; 128 and above need the long form.
			return valueOf (tlvDataObject).Length > 127;
		}

		private void appendLength (CLBuffer buffer, TlvDataObject tlvDataObject)
		{
			byte [] calculatedLength;

			if (isAppendingLongFormLength (tlvDataObject)) {
				calculatedLength = buildLongFormLength (tlvDataObject);
			}
			else {
				calculatedLength = buildShortFormLength (tlvDataObject);
			}

			buffer.appendDataBlock (calculatedLength);
		}

		private byte [] buildShortFormLength (TlvDataObject tlvDataObject)
		{
			return new [] { ( byte ) valueOf (tlvDataObject).Length };
		}

		private byte [] buildLongFormLength (TlvDataObject tlvDataObject)
		{
			HexBuffer lengthBuffer = new HexBuffer (( long ) valueOf (tlvDataObject).Length);
			int lengthOfLength = lengthBuffer.getHexBuffer ().Length;
			byte [] longFormLength = new byte [1 + lengthOfLength];
			// The first byte has its top bit set, and its low seven bits count the length bytes
			// that follow. For example, if lengthBuffer holds two bytes, the prefix is 0x82
			// followed by those two bytes.
			longFormLength [0] = ( byte ) (128 + lengthOfLength);
			Array.Copy (lengthBuffer.getHexBuffer (), 0, longFormLength, 1, lengthBuffer.getHexBuffer ().Length);
			return longFormLength;
		}

		private void appendTag (CLBuffer buffer, TlvDataObject tlvDataObject)
		{
			buffer.appendDataBlock (tlvDataObject.getTag ());
		}

		public TlvDataObject [] parse (byte [] buffer)
		{
			List<TlvDataObject> tlvDataObjects = new List<TlvDataObject> ();

			CLBuffer dataBuffer = new CLBuffer (buffer);
			// Reads top-level objects one after another until no bytes remain. Because
			// readDataBlock stops at the end of the data, a length larger than what is left yields
			// only the remaining bytes.
			while (dataBuffer.leftDataBytes () > 0) {
				byte [] tag = parseTag (dataBuffer);
				long length = parseLength (dataBuffer);

				// A compound value is cut out as its own block and parsed recursively, so the
				// outer loop resumes right after it.
				if (isCompoundTag (tag)) {
					BerTlv ber = new BerTlv ();
					tlvDataObjects.Add (new TlvDataObject (tag, ber.parse (dataBuffer.readDataBlock ( ( int ) length))));
				}
				else {
					byte [] data = parseValue (dataBuffer, ( int ) length);
					tlvDataObjects.Add (new TlvDataObject (tag, data));
				}
			}

			return tlvDataObjects.ToArray ();
		}

		private bool isCompoundTag (byte [] tag)
		{
			// Bit 0x20 of the first tag byte marks a constructed object; for example, first bytes
			// 0x6F or 0x70 count as compound.
			return (tag [0] & 0x20) != 0;

		}

		private byte [] parseValue (CLBuffer dataBuffer, int length)
		{
			byte [] data = dataBuffer.readDataBlock (length);
			return data;
		}

		private long parseLength (CLBuffer dataBuffer)
		{
			byte [] firstLengthByte = dataBuffer.readDataBlock (1);

			if (isParsingLongFormLength (firstLengthByte)) {
				return parseLongFormLength (dataBuffer, firstLengthByte);
			}

			return parseShortFormLength (firstLengthByte);
		}

		private bool isParsingLongFormLength (byte [] firstLengthByte)
		{
			// A set top bit on the first length byte means long form; otherwise that byte is
			// itself the length, 0 to 127.
			return (firstLengthByte [0] & 0x80) == 0x80;
		}

		private long parseShortFormLength (byte [] firstLengthByte)
		{
			long length;

			HexBuffer lengthBuffer = new HexBuffer (firstLengthByte);
			length = lengthBuffer.getIntValue ();

			return length;
		}

		private long parseLongFormLength (CLBuffer dataBuffer, byte [] firstLengthByte)
		{
			long length;

			// For example, a first byte of 0x82 means the next two bytes hold the length.
			int lengthOfLength = firstLengthByte [0] & 0x7F;

			HexBuffer lengthBuffer = new HexBuffer (dataBuffer.readDataBlock (lengthOfLength));
			length = lengthBuffer.getIntValue ();

			return length;
		}

		private byte [] parseTag (CLBuffer dataBuffer)
		{
			CLBuffer buffer = new CLBuffer ();
			buffer.insertDataBlock (dataBuffer.readDataBlock (1));

			// If the low five bits of the first byte are all set, the tag continues, and further
			// bytes are read while their top bit is set. For example, 9F 02 is a two-byte tag:
			// 0x9F has all five low bits set and 0x02 has its top bit clear.
			if ((buffer.getDataBuffer () [0] & 0x1F) == 0x1F) {
				buffer.appendDataBlock (dataBuffer.readDataBlock (1));

				while ((buffer.getDataBuffer () [buffer.getSize () - 1] & 0x80) != 0) {
					buffer.appendDataBlock (dataBuffer.readDataBlock (1));
				}
			}

			return buffer.getDataBuffer ();
		}
	}
}
