/*
 * Decompresses a raw DEFLATE bit stream from one stream into another. DecompressTo pulls output
 * through Inflater.Read in 4096-byte chunks until Read returns 0. Inflater reads each block
 * header, then decodes stored, fixed-code or dynamic-code blocks through a BitReader that hands
 * out bits least-significant first. Every produced byte is also written to an OutputWindow ring,
 * and back-references copy from that ring. A copy that does not fit the caller's buffer is kept in
 * pendingLength and pendingDistance and resumes on the next Read; malformed input raises
 * InvalidOperationException.
 */
using System;
using System.IO;

internal sealed class StreamCopier
{
	public StreamCopier()
	{
	}

	public static void DecompressTo(Stream input, Stream output)
	{
		byte[] buffer = new byte[4096];
		Inflater inflater = new Inflater(input);
		while (true)
		{
			int read = inflater.Read(buffer, 0, buffer.Length);
			if (read <= 0)
			{
				return;
			}
			output.Write(buffer, 0, read);
		}
	}

	/// <summary>
	/// Decoder state persists across Read calls, so one Inflater must be read sequentially from a
	/// single input stream.
	/// </summary>
	public sealed class Inflater
	{
		private BitReader bits;

		private BlockCodes codes;

		private bool isFinalBlock;

		private int storedRemaining;

		private long blockStartBit;

		private long blockEndBit;

		private bool endOfStream;

		private int pendingLength;

		private bool blockDone;

		/// <summary>
		/// Back-references may reach only as far back as this ring holds; older output is
		/// overwritten.
		/// </summary>
		private OutputWindow window = new OutputWindow(32769);

		/// <summary>
		/// A value of -1 means no block is open, so Read must parse a header before decoding.
		/// </summary>
		private int blockType = -1;

		private int pendingDistance = -1;

		public Inflater(Stream input)
		{
			bits = new BitReader(input);
		}

		public int Read(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
			{
				throw new ArgumentNullException();
			}
			// Once endOfStream is set, every later call returns 0 without touching the input.
			if (count == 0 || endOfStream)
			{
				return 0;
			}
			int total = 0;
			while (total < count)
			{
				// This loops, so each call to ReadBlockHeader either opens a block or reports that
				// the final block is already done.
				while (blockType < 0 && !endOfStream)
				{
					endOfStream = !ReadBlockHeader();
				}
				if (endOfStream)
				{
					break;
				}
				int read = InflateBlock(buffer, offset + total, count - total);
				if (read > 0)
				{
					total += read;
				}
				else
				{
					// A zero result means the current block is exhausted, so the next pass reads a
					// new header instead of returning early.
					blockType = -1;
				}
			}
			return total;
		}

		private bool ReadBlockHeader()
		{
			if (isFinalBlock)
			{
				return false;
			}
			blockStartBit = bits.BitPosition;
			// The header is three bits: one final-block flag, then a two-bit block type.
			isFinalBlock = bits.ReadBits(1) > 0;
			blockType = bits.ReadBits(2);
			switch (blockType)
			{
			case 0:
			{
				// A stored block starts on a byte boundary, so the rest of the current byte is
				// discarded before the length fields.
				bits.AlignToByte();
				int length = bits.ReadBits(16);
				int inverted = bits.ReadBits(16);
				// The 16-bit length must share no set bits with its complement field. For example,
				// length 5 passes with 0xFFFA because 5 & ~0xFFFA is still 5.
				if ((length & ~inverted) != length)
				{
					throw new InvalidOperationException();
				}
				storedRemaining = length;
				codes = null;
				// Stored blocks never use the Huffman loop; the block ends when storedRemaining
				// reaches 0 and InflateBlock returns 0.
				blockDone = true;
				break;
			}
			case 1:
				storedRemaining = 0;
				codes = InflateTables.FixedBlockCodes;
				blockDone = false;
				break;
			case 2:
			{
				CodeLengthEntry[] literalLengths;
				CodeLengthEntry[] distanceLengths;
				ReadDynamicTables(bits, out literalLengths, out distanceLengths);
				storedRemaining = 0;
				codes = InflateTables.BuildBlockCodes(literalLengths, distanceLengths);
				blockDone = false;
				break;
			}
			default:
				throw new InvalidOperationException();
			}
			blockEndBit = bits.BitPosition;
			return true;
		}

