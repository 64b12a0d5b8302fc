using System;
using System.Collections.Generic;

/// <summary>A Huffman code of one symbol: its canonical code (most significant bit first) and its length in bits.</summary>
internal struct CodeLengthEntry
{
	public int Code;

	public int Length;
}

/// <summary>A node of a Huffman decoding tree.</summary>
internal sealed class HuffmanNode
{
	public bool IsLeaf;

	public int Symbol;

	public HuffmanNode Zero;

	public HuffmanNode One;
}

/// <summary>The literal/length and distance decoding trees of one block.</summary>
internal sealed class BlockCodes
{
	public HuffmanNode LiteralTree;

	public HuffmanNode DistanceTree;
}

/// <summary>The tables and routines of RFC 1951 shared by DeflateCodec and StreamCopier.</summary>
internal static class InflateTables
{
	/// <summary>
	/// This table is indexed by length symbol minus 257, so its 29 entries cover symbols 257 to
	/// 285. LengthExtra lines up with it entry by entry.
	/// </summary>
	private static readonly int[] LengthBase = new int[] { 3, 4, 5, 6, 7, 8, 9, 10, 11, 13, 15, 17, 19, 23, 27, 31, 35, 43, 51, 59, 67, 83, 99, 115, 131, 163, 195, 227, 258 };

	private static readonly int[] LengthExtra = new int[] { 0, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 2, 2, 2, 2, 3, 3, 3, 3, 4, 4, 4, 4, 5, 5, 5, 5, 0 };

	public static readonly CodeLengthEntry[] FixedLiteralCodes = CanonicalCodes(FixedLiteralLengths());

	/// <summary>
	/// All 32 distance symbols get 5 bits, including 30 and 31. Data never uses those two, but they
	/// keep the fixed code complete.
	/// </summary>
	public static readonly CodeLengthEntry[] FixedDistanceCodes = CanonicalCodes(Fill(32, 5));

	public static readonly BlockCodes FixedBlockCodes = BuildBlockCodes(FixedLiteralCodes, FixedDistanceCodes);

	/// <summary>
	/// This is the order in which a dynamic block header lists the lengths of the code-length code.
	/// </summary>
	public static readonly int[] CodeLengthOrder = new int[] { 16, 17, 18, 0, 8, 7, 9, 6, 10, 5, 11, 4, 12, 3, 13, 2, 14, 1, 15 };

	public static readonly int[] DistanceBase = new int[] { 1, 2, 3, 4, 5, 7, 9, 13, 17, 25, 33, 49, 65, 97, 129, 193, 257, 385, 513, 769, 1025, 1537, 2049, 3073, 4097, 6145, 8193, 12289, 16385, 24577 };

	public static readonly int[] DistanceExtra = new int[] { 0, 0, 0, 0, 1, 1, 2, 2, 3, 3, 4, 4, 5, 5, 6, 6, 7, 7, 8, 8, 9, 9, 10, 10, 11, 11, 12, 12, 13, 13 };

	private static int[] FixedLiteralLengths()
	{
		int[] lengths = new int[288];
		for (int i = 0; i < lengths.Length; i++)
		{
			lengths[i] = i < 144 ? 8 : i < 256 ? 9 : i < 280 ? 7 : 8;
		}
		return lengths;
	}

	private static int[] Fill(int count, int value)
	{
		int[] values = new int[count];
		for (int i = 0; i < count; i++)
		{
			values[i] = value;
		}
		return values;
	}

	/// <summary>The sum of a[i] * b[i]: code lengths times symbol counts.</summary>
	public static int CodedBits(int[] a, int[] b)
	{
		int sum = 0;
		for (int i = 0; i < Math.Min(a.Length, b.Length); i++)
		{
			sum += a[i] * b[i];
		}
		return sum;
	}

	/// <summary>The body size in bits with the fixed codes, extra bits left out.</summary>
	public static int FixedCodedBits(int[] literalCounts, int[] distanceCounts)
	{
		int sum = 0;
		for (int i = 0; i < Math.Min(literalCounts.Length, FixedLiteralCodes.Length); i++)
		{
			sum += literalCounts[i] * FixedLiteralCodes[i].Length;
		}
		for (int i = 0; i < distanceCounts.Length; i++)
		{
			sum += distanceCounts[i] * 5;
		}
		return sum;
	}

