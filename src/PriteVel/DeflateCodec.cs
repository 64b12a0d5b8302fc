/*
 * Compresses bytes into a DEFLATE bit stream through a write-only Stream. CompressionStream
 * collects writes into 8192-byte chunks and passes them to BlockEncoder.CompressBlock.
 * CompressBlock runs MatchFinder to turn the bytes into literal and length/distance symbols, sizes
 * the block as stored, fixed-Huffman and dynamic-Huffman, and writes the smallest through
 * BitWriter. MatchFinder keeps earlier input in a SlidingWindow and a HashChain between calls, so
 * matches can reach back into previous blocks. The BitWriter's partly filled byte also carries
 * over from one block to the next. Flush writes an empty stored block, and Dispose ends the stream
 * with a final block.
 */
using System;
using System.Collections;
using System.IO;

internal sealed partial class DeflateCodec
{
    /// <summary>
    /// Only Write, Flush and Dispose/Close do work; reading, seeking and length queries throw
    /// NotSupportedException.
    /// </summary>
    public sealed class CompressionStream : Stream, IDisposable
    {
        /// <summary>
        /// Chunk size for small writes. A single write of at least this many bytes skips the buffer
        /// and goes straight to the encoder.
        /// </summary>
        private const int BufferSize = 8192;
        private Stream baseStream;
        /// <summary>
        /// When true, Dispose finishes the DEFLATE data but does not close the base stream.
        /// </summary>
        private bool leaveOpen;
        /// <summary>
        /// Cleared by Dispose. Write and Flush check it through EnsureOpen.
        /// </summary>
        private bool isOpen;
        private BlockEncoder encoder;
        /// <summary>
        /// Holds the bytes of small writes until BufferSize is reached, or until Flush or Dispose.
        /// Set to null on dispose.
        /// </summary>
        private byte[] pendingData;
        private int pendingCount;

        public CompressionStream(Stream stream) : this(stream, false)
        {
        }

        /// <summary>
        /// The encoder is bound to the same stream that BaseStream returns, so compressed output
        /// goes to the caller's stream.
        /// </summary>
        public CompressionStream(Stream stream, bool leaveOpen)
        {
            if (stream == null)
            {
                throw new ArgumentNullException();
            }
            this.baseStream = stream;
            this.leaveOpen = leaveOpen;
            this.isOpen = true;
            this.pendingData = new byte[BufferSize];
            this.encoder = new BlockEncoder(stream);
        }

        public Stream BaseStream
        {
            get
            {
                return this.baseStream;
            }
        }

        public override bool CanSeek
        {
            get
            {
                return false;
            }
        }

        public override bool CanRead
        {
            get
            {
                return false;
            }
        }

        public override bool CanWrite
        {
            get
            {
                return true;
            }
        }

        public override long Length
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public override long Position
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        private void EnsureOpen()
        {
            if (!this.isOpen)
            {
                throw new InvalidOperationException("Stream is closed.");
            }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Either buffers the bytes or compresses them at once. In both cases bytes reach the
        /// encoder in the order they were written.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            if (count < 0 || count > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("count");
            }
            if (offset < 0 || offset > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("offset");
            }
            if (offset + count > buffer.Length)
            {
                throw new ArgumentException("offset + count out of buffer");
            }
            this.EnsureOpen();
            // Empties the buffer before any write that would overflow it. This means a write of
            // BufferSize or more always finds the buffer empty, so direct compression cannot
            // overtake bytes that are still buffered.
            if (this.pendingCount + count > BufferSize)
            {
                this.FlushBuffer();
            }
            // Large writes are cut into MaxBlockSize pieces, because CompressBlock rejects
            // anything longer. The last piece is 1 to 32768 bytes. For example, 70000 bytes become
            // blocks of 32768, 32768 and 4464.
            if (count >= BufferSize)
            {
                int done = 0;
                for (; count - done > BlockEncoder.MaxBlockSize; done += BlockEncoder.MaxBlockSize)
                {
                    this.encoder.CompressBlock(buffer, offset + done, BlockEncoder.MaxBlockSize, false);
                }
                this.encoder.CompressBlock(buffer, offset + done, count - done, false);
                return;
            }
            Array.Copy(buffer, offset, this.pendingData, this.pendingCount, count);
            this.pendingCount += count;
            // A buffer that becomes exactly full is compressed now instead of waiting for the next
            // write.
            if (this.pendingCount == BufferSize)
            {
                this.FlushBuffer();
            }
        }

        /// <summary>
        /// Compresses the buffered bytes as one non-final block. With nothing buffered it writes
        /// nothing.
        /// </summary>
        private void FlushBuffer()
        {
            if (this.pendingCount > 0)
            {
                this.encoder.CompressBlock(this.pendingData, 0, this.pendingCount, false);
                this.pendingCount = 0;
            }
        }

        /// <summary>
        /// Sync flush: the pending data is followed by an empty stored block. That block ends on a
        /// byte boundary, so a reader of BaseStream can decode everything written so far. The base
        /// stream is then flushed too.
        /// </summary>
        public override void Flush()
        {
            this.EnsureOpen();
            if (this.pendingCount > 0)
            {
                this.FlushBuffer();
            }
            this.encoder.WriteBlockEnd(true, false);
            this.BaseStream.Flush();
        }