		private int InflateBlock(byte[] buffer, int offset, int count)
		{
			int start = offset;
			if (blockType == 0)
			{
				if (storedRemaining > 0)
				{
					// Copies at most what the caller asked for, so a long stored block is spread
					// over several Read calls.
					int stored = Math.Min(count, storedRemaining);
					bits.ReadBytes(buffer, offset, stored);
					window.WriteBytes(buffer, offset, stored);
					storedRemaining -= stored;
					count -= stored;
					offset += stored;
				}
			}
			else if (!blockDone)
			{
				// A back-reference cut short by the previous call is finished first, before any
				// new symbol is decoded.
				if (pendingLength > 0)
				{
					CopyPending(buffer, ref offset, ref count);
				}
				if (count > 0)
				{
					do
					{
						int symbol = DecodeSymbol(bits, codes.LiteralTree);
						// Symbol 256 ends the block; symbols below it are literal bytes and 257 to
						// 285 start a length/distance pair.
						blockDone = symbol == 256;
						if (blockDone)
						{
							break;
						}
						if (symbol < 256)
						{
							buffer[offset++] = (byte)symbol;
							window.WriteByte((byte)symbol);
							count--;
						}
						else if (symbol <= 285)
						{
							int length = DecodeLength(bits, symbol);
							int distance = DecodeDistance(bits, codes.DistanceTree);
							// A distance larger than all output so far would point before the
							// start of the data.
							if (distance > window.BytesWritten)
							{
								throw new InvalidOperationException();
							}
							pendingDistance = distance;
							pendingLength = length;
							CopyPending(buffer, ref offset, ref count);
						}
					}
					while (count > 0);
				}
			}
			blockEndBit = bits.BitPosition;
			return offset - start;
		}

		private void CopyPending(byte[] buffer, ref int offset, ref int count)
		{
			// history holds at most distance bytes. When length exceeds distance, the copy
			// overlaps its own output and is produced by repeating that chunk. For example,
			// distance 1 and length 4 give one byte written four times.
			int length = Math.Min(pendingLength, count);
			byte[] history = window.CopyHistory(pendingDistance, Math.Min(length, pendingDistance));
			// Any part not written now stays in pendingLength for the next call; pendingDistance
			// is reused unchanged.
			count -= length;
			pendingLength -= length;
			while (length > history.Length)
			{
				Array.Copy(history, 0, buffer, offset, history.Length);
				offset += history.Length;
				length -= history.Length;
				window.WriteBytes(history, 0, history.Length);
			}
			Array.Copy(history, 0, buffer, offset, length);
			offset += length;
			window.WriteBytes(history, 0, length);
		}

		/// <summary>
		/// Decompresses and discards count bytes, and returns false if the stream ended first.
		/// </summary>
		public bool Skip(int count)
		{
			byte[] buffer = new byte[1024];
			while (count > 0)
			{
				int read = Read(buffer, 0, Math.Min(1024, count));
				if (read <= 0)
				{
					break;
				}
				count -= read;
			}
			return count <= 0;
		}

		public void Drain()
		{
			byte[] buffer = new byte[1024];
			while (Read(buffer, 0, 1024) > 0)
			{
			}
		}

		/// <summary>
		/// Walks the tree one bit at a time: a 1 bit follows One and a 0 bit follows Zero, until a
		/// leaf is reached. A null branch means the bits match no code.
		/// </summary>
		private static int DecodeSymbol(BitReader reader, HuffmanNode node)
		{
			while (node != null && !node.IsLeaf)
			{
				node = (reader.ReadBits(1) > 0) ? node.One : node.Zero;
			}
			if (node == null)
			{
				throw new InvalidOperationException();
			}
			return node.Symbol;
		}

		private static int DecodeLength(BitReader reader, int symbol)
		{
			int baseLength;
			int extraBits;
			InflateTables.LengthSymbolBase(symbol, out baseLength, out extraBits);
			if (extraBits > 0)
			{
				return baseLength + reader.ReadBits(extraBits);
			}
			return baseLength;
		}