	/// <summary>The canonical codes of the given code lengths.</summary>
	public static CodeLengthEntry[] CanonicalCodes(int[] lengths)
	{
		CodeLengthEntry[] entries = new CodeLengthEntry[lengths.Length];
		for (int i = 0; i < lengths.Length; i++)
		{
			entries[i].Length = lengths[i];
		}
		AssignCanonicalCodes(entries);
		return entries;
	}

	/// <summary>Assigns the canonical codes in place from the code lengths (RFC 1951, 3.2.2).</summary>
	public static void AssignCanonicalCodes(CodeLengthEntry[] entries)
	{
		int[] lengthCounts = new int[16];
		foreach (CodeLengthEntry entry in entries)
		{
			// Every length must be 0 to 15, otherwise this index is out of range.
			lengthCounts[entry.Length]++;
		}
		// Symbols of length 0 are unused and must not shift the codes of the others.
		lengthCounts[0] = 0;
		int[] nextCode = new int[16];
		int code = 0;
		for (int bits = 1; bits < 16; bits++)
		{
			// Example: lengths 2, 1, 3, 3 give first codes 0 for 1 bit, 2 for 2 bits and 6 for 3
			// bits. The symbols then get codes 10, 0, 110 and 111.
			code = (code + lengthCounts[bits - 1]) << 1;
			nextCode[bits] = code;
		}
		for (int i = 0; i < entries.Length; i++)
		{
			if (entries[i].Length > 0)
			{
				entries[i].Code = nextCode[entries[i].Length]++;
			}
		}
	}

	public static BlockCodes BuildBlockCodes(CodeLengthEntry[] literalCodes, CodeLengthEntry[] distanceCodes)
	{
		return new BlockCodes { LiteralTree = BuildTree(literalCodes), DistanceTree = BuildTree(distanceCodes) };
	}

	/// <summary>Builds the decoding tree of the codes; a set without codes gives an empty root.</summary>
	public static HuffmanNode BuildTree(CodeLengthEntry[] entries)
	{
		HuffmanNode root = new HuffmanNode();
		for (int symbol = 0; symbol < entries.Length; symbol++)
		{
			HuffmanNode node = root;
			// Entries of length 0 skip this loop and leave no path. Bits are taken most
			// significant first, the order in which codes are read.
			for (int bit = entries[symbol].Length - 1; bit >= 0; bit--)
			{
				if (((entries[symbol].Code >> bit) & 1) != 0)
				{
					node = node.One ?? (node.One = new HuffmanNode());
				}
				else
				{
					node = node.Zero ?? (node.Zero = new HuffmanNode());
				}
				if (bit == 0)
				{
					node.IsLeaf = true;
					node.Symbol = symbol;
				}
			}
		}
		return root;
	}

	/// <summary>The base length and extra-bit count of a length symbol (257..285).</summary>
	public static void LengthSymbolBase(int symbol, out int baseLength, out int extraBits)
	{
		baseLength = LengthBase[symbol - 257];
		extraBits = LengthExtra[symbol - 257];
	}

	/// <summary>The length symbol, extra value and extra-bit count of a match length (3..258).</summary>
	public static void EncodeLength(int length, out int code, out int extra, out int extraBits)
	{
		// Scanning down from the top maps 258 to symbol 285 with no extra bits. A length of 20
		// gives symbol 269 with extra value 1 in 2 bits.
		int i = LengthBase.Length - 1;
		while (LengthBase[i] > length)
		{
			i--;
		}
		code = 257 + i;
		extra = length - LengthBase[i];
		extraBits = LengthExtra[i];
	}

	/// <summary>The distance symbol, extra value and extra-bit count of a distance (1..32768).</summary>
	public static void EncodeDistance(int distance, out int code, out int extra, out int extraBits)
	{
		// Distance 100 gives symbol 13 with extra value 3 in 5 bits.
		int i = DistanceBase.Length - 1;
		while (DistanceBase[i] > distance)
		{
			i--;
		}
		code = i;
		extra = distance - DistanceBase[i];
		extraBits = DistanceExtra[i];
	}