        /// <summary>
        /// Ends the DEFLATE data. Buffered bytes become the final block. With nothing buffered, an
        /// empty fixed-Huffman block with the final bit set holds only the end-of-block code.
        /// </summary>
        private void Finish()
        {
            if (this.pendingCount > 0)
            {
                this.encoder.CompressBlock(this.pendingData, 0, this.pendingCount, true);
                return;
            }
            this.encoder.WriteBlockEnd(false, true);
        }

        protected override void Dispose(bool disposing)
        {
            // The isOpen check means a second Dispose or Close does not write a second final block
            // or close the base stream again.
            if (this.isOpen)
            {
                this.Finish();
                this.pendingData = null;
                this.encoder = null;
                if (!this.leaveOpen)
                {
                    this.baseStream.Close();
                    this.baseStream = null;
                }
                this.isOpen = false;
            }
            base.Dispose(disposing);
        }
    }

    private sealed partial class BlockEncoder
    {
        /// <summary>
        /// Largest input one block may cover. It also equals the size of the match window, so a
        /// slid window plus one full block fills the 65536-byte SlidingWindow exactly.
        /// </summary>
        public const int MaxBlockSize = 32768;
        private Stream outputStream;
        private BitWriter bitWriter;
        private MatchFinder matchFinder;

        public Stream OutputStream
        {
            get
            {
                return this.outputStream;
            }
        }

        /// <summary>
        /// Walks the symbol list in the layout SymbolBuffer builds. A value of 256 or less is one
        /// entry: a literal byte or the end-of-block marker. A larger value starts a 4-entry match
        /// (length code, length extra value, distance code, distance extra value) with 2 entries in
        /// extras. extraBits is the total of all extra-bit widths, which is the same under every
        /// Huffman table.
        /// </summary>
        internal void CountSymbols(SymbolBuffer symbols, out int[] literalCounts, out int[] distanceCounts, out int extraBits)
        {
            literalCounts = new int[286];
            distanceCounts = new int[30];
            extraBits = 0;
            int index = 0;
            int extraIndex = 0;
            while (index < symbols.literals.Count)
            {
                ushort symbol = (ushort)symbols.literals[index];
                if (symbol <= 256)
                {
                    literalCounts[symbol]++;
                    index++;
                    continue;
                }
                literalCounts[symbol]++;
                distanceCounts[(ushort)symbols.literals[index + 2]]++;
                index += 4;
                // The two extras entries are bit widths, not values, so adding them gives the
                // extra-bit cost of this match.
                extraBits += (byte)symbols.extras[extraIndex] + (byte)symbols.extras[extraIndex + 1];
                extraIndex += 2;
            }
        }

        /// <summary>
        /// Writes a block with no data. It starts with the final bit (BFINAL), then the block type
        /// (BTYPE).
        /// </summary>
        public void WriteBlockEnd(bool syncFlush, bool isFinal)
        {
            this.bitWriter.WriteBit(isFinal);
            // BTYPE 00 (stored), padding to a byte boundary, then LEN 0 and its one's complement
            // 0xFFFF: an empty stored block, used as a flush point.
            if (syncFlush)
            {
                this.bitWriter.WriteBits(0, 2);
                this.bitWriter.AlignToByte();
                this.bitWriter.WriteBits(0, 16);
                this.bitWriter.WriteBits(65535, 16);
            }
            else
            {
                // BTYPE 01 (fixed Huffman), followed only by the fixed code for end-of-block
                // (symbol 256).
                this.bitWriter.WriteBits(1, 2);
                CodeLengthEntry endCode = InflateTables.FixedLiteralCodes[256];
                this.bitWriter.WriteCode(endCode.Code, endCode.Length);
            }
            // After the final block, any partial byte is padded and written so the last bits reach
            // the stream.
            if (isFinal)
            {
                this.bitWriter.AlignToByte();
            }
        }

        /// <summary>
        /// Compresses one block and writes it in the cheapest of the three DEFLATE block types. The
        /// 3 header bits (BFINAL and BTYPE) are left out of every cost, so comparing the costs is
        /// fair.
        /// </summary>
        public void CompressBlock(byte[] data, int offset, int count, bool isFinal)
        {
            if (count > MaxBlockSize)
            {
                throw new ArgumentOutOfRangeException();
            }
            // MatchFinder adds these bytes to its window even when the block ends up stored, so
            // later blocks can still match against them.
            SymbolBuffer symbols = this.matchFinder.Deflate(data, offset, count);
            if (symbols == null)
            {
                throw new InvalidOperationException();
            }
            // symbolCount is the number of input bytes the symbols cover: 1 per literal, the match
            // length per match. A mismatch means the symbols would not decode back to these bytes.
            if (symbols.symbolCount != count)
            {
                throw new InvalidOperationException();
            }
            // The end-of-block symbol must be added before counting so that it gets a Huffman
            // code.
            symbols.EndBlock();
            int[] literalCounts;
            int[] distanceCounts;
            int extraBits;
            this.CountSymbols(symbols, out literalCounts, out distanceCounts, out extraBits);
            int[] literalLengths = InflateTables.HuffmanLengths(literalCounts);
            int[] distanceLengths = InflateTables.HuffmanLengths(distanceCounts);
            // Stored cost: 4 bytes for LEN and NLEN plus the raw data, then padding to a byte
            // boundary after the 3 header bits. PendingBits is the number of free bits in the
            // current partial byte. With 0 free, the header starts a new byte and leaves 5 padding
            // bits. With 5 free, it leaves 2.
            int storedBits = (4 + count) * 8;
            if (this.bitWriter.PendingBits < 3)
            {
                storedBits += 5 + this.bitWriter.PendingBits;
            }
            else
            {
                storedBits += this.bitWriter.PendingBits - 3;
            }
            int dynamicBits = InflateTables.CodedBits(literalLengths, literalCounts) + InflateTables.CodedBits(distanceLengths, distanceCounts) + extraBits;
            int fixedBits = InflateTables.FixedCodedBits(literalCounts, distanceCounts) + extraBits;
            // The dynamic header is estimated only when the coded data alone already beats both
            // other types. Otherwise dynamic cannot win, and the estimate is skipped.
            bool skipDynamic = fixedBits <= dynamicBits || storedBits <= dynamicBits;
            if (!skipDynamic)
            {
                int dynamicTotal = dynamicBits + this.EstimateDynamicHeaderBits(literalLengths, distanceLengths);
                skipDynamic = fixedBits <= dynamicTotal || storedBits <= dynamicTotal;
            }
            // On a tie between stored and fixed, fixed is chosen.
            bool storedSmaller = storedBits < fixedBits;
            this.bitWriter.WriteBit(isFinal);
            // Stored layout: BTYPE 00, padding, LEN and NLEN = ~LEN & 0xFFFF. Example: count 5
            // gives 0x0005 and 0xFFFA. The raw bytes then follow.
            if (storedSmaller && skipDynamic)
            {
                this.bitWriter.WriteBits(0, 2);
                this.bitWriter.AlignToByte();
                int length = count;
                int complement = ~count & 65535;
                this.bitWriter.WriteBits(length, 16);
                this.bitWriter.WriteBits(complement, 16);
                this.bitWriter.AlignToByte();
                // The raw bytes are written straight to OutputStream and do not pass through the
                // bit buffer. This is only correct because the writer was byte-aligned just
                // before.
                this.WriteStored(data, offset, count);
            }
            else
            {
                CodeLengthEntry[] literalCodes;
                CodeLengthEntry[] distanceCodes;
                if (skipDynamic)
                {
                    this.bitWriter.WriteBits(1, 2);
                    literalCodes = InflateTables.FixedLiteralCodes;
                    distanceCodes = InflateTables.FixedDistanceCodes;
                }
                else
                {
                    // BTYPE 10. The header that describes the code lengths must come before any
                    // symbol coded with them.
                    this.bitWriter.WriteBits(2, 2);
                    this.WriteDynamicHeader(literalLengths, distanceLengths);
                    literalCodes = InflateTables.CanonicalCodes(literalLengths);
                    distanceCodes = InflateTables.CanonicalCodes(distanceLengths);
                }
                this.WriteSymbols(symbols, literalCodes, distanceCodes);
            }
            // After a final block, any partial byte is padded and written so the last bits reach
            // the stream.
            if (isFinal)
            {
                this.bitWriter.AlignToByte();
            }
        }

        /// <summary>
        /// Emits the symbol list with the chosen tables. Huffman codes go through WriteCode, which
        /// reverses their bits. Extra-bit values go through WriteBits in their plain order.
        /// extraIndex moves once per extra value, in step with the 4-entry match layout.
        /// </summary>
        private void WriteSymbols(SymbolBuffer symbols, CodeLengthEntry[] literalCodes, CodeLengthEntry[] distanceCodes)
        {
            int index = 0;
            int extraIndex = 0;
            while (index < symbols.literals.Count)
            {
                int symbol = (ushort)symbols.literals[index];
                CodeLengthEntry code;
                if (symbol <= 256)
                {
                    code = literalCodes[symbol];
                    this.bitWriter.WriteCode(code.Code, code.Length);
                    index++;
                    continue;
                }
                code = literalCodes[symbol];
                this.bitWriter.WriteCode(code.Code, code.Length);
                // A zero width means this length or distance has no extra bits, so nothing is
                // written for it.
                if ((byte)symbols.extras[extraIndex] > 0)
                {
                    this.bitWriter.WriteBits((ushort)symbols.literals[index + 1], (byte)symbols.extras[extraIndex]);
                }
                index += 2;
                extraIndex++;
                code = distanceCodes[(ushort)symbols.literals[index]];
                this.bitWriter.WriteCode(code.Code, code.Length);
                if ((byte)symbols.extras[extraIndex] > 0)
                {
                    this.bitWriter.WriteBits((ushort)symbols.literals[index + 1], (byte)symbols.extras[extraIndex]);
                }
                index += 2;
                extraIndex++;
            }
        }

        /// <summary>
        /// Raw block bytes. The caller must have aligned the bit writer first.
        /// </summary>
        private void WriteStored(byte[] data, int offset, int count)
        {
            this.OutputStream.Write(data, offset, count);
        }

        /// <summary>
        /// Writes the HLIT, HDIST and HCLEN fields, the code-length code lengths, and the
        /// run-length-coded literal and distance code lengths.
        /// </summary>
        private void WriteDynamicHeader(int[] literalLengths, int[] distanceLengths)
        {
            int[] codeLengthCounts = new int[19];
            int literalCount = 286;
            // Trailing unused codes are trimmed. At least 257 literal/length codes are kept,
            // because HLIT stores count - 257. At least 1 distance code is kept, because HDIST
            // stores count - 1.
            while (literalCount > 257 && literalLengths[literalCount - 1] == 0)
            {
                literalCount--;
            }
            int distanceCount = 30;
            while (distanceCount > 1 && distanceLengths[distanceCount - 1] == 0)
            {
                distanceCount--;
            }
            // The literal and distance lengths are run-length encoded as one sequence, so a run of
            // repeated lengths can cross from one table into the other.
            int[] combined = new int[literalCount + distanceCount];
            Array.Copy(literalLengths, 0, combined, 0, literalCount);
            Array.Copy(distanceLengths, 0, combined, literalCount, distanceCount);
            int[] encoded = InflateTables.RunLengthEncode(combined, 0, combined.Length);
            // In the RunLengthEncode output, symbols 16 and above are each followed by their
            // repeat value. The value is skipped here so that only symbols are counted.
            for (int i = 0; i < encoded.Length; i++)
            {
                codeLengthCounts[encoded[i]]++;
                if (encoded[i] >= 16)
                {
                    i++;
                }
            }
            // The code-length code lengths are capped at 7, because each one is written in a 3-bit
            // field.
            int[] codeLengthLengths = InflateTables.HuffmanLengths(codeLengthCounts, 7);
            int[] order = InflateTables.CodeLengthOrder;
            int codeLengthCount = 19;
            // The lengths are sent in CodeLengthOrder, and trailing zeros in that order are
            // dropped. At least 4 are kept, since HCLEN stores count - 4.
            while (codeLengthCount > 4 && codeLengthLengths[order[codeLengthCount - 1]] == 0)
            {
                codeLengthCount--;
            }
            int literalHeader = literalCount - 257;
            int distanceHeader = distanceCount - 1;
            int codeLengthHeader = codeLengthCount - 4;
            CodeLengthEntry[] codeLengthCodes = InflateTables.CanonicalCodes(codeLengthLengths);
            this.bitWriter.WriteBits(literalHeader, 5);
            this.bitWriter.WriteBits(distanceHeader, 5);
            this.bitWriter.WriteBits(codeLengthHeader, 4);
            for (int i = 0; i < codeLengthCount; i++)
            {
                this.bitWriter.WriteBits(codeLengthLengths[order[i]], 3);
            }
            // Each symbol is written with its code. A repeat symbol is followed by its value, with
            // the width CodeLengthExtraBits gives for that symbol.
            for (int i = 0; i < encoded.Length; i++)
            {
                int symbol = encoded[i];
                CodeLengthEntry code = codeLengthCodes[symbol];
                this.bitWriter.WriteCode(code.Code, code.Length);
                if (symbol >= 16)
                {
                    i++;
                    this.bitWriter.WriteBits(encoded[i], InflateTables.CodeLengthExtraBits(symbol));
                }
            }
        }

        /// <summary>
        /// Estimates the size of a dynamic header in bits from the same trimmed tables. The result
        /// is used only to choose the block type; nothing is written.
        /// </summary>
        private int EstimateDynamicHeaderBits(int[] literalLengths, int[] distanceLengths)
        {
            int[] counts = new int[19];
            int extraBits = 0;
            int literalCount = 286;
            while (literalCount > 257 && literalLengths[literalCount - 1] == 0)
            {
                literalCount--;
            }
            int[] encodedLiterals = InflateTables.RunLengthEncode(literalLengths, 0, literalCount);
            for (int i = 0; i < encodedLiterals.Length; i++)
            {
                counts[encodedLiterals[i]]++;
                if (encodedLiterals[i] >= 16)
                {
                    extraBits += InflateTables.CodeLengthExtraBits(encodedLiterals[i]);
                    i++;
                }
            }
            int distanceCount = 30;
            while (distanceCount > 1 && distanceLengths[distanceCount - 1] == 0)
            {
                distanceCount--;
            }
            int[] encodedDistances = InflateTables.RunLengthEncode(distanceLengths, 0, distanceCount);
            for (int i = 0; i < encodedDistances.Length; i++)
            {
                counts[encodedDistances[i]]++;
                if (encodedDistances[i] >= 16)
                {
                    extraBits += InflateTables.CodeLengthExtraBits(encodedDistances[i]);
                    i++;
                }
            }
            int[] codeLengthLengths = InflateTables.HuffmanLengths(counts);
            int codeLengthBits = InflateTables.CodedBits(counts, codeLengthLengths);
            int[] order = InflateTables.CodeLengthOrder;
            int codeLengthCount = 19;
            while (codeLengthCount > 4 && codeLengthLengths[order[codeLengthCount - 1]] == 0)
            {
                codeLengthCount--;
            }
            int codeLengthHeader = codeLengthCount - 4;
            // 14 bits are HLIT (5), HDIST (5) and HCLEN (4). Then 3 bits for each code-length code
            // length sent: with 15 sent, that is 45 bits. The coded run-length symbols and their
            // extra bits come last.
            return 14 + (codeLengthHeader + 4) * 3 + codeLengthBits + extraBits;
        }
    }

    /// <summary>
    /// Match-search limits. NiceLength ends the search early, GoodLength reduces the chain budget,
    /// MaxLazy decides whether to look for a better match one byte ahead, and MaxChain caps how
    /// many candidates are examined.
    /// </summary>
    private sealed class CompressionLevelConfig
    {
        public static readonly CompressionLevelConfig Standard;
        public int GoodLength;
        public int MaxLazy;
        public int NiceLength;
        public int MaxChain;

        static CompressionLevelConfig()
        {
            CompressionLevelConfig config = new CompressionLevelConfig();
            config.GoodLength = 8;
            config.MaxLazy = 32;
            config.NiceLength = 128;
            config.MaxChain = 256;
            Standard = config;
        }
    }

    /// <summary>
    /// Turns each block into symbols, matching against the current block and up to 32768 bytes of
    /// earlier input. hashedUpTo is the window index up to which the hash chain's position counter
    /// has advanced.
    /// </summary>
    private sealed class MatchFinder
    {
        private const int MaxMatch = 258;
        private const int WindowSize = 32768;
        private SlidingWindow window;
        private HashChain hashChain;
        private CompressionLevelConfig config;
        private int hashedUpTo;

        internal MatchFinder() : this(CompressionLevelConfig.Standard)
        {
        }

        internal MatchFinder(CompressionLevelConfig config)
        {
            this.config = config;
            // Window capacity is twice the match window, so one block of up to 32768 bytes fits
            // after a slide.
            this.window = new SlidingWindow(65536);
            this.hashChain = new HashChain(WindowSize);
            this.hashedUpTo = 0;
        }

        internal CompressionLevelConfig Config
        {
            get
            {
                return this.config;
            }
        }

        /// <summary>
        /// Appends the block to the window, brings the hash chain up to date, and finds symbols for
        /// the new bytes only. Match distances may point before start, into earlier blocks.
        /// </summary>
        public SymbolBuffer Deflate(byte[] data, int offset, int count)
        {
            int needed = this.window.Count + count;
            int size = this.window.Size;
            // The slide keeps only the last WindowSize bytes. Example: Count 60000 plus 8192 new
            // bytes exceeds 65536, so shift is 27232, 32768 bytes remain, and the block is
            // appended at 32768. Because a block is at most 32768 bytes, needed > size implies
            // Count > 32768, so shift is positive.
            if (needed > size)
            {
                int shift = this.window.Count - WindowSize;
                this.window.Slide(shift);
                // Window indices move down by shift. If some dropped bytes were never hashed, the
                // chain's counter is moved past them so it matches index 0 again.
                if (this.hashedUpTo >= shift)
                {
                    this.hashedUpTo -= shift;
                }
                else
                {
                    this.hashChain.Skip(shift - this.hashedUpTo);
                    this.hashedUpTo = 0;
                }
            }
            int start = this.window.Count;
            this.window.Append(data, offset, count);
            // Bytes left unhashed at the end of the previous block can be hashed now that the
            // bytes after them are in the window.
            if (this.hashedUpTo < start)
            {
                this.hashChain.InsertRange(this.window.Buffer, this.hashedUpTo, start - this.hashedUpTo);
            }
            SymbolBuffer symbols;
            if (this.Config.NiceLength > 0)
            {
                symbols = this.FindMatches(this.hashChain, this.window.Buffer, start, count, out this.hashedUpTo);
            }
            else
            {
                symbols = this.EmitLiterals(this.window.Buffer, start, count);
            }
            return symbols;
        }

        /// <summary>
        /// Literal-only output. The extra capacity leaves room for the end-of-block symbol that
        /// CompressBlock adds.
        /// </summary>
        private SymbolBuffer EmitLiterals(byte[] buffer, int start, int count)
        {
            SymbolBuffer symbols = new SymbolBuffer();
            symbols.literals.Capacity = count + 1;
            for (int i = 0; i < count; i++)
            {
                symbols.AddLiteral(buffer[start + i]);
            }
            return symbols;
        }

        /// <summary>
        /// Greedy matching with one step of lazy look-ahead. Positions are relative to start. The
        /// loop stops 2 bytes before the end because the hash reads 3 bytes. hashedEnd reports how
        /// far the chain was advanced, so Deflate can hash the rest once more data arrives.
        /// </summary>
        private SymbolBuffer FindMatches(HashChain chain, byte[] buffer, int start, int count, out int hashedEnd)
        {
            SymbolBuffer symbols = new SymbolBuffer();
            Match? pendingMatch = null;
            int pos = 0;
            while (pos < count - 2)
            {
                HashChain.HashMatch candidates = chain.Find(buffer, start + pos);
                if (candidates != null)
                {
                    Match match;
                    // A match found one byte ahead on the previous pass is used as-is, without
                    // searching again.
                    if (pendingMatch.HasValue)
                    {
                        match = pendingMatch.Value;
                        pendingMatch = null;
                    }
                    else
                    {
                        match = this.FindLongestMatch(buffer, start, count, pos, candidates, 3);
                    }
                    bool accept = match.Length >= 3;
                    // Before taking a match shorter than MaxLazy, the next position is checked. If
                    // a strictly longer match starts there, this byte is emitted as a literal and
                    // the longer match is used on the next pass.
                    if (accept && pos < count - 3 && match.Length < this.config.MaxLazy)
                    {
                        HashChain.HashMatch nextCandidates = chain.Find(buffer, start + pos + 1);
                        if (nextCandidates != null)
                        {
                            Match nextMatch = this.FindLongestMatch(buffer, start, count, pos + 1, nextCandidates, match.Length + 1);
                            if (nextMatch.Length > match.Length)
                            {
                                pendingMatch = nextMatch;
                                accept = false;
                            }
                        }
                    }
                    if (accept)
                    {
                        // Match.Distance is the match's start position relative to start, so pos -
                        // Distance is the backward distance. Example: pos 10 and start -5 give
                        // distance 15.
                        symbols.AddMatch(pos - match.Distance, match.Length);
                        chain.Insert(buffer, start + pos);
                        pos += match.Length;
                        // Only the match's first position goes into the chain. The counter is
                        // moved past the other Length - 1 positions so it stays in step with pos.
                        chain.Skip(match.Length - 1);
                        continue;
                    }
                    symbols.AddLiteral(buffer[start + pos]);
                    chain.Insert(buffer, start + pos);
                    pos++;
                }
                else
                {
                    // A match found ahead is not carried past a position that has no candidates.
                    pendingMatch = null;
                    symbols.AddLiteral(buffer[start + pos]);
                    chain.Insert(buffer, start + pos);
                    pos++;
                }
            }
            // The last 1 or 2 bytes, which cannot be hashed, become literals.
            hashedEnd = start + pos;
            while (pos < count)
            {
                symbols.AddLiteral(buffer[start + pos]);
                pos++;
            }
            return symbols;
        }

        /// <summary>
        /// Walks the candidate chain and returns the longest match at pos, limited to 258 bytes and
        /// to the end of the block. If no candidate reaches minLength, the result is shorter than
        /// needed and the caller rejects it.
        /// </summary>
        private Match FindLongestMatch(byte[] buffer, int start, int count, int pos, HashChain.HashMatch candidates, int minLength)
        {
            int chainLimit = this.config.MaxChain;
            int bestLength = 0;
            int bestPos = -1;
            int tried = 0;
            // Quick reject: a candidate can only reach or pass the current best if it matches at
            // this index. The index moves to the best length each time a better match is found.
            int checkIndex = minLength - 1;
            int current = start + pos;
            while (candidates.MoveNext())
            {
                int length = 0;
                int candidatePos = pos - candidates.Distance;
                // The check byte would lie past the block's end, so no longer match is possible.
                if (pos + checkIndex >= count)
                {
                    break;
                }
                int candidate = start + candidatePos;
                if (buffer[candidate + checkIndex] == buffer[current + checkIndex])
                {
                    while (length < MaxMatch && pos + length < count && buffer[candidate + length] == buffer[current + length])
                    {
                        length++;
                    }
                    // With >=, an equal-length candidate further back replaces the earlier one,
                    // because chain distances only grow.
                    if (length >= bestLength)
                    {
                        bestLength = length;
                        checkIndex = length;
                        bestPos = candidatePos;
                        if (bestLength >= this.config.NiceLength)
                        {
                            break;
                        }
                    }
                    // The budget is quartered for each further matching candidate once the best
                    // reaches GoodLength. With the standard settings it goes 256, 64, 16.
                    if (bestLength >= this.config.GoodLength)
                    {
                        chainLimit >>= 2;
                    }
                }
                if (++tried >= chainLimit)
                {
                    break;
                }
            }
            // When nothing matched, Length is 0 and Distance is -1.
            Match result = default(Match);
            result.Length = bestLength;
            result.Distance = bestPos;
            return result;
        }

        /// <summary>
        /// Distance holds a match start position relative to the block start, not a backward
        /// distance.
        /// </summary>
        internal struct Match
        {
            public int Distance;
            public int Length;
        }
    }

    /// <summary>
    /// Index of earlier 3-byte sequences, bucketed by a 256-value hash. heads holds the latest
    /// absolute position for each hash. links holds, for each position mod windowSize, the gap back
    /// to the previous position with the same hash, where 0 ends the chain. position is the
    /// absolute index of the next position to insert.
    /// </summary>
    private sealed class HashChain
    {
        private const int MaxPosition = 16777216;
        private const int HashSize = 256;
        private const int EmptyHead = -1;
        private const ushort NoLink = 0;
        private int windowSize;
        private ushort[] links;
        private int[] heads;
        private int position;

        internal HashChain(int windowSize)
        {
            this.windowSize = windowSize;
            this.links = new ushort[this.windowSize];
            this.heads = new int[HashSize];
            for (int i = 0; i < HashSize; i++)
            {
                this.heads[i] = EmptyHead;
            }
        }

        /// <summary>
        /// Returns null when the hash was never seen or its latest entry is more than windowSize
        /// back. Otherwise returns an iterator whose first distance is measured from the current
        /// position.
        /// </summary>
        internal HashMatch Find(byte[] data, int index)
        {
            int hash = Hash(data, index);
            if (this.heads[hash] == EmptyHead)
            {
                return null;
            }
            if (this.position - this.heads[hash] > this.windowSize)
            {
                return null;
            }
            return new HashMatch(this, this.position - this.heads[hash]);
        }

        /// <summary>
        /// Chains the position onto its hash bucket. A gap of windowSize or more is stored as
        /// end-of-chain, which also keeps every stored gap within a ushort.
        /// </summary>
        internal void Insert(byte[] data, int index)
        {
            int hash = Hash(data, index);
            int slot = this.position % this.windowSize;
            if (this.heads[hash] == EmptyHead || this.position - this.heads[hash] >= this.windowSize)
            {
                this.links[slot] = NoLink;
            }
            else
            {
                this.links[slot] = (ushort)(this.position - this.heads[hash]);
            }
            this.heads[hash] = this.position;
            this.position++;
            // Before the counter grows too large, all positions are rebased by a multiple of
            // windowSize, so each slot index (position % windowSize) and each relative gap stays
            // valid. Example: at 16777216 the rebase is 16744448 and position becomes 32768. Heads
            // older than the rebase are set to 0.
            if (this.position >= MaxPosition)
            {
                int rebase = this.position - this.windowSize;
                rebase -= rebase % this.windowSize;
                for (int i = 0; i < this.heads.Length; i++)
                {
                    if (this.heads[i] >= rebase)
                    {
                        this.heads[i] -= rebase;
                    }
                    else
                    {
                        this.heads[i] = 0;
                    }
                }
                this.position -= rebase;
            }
        }

        internal void InsertRange(byte[] data, int offset, int count)
        {
            for (int i = 0; i < count; i++)
            {
                this.Insert(data, offset + i);
            }
        }

        /// <summary>
        /// Advances the counter without writing heads or links, for positions that are not indexed.
        /// </summary>
        internal void Skip(int count)
        {
            this.position += count;
        }

        /// <summary>
        /// The sum of three bytes truncated to 8 bits, giving one of 256 buckets. Example: 97, 98,
        /// 99 sum to 294, which gives bucket 38. Needs data[index + 2] to exist.
        /// </summary>
        private static int Hash(byte[] data, int index)
        {
            return (byte)(data[index] + data[index + 1] + data[index + 2]);
        }

        /// <summary>
        /// Iterator over the candidates for one hash, from nearest to farthest. MoveNext must be
        /// called before Distance is read. The first call yields the head's distance without
        /// moving.
        /// </summary>
        internal sealed class HashMatch
        {
            private HashChain chain;
            private int distance;
            private int state;

            internal HashMatch(HashChain chain, int distance)
            {
                this.chain = chain;
                this.distance = distance;
            }

            internal int Distance
            {
                get
                {
                    return this.distance;
                }
            }

            internal bool MoveNext()
            {
                if (this.state == 0)
                {
                    this.state = 1;
                    return true;
                }
                if (this.state != 1)
                {
                    return false;
                }
                // The link is read from the slot of the current candidate and added to its
                // distance. The walk stops at an end link or once the distance exceeds the window.
                ushort link = this.chain.links[(this.chain.position - this.distance) % this.chain.windowSize];
                if (link != NoLink)
                {
                    this.distance += link;
                    if (this.distance <= this.chain.windowSize)
                    {
                        return true;
                    }
                }
                this.state = 2;
                return false;
            }
        }
    }

    /// <summary>
    /// Fixed-size byte buffer for the recent input. Append does not grow it, so callers must call
    /// Slide first when the data would not fit.
    /// </summary>
    private sealed class SlidingWindow
    {
        private int size;
        private byte[] buffer;
        private int count;

        public SlidingWindow(int size)
        {
            this.size = size;
            this.buffer = new byte[size];
            this.count = 0;
        }

        public byte[] Buffer
        {
            get
            {
                return this.buffer;
            }
        }

        public int Size
        {
            get
            {
                return this.size;
            }
        }

        public int Count
        {
            get
            {
                return this.count;
            }
        }

        public void Append(byte[] data, int offset, int length)
        {
            Array.Copy(data, offset, this.buffer, this.count, length);
            this.count += length;
        }

        /// <summary>
        /// Drops the first shift bytes and moves the rest to index 0.
        /// </summary>
        public void Slide(int shift)
        {
            Array.Copy(this.buffer, shift, this.buffer, 0, this.Count - shift);
            this.count -= shift;
        }
    }

    /// <summary>
    /// Symbols for one block in the layout that CountSymbols and WriteSymbols read.
    /// </summary>
    private sealed class SymbolBuffer
    {
        /// <summary>
        /// Input bytes covered, not entries: a match adds its full length. The end-of-block marker
        /// adds nothing.
        /// </summary>
        internal int symbolCount;
        /// <summary>
        /// Boxed ushort entries. Literals are 0-255, 256 ends the block, and larger values start a
        /// 4-entry match. extras holds boxed byte widths, two per match.
        /// </summary>
        internal ArrayList literals = new ArrayList();
        internal ArrayList extras = new ArrayList();

        public void AddLiteral(byte value)
        {
            this.literals.Add((ushort)value);
            this.symbolCount++;
        }

        /// <summary>
        /// Checks DEFLATE's limits: distance 1 to 32768 and length 3 to 258. Then stores the codes
        /// and extra values from InflateTables as 4 literals entries and 2 extras widths.
        /// </summary>
        public void AddMatch(int distance, int length)
        {
            if (distance < 1 || distance > 32768)
            {
                throw new ArgumentOutOfRangeException();
            }
            if (length < 3 || length > 258)
            {
                throw new ArgumentOutOfRangeException();
            }
            int lengthCode;
            int lengthExtra;
            int lengthExtraBits;
            InflateTables.EncodeLength(length, out lengthCode, out lengthExtra, out lengthExtraBits);
            int distanceCode;
            int distanceExtra;
            int distanceExtraBits;
            InflateTables.EncodeDistance(distance, out distanceCode, out distanceExtra, out distanceExtraBits);
            this.literals.Add((ushort)lengthCode);
            this.literals.Add((ushort)lengthExtra);
            this.extras.Add((byte)lengthExtraBits);
            this.literals.Add((ushort)distanceCode);
            this.literals.Add((ushort)distanceExtra);
            this.extras.Add((byte)distanceExtraBits);
            this.symbolCount += length;
        }

        /// <summary>
        /// End-of-block symbol. CompressBlock adds it after the symbolCount check, since it stands
        /// for no input.
        /// </summary>
        internal void EndBlock()
        {
            this.literals.Add((ushort)256);
        }
    }

    /// <summary>
    /// Packs bits least significant first, as DEFLATE requires. bitBuffer holds fewer than 8
    /// not-yet-written bits, and whole bytes go to the stream at once.
    /// </summary>
    private sealed class BitWriter
    {
        private uint bitBuffer;
        private int bitCount;
        private System.IO.Stream stream;

        internal BitWriter(System.IO.Stream stream)
        {
            this.stream = stream;
        }

        internal System.IO.Stream Stream
        {
            get
            {
                return this.stream;
            }
        }

        /// <summary>
        /// Free bits left in the current partial byte: 3 pending bits leave 5 free, and 0 pending
        /// bits give 0.
        /// </summary>
        internal int PendingBits
        {
            get
            {
                return (32 - this.bitCount) % 8;
            }
        }

        internal void WriteBit(bool bit)
        {
            this.WriteBits(bit ? 1 : 0, 1);
        }

        /// <summary>
        /// The value must fit in length bits, since it is not masked. With fewer than 8 pending
        /// bits and at most 16 new ones, the total fits in 32 bits. Example: 3 pending plus 16 new
        /// writes two bytes and keeps 3 bits. A negative value throws in the checked cast.
        /// </summary>
        internal void WriteBits(int value, int length)
        {
            uint bits = this.bitBuffer | checked((uint)value) << this.bitCount;
            int total = this.bitCount + length;
            for (; total >= 8; total -= 8)
            {
                this.Stream.WriteByte((byte)bits);
                bits >>= 8;
            }
            this.bitBuffer = bits;
            this.bitCount = total;
        }

        /// <summary>
        /// Huffman codes are defined most significant bit first, but bits go out least significant
        /// first, so the low length bits are reversed. Example: 110 with length 3 becomes 011.
        /// </summary>
        internal void WriteCode(int code, int length)
        {
            int reversed = 0;
            for (int i = length - 1; i >= 0; i--)
            {
                reversed <<= 1;
                reversed |= code & 1;
                code >>= 1;
            }
            this.WriteBits(reversed, length);
        }

        /// <summary>
        /// Writes the partial byte. Its unused high bits are zero, so this pads to the next byte
        /// boundary. Does nothing when already aligned.
        /// </summary>
        internal void AlignToByte()
        {
            if (this.bitCount > 0)
            {
                this.Stream.WriteByte((byte)this.bitBuffer);
                this.bitBuffer = 0u;
                this.bitCount = 0;
            }
        }
    }
}