		private static int DecodeDistance(BitReader reader, HuffmanNode node)
		{
			int symbol = DecodeSymbol(reader, node);
			// Only distance symbols 0 to 29 have a base and extra-bit count in the tables.
			if (symbol > 29)
			{
				throw new InvalidOperationException();
			}
			int baseDistance = InflateTables.DistanceBase[symbol];
			int extraBits = InflateTables.DistanceExtra[symbol];
			if (extraBits <= 0)
			{
				return baseDistance;
			}
			return baseDistance + reader.ReadBits(extraBits);
		}

		private void ReadDynamicTables(BitReader reader, out CodeLengthEntry[] literalLengths, out CodeLengthEntry[] distanceLengths)
		{
			// The three count fields are stored with offsets of 257, 1 and 4, so the smallest
			// encodable counts are 257, 1 and 4.
			int literalCount = reader.ReadBits(5) + 257;
			int distanceCount = reader.ReadBits(5) + 1;
			int codeLengthCount = reader.ReadBits(4) + 4;
			if (literalCount > 286)
			{
				throw new InvalidOperationException();
			}
			int[] order = InflateTables.CodeLengthOrder;
			int[] codeLengths = new int[19];
			// Code-length code lengths arrive in the permuted order from CodeLengthOrder; any of
			// the 19 that are not sent stay 0.
			for (int i = 0; i < codeLengthCount; i++)
			{
				codeLengths[order[i]] = reader.ReadBits(3);
			}
			CodeLengthEntry[] entries = InflateTables.CanonicalCodes(codeLengths);
			HuffmanNode tree = InflateTables.BuildTree(entries);
			// Literal and distance lengths are decoded as one run, so a repeat code may cross from
			// the literal part into the distance part before the array is split.
			int[] lengths = ReadCodeLengths(reader, tree, literalCount + distanceCount);
			literalLengths = new CodeLengthEntry[literalCount];
			for (int j = 0; j < literalCount; j++)
			{
				literalLengths[j].Length = lengths[j];
			}
			InflateTables.AssignCanonicalCodes(literalLengths);
			distanceLengths = new CodeLengthEntry[distanceCount];
			for (int k = 0; k < distanceCount; k++)
			{
				distanceLengths[k].Length = lengths[k + literalCount];
			}
			InflateTables.AssignCanonicalCodes(distanceLengths);
		}

		private static int[] ReadCodeLengths(BitReader reader, HuffmanNode tree, int count)
		{
			int[] lengths = new int[count];
			for (int i = 0; i < count; i++)
			{
				int symbol = DecodeSymbol(reader, tree);
				if (symbol < 16)
				{
					lengths[i] = symbol;
				}
				else if (symbol == 16)
				{
					// Symbol 16 repeats the previous length 3 to 6 times.
					int repeat = reader.ReadBits(2) + 3;
					if (repeat + i > lengths.Length)
					{
						throw new InvalidOperationException();
					}
					for (int j = 0; j < repeat; j++)
					{
						lengths[i + j] = lengths[i - 1];
					}
					i += repeat - 1;
				}
				else if (symbol == 17)
				{
					int repeat = reader.ReadBits(3) + 3;
					if (repeat + i > lengths.Length)
					{
						throw new InvalidOperationException();
					}
					// Symbols 17 and 18 write zeros; skipping the slots is enough because new int
					// arrays start zeroed.
					i += repeat - 1;
				}
				else if (symbol == 18)
				{
					int repeat = reader.ReadBits(7) + 11;
					if (repeat + i > lengths.Length)
					{
						throw new InvalidOperationException();
					}
					i += repeat - 1;
				}
				else
				{
					throw new InvalidOperationException();
				}
			}
			return lengths;
		}
	}

	private sealed class BitReader
	{
		private uint bitBuffer;

		private int bitsConsumed;

		private int bitsAvailable;

		private Stream stream;

		internal long BitPosition;

		internal BitReader(Stream input)
		{
			this.stream = input;
		}

