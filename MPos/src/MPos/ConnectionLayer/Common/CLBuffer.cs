/*
 * A growable byte buffer with one cursor, _dataBlockPointer, shared by reads, inserts and
 * overwrites. _size is the logical length, while _dataBuffer may be longer; capacity reports the
 * unused slots. Reads advance the cursor and stop at _size, and inserts shift the bytes after the
 * cursor to the right. appendDataBlock first moves the cursor to the end, so after an append,
 * reads return nothing until the cursor is reset.
 */
using System;

namespace MPos.ConnectionLayer.Common
{
	public class CLBuffer
	{
		private byte [] _dataBuffer;
		private int _dataBlockPointer;
		private int _size;
		/// <summary>
		/// Starting array length, and the number of extra slots added on each reallocation.
		/// </summary>
		private int _initialCapacity;

		public CLBuffer ()
		{
			initialize (new byte [0], 0);
		}

		public CLBuffer (int initialCapacity)
		{
			initialize (new byte [0], initialCapacity);
		}

		public CLBuffer (byte [] dataBuffer)
		{
			initialize (dataBuffer, 0);
		}

		public CLBuffer (byte [] dataBuffer, int initialCapacity)
		{
			initialize (dataBuffer, initialCapacity);
		}

		private void initialize (byte [] dataBuffer, int initialCapacity)
		{
			_initialCapacity = initialCapacity;

			_dataBuffer = new byte [_initialCapacity];

			_size = 0;

			// Inserting moves the cursor past the data, so it is reset afterwards to let reads
			// start at the first byte.
			_dataBlockPointer = 0;
			insertDataBlock (dataBuffer);
			_dataBlockPointer = 0;
		}

		public byte [] readDataBlock (int blockSize)
		{
			// At the end an empty array is returned rather than an exception; a request past the
			// end is cut to the bytes left.
			if (_dataBlockPointer == getSize ()) {
				return new byte [0];
			}

			if (blockSize + _dataBlockPointer > getSize ()) {
				blockSize = getSize () - _dataBlockPointer;
			}

			byte [] dataBlock = Utility.ArrayCopyOfRange (_dataBuffer, _dataBlockPointer, _dataBlockPointer + blockSize);

			_dataBlockPointer += blockSize;

			return dataBlock;
		}


		public int getSize ()
		{
			return _size;
		}

		public byte [] readDataBlock ()
		{
			return readDataBlock (getSize () - _dataBlockPointer);
		}

		public int leftDataBytes ()
		{
			return getSize () - _dataBlockPointer;
		}

		public void appendDataBlock (byte [] dataBlock)
		{
			appendDataBlock (dataBlock, dataBlock.Length);
		}

		public void appendDataBlock (byte [] dataBlock, int dataBlockSize)
		{
			setDataBlockPointer (getSize ());
			insertDataBlock (dataBlock, dataBlockSize);
		}

		public void appendByte (byte b)
		{
			appendDataBlock (new byte [] { b });
		}

		public void insertDataBlock (byte [] dataBlock)
		{
			insertDataBlock (dataBlock, dataBlock.Length);
		}

		public void insertDataBlock (byte [] dataBlock, int dataBlockSize)
		{
			int newSize = getSize () + dataBlockSize;

			// With room to spare, the tail after the cursor moves right in place and the block is
			// written into the gap. Otherwise a new array of the new size plus _initialCapacity is
			// built from the head, the block and the tail.
			if (capacity () >= dataBlock.Length) {
				Array.Copy (_dataBuffer, _dataBlockPointer, _dataBuffer, _dataBlockPointer + dataBlockSize, getSize () - _dataBlockPointer);
				Array.Copy (dataBlock, 0, _dataBuffer, _dataBlockPointer, dataBlockSize);
			}
			else {
				byte [] newBuffer = new byte [newSize + _initialCapacity];

				Array.Copy (_dataBuffer, 0, newBuffer, 0, _dataBlockPointer);
				Array.Copy (dataBlock, 0, newBuffer, _dataBlockPointer, dataBlockSize);
				Array.Copy (_dataBuffer, _dataBlockPointer, newBuffer, _dataBlockPointer + dataBlockSize, getSize () - _dataBlockPointer);

				_dataBuffer = newBuffer;
			}

			_size = newSize;
			// Example: with size 4 and cursor 2, inserting 3 bytes moves bytes 2 and 3 to 5 and 6
			// and writes the block at 2 to 4, leaving size 7 with the cursor at 5.
			_dataBlockPointer += dataBlockSize;
		}

		public void overwriteDataBlock (byte [] dataBlock)
		{
			// Writes over bytes from the cursor onward and grows the buffer only if the block runs
			// past the current end; the array is reallocated every time.
			int newSize = Math.Max (getSize (), _dataBlockPointer + dataBlock.Length);

			byte [] newBuffer = new byte [newSize];
			Array.Copy (_dataBuffer, 0, newBuffer, 0, getSize ());

			Array.Copy (dataBlock, 0, newBuffer, _dataBlockPointer, dataBlock.Length);

			_dataBuffer = newBuffer;
			_size = newSize;
			_dataBlockPointer += dataBlock.Length;
		}

		public byte [] getDataBuffer ()
		{
			// Returns a new array holding the first _size bytes, so changes to it do not touch the
			// buffer.
			byte [] dataBuffer = new byte [getSize ()];
			Array.Copy (_dataBuffer, 0, dataBuffer, 0, getSize ());

			return dataBuffer;
		}

		public void setDataBlockPointer (int dataBlockPointer)
		{
			_dataBlockPointer = dataBlockPointer;
		}

		public int getDataBlockPointer ()
		{
			return _dataBlockPointer;
		}

		public void delete ()
		{
			// Truncates at the cursor, dropping everything after it.
			int newSize = _dataBlockPointer;

			byte [] newBuffer = new byte [newSize];
			Array.Copy (_dataBuffer, 0, newBuffer, 0, newSize);

			_dataBuffer = newBuffer;
			_size = newSize;
		}

		public void deleteBefore ()
		{
			// Drops everything before the cursor and resets the cursor to 0, keeping only the
			// unread bytes.
			int newSize = getSize () - _dataBlockPointer;

			byte [] newBuffer = new byte [newSize];
			Array.Copy (_dataBuffer, _dataBlockPointer, newBuffer, 0, newSize);

			_dataBuffer = newBuffer;
			_size = newSize;
			_dataBlockPointer = 0;
		}

		public void fill (byte byteValue, int count)
		{
			byte [] fillBuffer = new byte [count];
			Utility.ArrayFill (fillBuffer, byteValue);

			appendDataBlock (fillBuffer);
		}

		public void clear ()
		{
			// Moving the cursor to 0 first makes delete truncate the buffer to empty.
			setDataBlockPointer (0);
			delete ();
		}

		public int capacity ()
		{
			return _dataBuffer.Length - _size;
		}
	}
}
