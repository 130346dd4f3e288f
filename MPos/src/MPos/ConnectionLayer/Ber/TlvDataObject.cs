/*
 * A node of a BER-TLV tree as built and read by BerTlv. It carries a tag plus either a raw value
 * or an array of children, and isCompound tells which by checking whether children were given. The
 * string constructor stores converted bytes and the int constructor stores a BCD encoding of a
 * given digit count. getAnsValue decodes the value as UTF-8 text and getNumericValue decodes it as
 * BCD. Equality and hashing compare the contents of tag, value and children.
 */
using System;
using System.Linq;
using System.Text;

using MPos.ConnectionLayer.Common;

namespace MPos.ConnectionLayer.Ber
{
	public class TlvDataObject
	{
		private byte [] tag;
		private byte [] value;
		private TlvDataObject [] childrenTlvDataObject;

		public TlvDataObject (byte [] tag, byte [] value)
		{
			this.tag = tag;
			this.value = value;
		}

		public TlvDataObject (byte [] tag, String value) : this (tag, Utility.stringToByteArray (value))
		{
		}

		public TlvDataObject (byte [] tag, TlvDataObject [] childrenTlvDataObject)
		{
			this.tag = tag;
			this.childrenTlvDataObject = childrenTlvDataObject;
		}

		public TlvDataObject (byte [] tag, int value, int size)
		{
			this.tag = tag;
			// size is the number of BCD digits; for example, value 42 with size 4 is stored as the
			// two bytes 00 42.
			this.value = new BcdBuffer (size, value).getBcdBuffer ();
		}

		public byte [] getTag ()
		{
			return tag;
		}

		public byte [] getValue ()
		{
			return value;
		}

		public Object getAnsValue ()
		{
			return Encoding.UTF8.GetString (value, 0, value.Length);
		}

		/// <summary>
		/// size must match the digit count used when encoding, because BcdBuffer uses it to drop a
		/// padding nibble.
		/// </summary>
		public int getNumericValue (int size)
		{
			return new BcdBuffer (size, value).getIntValue ();
		}

		public bool isCompound ()
		{
			// Objects built from a raw value, a string or a number have null children and so are
			// not compound; a compound object has a null value.
			return childrenTlvDataObject != null;
		}

		public TlvDataObject [] getChildrenTlvDataObject ()
		{
			return childrenTlvDataObject;
		}

		public override int GetHashCode ()
		{
			int prime = 31;
			int result = 1;
			// Children hash through their own GetHashCode, so the hash recurses through the whole
			// tree; each byte array is folded with the same multiplier 31.
			result = prime * result + ((childrenTlvDataObject == null) ? 0 : childrenTlvDataObject.Aggregate (1, (h, c) => prime * h + c.GetHashCode ()));
			result = prime * result + ((tag == null) ? 0 : tag.Aggregate (1, (h, b) => prime * h + b));
			result = prime * result + ((value == null) ? 0 : value.Aggregate (1, (h, b) => prime * h + b));
			return result;
		}

		public override bool Equals (Object obj)
		{
			if (this == obj)
				return true;
			if (obj == null)
				return false;
			if (GetType () != obj.GetType ())
				return false;

			TlvDataObject other = (TlvDataObject) obj;
			// Children are compared element by element with their own Equals, so two trees are
			// equal only if every nested tag and value matches.
			if (childrenTlvDataObject == null) {
				if (other.childrenTlvDataObject != null)
					return false;
			}
			else if (other.childrenTlvDataObject == null || !childrenTlvDataObject.SequenceEqual (other.childrenTlvDataObject))
				return false;
			if (tag == null) {
				if (other.tag != null)
					return false;
			}
			else if (other.tag == null || !tag.SequenceEqual (other.tag))
				return false;
			if (value == null) {
				if (other.value != null)
					return false;
			}
			else if (other.value == null || !value.SequenceEqual (other.value))
				return false;
			return true;
		}

		public override String ToString ()
		{
			return "TlvDataObject [tag=" + Utility.byteArrayToHexString (tag) + ", value=" + Utility.byteArrayToHexString (value) + ", childrenTlvDataObject=" + Convert.ToString (childrenTlvDataObject) + "]";
		}

	}
}