		/// <summary>
		/// Refills whole bytes only as needed, so fewer than 8 unread bits stay buffered between
		/// calls. For example, with 3 bits left and a request for 16, needed is 13 and two bytes
		/// are read. If the stream has ended, ReadByte returns -1 and the checked cast throws
		/// OverflowException.
		/// </summary>
		internal int ReadBits(int count)
		{
			this.BitPosition += count;
			int needed = count - (this.bitsAvailable - this.bitsConsumed);
			while (needed > 0)
			{
				this.bitBuffer |= checked((uint)this.stream.ReadByte()) << this.bitsAvailable;
				this.bitsAvailable += 8;
				needed -= 8;
			}
			int result = (int)(this.bitBuffer >> this.bitsConsumed) & ((1 << count) - 1);
			this.bitsConsumed += count;
			if (this.bitsAvailable == this.bitsConsumed)
			{
				this.bitsAvailable = (this.bitsConsumed = 0);
				this.bitBuffer = 0u;
			}
			else if (this.bitsConsumed >= 8)
			{
				this.bitBuffer >>= this.bitsConsumed;
				this.bitsAvailable -= this.bitsConsumed;
				this.bitsConsumed = 0;
			}
			return result;
		}

		/// <summary>
		/// Drops the partial byte still buffered and counts the skipped bits in BitPosition.
		/// </summary>
		internal void AlignToByte()
		{
			if (this.bitsAvailable != this.bitsConsumed)
			{
				this.BitPosition += this.bitsAvailable - this.bitsConsumed;
			}
			this.bitsAvailable = (this.bitsConsumed = 0);
			this.bitBuffer = 0u;
		}

		internal void ReadBytes(byte[] buffer, int offset, int count)
		{
			// Bytes are read straight from the stream, which is correct only when no bits are left
			// in the buffer.
			if (this.bitsAvailable != this.bitsConsumed)
			{
				throw new InvalidOperationException();
			}
			int total = 0;
			int read;
			while (total < count && (read = this.stream.Read(buffer, offset + total, count - total)) > 0)
			{
				total += read;
			}
			this.BitPosition += total << 3;
			if (total != count)
			{
				throw new InvalidOperationException();
			}
		}
	}

	private sealed class OutputWindow
	{
		private byte[] buffer;

		private int position;

		internal int WindowSize;

		internal long BytesWritten;

		internal OutputWindow(int size)
		{
			this.WindowSize = size;
			this.buffer = new byte[size];
		}

		internal void WriteByte(byte value)
		{
			this.buffer[this.position++] = value;
			if (this.position >= this.WindowSize)
			{
				this.position = 0;
			}
			this.BytesWritten += 1L;
		}

		internal void WriteBytes(byte[] data, int offset, int count)
		{
			this.BytesWritten += count;
			// When the input is at least as large as the ring, only its last WindowSize bytes are
			// kept, with the oldest placed at index 0.
			if (count >= this.WindowSize)
			{
				Array.Copy(data, offset + count - this.WindowSize, this.buffer, 0, this.WindowSize);
				this.position = 0;
				return;
			}
			if (this.position + count > this.WindowSize)
			{
				int first = this.WindowSize - this.position;
				int rest = this.position + count - this.WindowSize;
				Array.Copy(data, offset, this.buffer, this.position, first);
				Array.Copy(data, offset + first, this.buffer, 0, rest);
				this.position = rest;
				return;
			}
			Array.Copy(data, offset, this.buffer, this.position, count);
			this.position += count;
			if (this.position == this.WindowSize)
			{
				this.position = 0;
			}
		}

		/// <summary>
		/// Returns length bytes beginning distance bytes behind the write position, wrapping around
		/// the ring. For example, with position 3, distance 5 and length 4, tail is 2, so two bytes
		/// come from the end of the ring and two from index 0.
		/// </summary>
		internal byte[] CopyHistory(int distance, int length)
		{
			byte[] history = new byte[length];
			if (this.position >= distance)
			{
				Array.Copy(this.buffer, this.position - distance, history, 0, length);
				return history;
			}
			int tail = distance - this.position;
			if (tail >= length)
			{
				Array.Copy(this.buffer, this.WindowSize - tail, history, 0, length);
				return history;
			}
			Array.Copy(this.buffer, this.WindowSize - tail, history, 0, tail);
			Array.Copy(this.buffer, 0, history, tail, length - tail);
			return history;
		}
	}
}
