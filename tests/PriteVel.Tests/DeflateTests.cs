using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Xunit;

public class DeflateTests
{
	private static byte[] Compress(byte[] data, int chunk)
	{
		MemoryStream output = new MemoryStream();
		// True leaves output open; without it, closing the codec closes output too, as the check
		// at the end shows.
		using (DeflateCodec.CompressionStream stream = new DeflateCodec.CompressionStream(output, true))
		{
			for (int offset = 0; offset < data.Length; offset += chunk)
			{
				// The chunk size moves where each Write ends, so the compressor's state must carry
				// over between calls.
				stream.Write(data, offset, Math.Min(chunk, data.Length - offset));
			}
		}
		return output.ToArray();
	}

	private static byte[] InflateWithStreamCopier(byte[] compressed)
	{
		MemoryStream output = new MemoryStream();
		StreamCopier.DecompressTo(new MemoryStream(compressed), output);
		return output.ToArray();
	}

	private static byte[] InflateWithDeflateStream(byte[] compressed)
	{
		MemoryStream output = new MemoryStream();
		using (DeflateStream stream = new DeflateStream(new MemoryStream(compressed), CompressionMode.Decompress))
		{
			stream.CopyTo(output);
		}
		return output.ToArray();
	}

	private static byte[] Text()
	{
		StringBuilder text = new StringBuilder();
		for (int i = 0; text.Length < 100000; i++)
		{
			text.AppendFormat("Line {0}: the quick brown fox jumps over the lazy dog {1}.\n", i, i % 7);
		}
		return Encoding.ASCII.GetBytes(text.ToString());
	}

	private static byte[] RandomBytes()
	{
		// Random bytes barely compress; the fixed seed makes any failure repeat.
		byte[] data = new byte[70000];
		new Random(7).NextBytes(data);
		return data;
	}

	/// <summary>
	/// Random bytes with, at position 65535, a lazy match pending whose hash bucket looks empty once 65535 is inserted:
	/// earlier copies of the text U there match 10..13 bytes (ending the first search) and one deeper copy matches 21,
	/// which only the lazy probe at 65536 reaches; U[3] == U[0] gives 65535 and 65536 the same hash.
	/// </summary>
	private static byte[] PendingMatchInput()
	{
		Random random = new Random(11);
		byte[] data = new byte[70000];
		random.NextBytes(data);
		const int p = 65535;
		byte[] u = new byte[40];
		random.NextBytes(u);
		u[3] = u[0];
		Array.Copy(u, 0, data, p, u.Length);
		int[] lengths = { 21, 13, 12, 11, 10 };
		for (int i = 0; i < lengths.Length; i++)
		{
			// Copies at 35535, 37535, 39535, 41535 and 43535; the farthest, 30000 back from p, is
			// the 21-byte one, still within the 32 KiB deflate window.
			int at = p - 30000 + i * 2000;
			Array.Copy(u, 0, data, at, lengths[i]);
			// XOR with 0x55 always changes the byte, so each copy matches U for exactly lengths[i]
			// bytes.
			data[at + lengths[i]] = (byte)(u[lengths[i]] ^ 0x55);
		}
		return data;
	}

	[Fact]
	public void CompressedDataComesBackWholeThroughBothInflaters()
	{
		foreach (byte[] data in new[] { Text(), RandomBytes(), PendingMatchInput() })
		{
			foreach (int chunk in new[] { 10000, 1000 })
			{
				byte[] compressed = Compress(data, chunk);
				Assert.Equal(data, InflateWithStreamCopier(compressed));
				Assert.Equal(data, InflateWithDeflateStream(compressed));
			}
		}
		// closed, not disposed, the stream still writes its last block and closes the stream under it
		MemoryStream output = new MemoryStream();
		DeflateCodec.CompressionStream stream = new DeflateCodec.CompressionStream(output);
		stream.Write(Text(), 0, 5000);
		// Close only, so the check covers the path that does not go through Dispose.
		stream.Close();
		Assert.False(output.CanWrite);
		Assert.Equal(Text().Take(5000), InflateWithDeflateStream(output.ToArray()));
	}

	[Fact]
	public void DeflateStreamOutputComesBackThroughStreamCopier()
	{
		foreach (byte[] data in new[] { Text(), RandomBytes(), PendingMatchInput() })
		{
			MemoryStream compressed = new MemoryStream();
			using (DeflateStream stream = new DeflateStream(compressed, CompressionMode.Compress, true))
			{
				stream.Write(data, 0, data.Length);
			}
			Assert.Equal(data, InflateWithStreamCopier(compressed.ToArray()));
			// a stream that hands out fewer bytes a read than asked, as a network stream may
			MemoryStream output = new MemoryStream();
			StreamCopier.DecompressTo(new Trickle(compressed.ToArray()), output);
			Assert.Equal(data, output.ToArray());
		}
	}

	private sealed class Trickle : MemoryStream
	{
		public Trickle(byte[] data) : base(data)
		{
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			// Caps each read at 100 bytes, however many are asked for.
			return base.Read(buffer, offset, Math.Min(count, 100));
		}
	}
}
