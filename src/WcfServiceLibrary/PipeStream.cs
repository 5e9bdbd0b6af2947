/*
 * A forward-only, read-only stream over a pipe. It reads an 8-byte length header once, in the
 * constructor, and then returns at most that many bytes. A pipe that closes early raises
 * AbortException.
 */
namespace WcfServiceLibrary
{
    using System;
    using System.IO;

    /// <summary>
    /// The read-only stream of a connected pipe whose writer sends the length (Int64, little endian) and then the bytes.
    /// Hides System.IO.Pipes.PipeStream in this namespace.
    /// </summary>
    public class PipeStream : Stream
    {
        /// <summary>
        /// This stream does not dispose the pipe; whoever opened the pipe closes it.
        /// </summary>
        readonly Stream pipe;
        readonly long length;
        /// <summary>
        /// Counts body bytes only, not the 8-byte header.
        /// </summary>
        long position = 0;

        public PipeStream(Stream pipe)
        {
            this.pipe = pipe;
            var bytes = new byte[8];
            // Read can return fewer bytes than asked for, so the loop gathers exactly 8.
            for (int read = 0; read < bytes.Length; )
            {
                var n = pipe.Read(bytes, read, bytes.Length - read);
                if (n == 0)
                    throw new AbortException();
                read += n;
            }
            // BitConverter uses the machine's byte order, which matches the writer's little-endian
            // order on little-endian machines.
            length = BitConverter.ToInt64(bytes, 0);
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            // Once length bytes have been read, reads return 0 even if the pipe has more data, so
            // nothing past the body is consumed.
            if (position >= length)
                return 0;
            // The count is capped by what is left; for example, with length 10, position 8 and
            // count 4096, at most 2 bytes are read.
            var n = pipe.Read(buffer, offset, (int)Math.Min(count, length - position));
            // A 0 before the body is complete means the writer stopped early.
            if (n == 0)
                throw new AbortException();
            position += n;
            return n;
        }

        public override bool CanRead => true;
        public override bool CanSeek => false;
        public override bool CanWrite => false;
        public override long Length => length;

        public override long Position
        {
            get => position;
            set => throw new NotSupportedException();
        }

        public override void Flush()
        {
        }

        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
        public override void SetLength(long value) => throw new NotSupportedException();
        public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();
    }
}