	/// <summary>Huffman code lengths of the symbol counts, none longer than maxBits, the code complete.</summary>
	public static int[] HuffmanLengths(int[] counts, int maxBits)
	{
		int[] lengths = new int[counts.Length];
		List<int> used = new List<int>();
		for (int i = 0; i < counts.Length; i++)
		{
			if (counts[i] > 0)
			{
				used.Add(i);
			}
		}
		if (used.Count == 0)
		{
			return lengths;
		}
		// A lone symbol still gets a 1-bit code, paired with symbol 1, or with 0 if it is itself
		// 1, so the code stays complete. With no symbols, every length stays 0.
		if (used.Count == 1)
		{
			lengths[used[0]] = 1;
			lengths[used[0] == 0 ? 1 : 0] = 1;
			return lengths;
		}
		// Weights are long so that sums of many large counts do not overflow.
		long[] weights = new long[counts.Length];
		foreach (int symbol in used)
		{
			weights[symbol] = counts[symbol];
		}
		while (true)
		{
			// Huffman's construction over (weight, symbols below) groups; each merge deepens its symbols by one.
			List<KeyValuePair<long, List<int>>> groups = new List<KeyValuePair<long, List<int>>>();
			foreach (int symbol in used)
			{
				lengths[symbol] = 0;
				groups.Add(new KeyValuePair<long, List<int>>(weights[symbol], new List<int> { symbol }));
			}
			while (groups.Count > 1)
			{
				groups.Sort((x, y) => x.Key.CompareTo(y.Key));
				List<int> merged = new List<int>(groups[0].Value);
				merged.AddRange(groups[1].Value);
				foreach (int symbol in merged)
				{
					lengths[symbol]++;
				}
				long weight = groups[0].Key + groups[1].Key;
				groups.RemoveRange(0, 2);
				groups.Add(new KeyValuePair<long, List<int>>(weight, merged));
			}
			bool fits = true;
			foreach (int symbol in used)
			{
				fits &= lengths[symbol] <= maxBits;
			}
			if (fits)
			{
				return lengths;
			}
			// Too deep: flatten the weights and build again.
			foreach (int symbol in used)
			{
				// Halving and rounding up keeps each weight at least 1, so no symbol drops out,
				// and it narrows the spread until the tree fits. For example, 7 and 1 become 4 and
				// 1.
				weights[symbol] = (weights[symbol] + 1) / 2;
			}
		}
	}

	public static int[] HuffmanLengths(int[] counts)
	{
		return HuffmanLengths(counts, 15);
	}

	/// <summary>The extra-bit count after a code-length symbol.</summary>
	public static int CodeLengthExtraBits(int symbol)
	{
		switch (symbol)
		{
		case 16:
			return 2;
		case 17:
			return 3;
		case 18:
			return 7;
		}
		return 0;
	}

	/// <summary>Run-length encodes code lengths into code-length symbols, each 16, 17 or 18 followed by its extra value.</summary>
	public static int[] RunLengthEncode(int[] lengths, int offset, int count)
	{
		List<int> result = new List<int>();
		int end = offset + count;
		int i = offset;
		// Runs never reach past offset + count.
		while (i < end)
		{
			int length = lengths[i];
			int run = 1;
			while (i + run < end && lengths[i + run] == length)
			{
				run++;
			}
			i += run;
			if (length == 0)
			{
				// Symbol 18 repeats zero 11 to 138 times and 17 repeats it 3 to 10 times. Each
				// extra value counts up from that minimum.
				while (run >= 11)
				{
					int n = Math.Min(run, 138);
					result.Add(18);
					result.Add(n - 11);
					run -= n;
				}
				if (run >= 3)
				{
					result.Add(17);
					result.Add(run - 3);
					run = 0;
				}
			}
			else
			{
				// The length is written first, so 16 has a previous length to repeat 3 to 6 times.
				// Eight 5s become 5, 16 with extra 3, then 5.
				result.Add(length);
				run--;
				while (run >= 3)
				{
					int n = Math.Min(run, 6);
					result.Add(16);
					result.Add(n - 3);
					run -= n;
				}
			}
			// Runs too short for a repeat symbol are written out one length at a time.
			for (; run > 0; run--)
			{
				result.Add(length);
			}
		}
		// Only 16, 17 and 18 are followed by an extra value, and callers tell them apart with
		// CodeLengthExtraBits.
		return result.ToArray();
	}
}
