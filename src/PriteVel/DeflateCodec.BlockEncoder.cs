/*
 * Keeps the output stream, wraps that same stream in a bit writer, and creates a fresh match
 * finder.
 */
using System.IO;

internal sealed partial class DeflateCodec
{
    private sealed partial class BlockEncoder
    {
        public BlockEncoder(Stream stream)
        {
            this.outputStream = stream;
            this.bitWriter = new BitWriter(stream);
            this.matchFinder = new MatchFinder();
        }
    }
}
