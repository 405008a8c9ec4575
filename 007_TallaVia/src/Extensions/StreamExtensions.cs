using System.IO;

namespace TallaVia.Extensions
{
    internal static class StreamExtensions
    {
        /// <summary>
        /// Reads until the buffer is full or the stream ends; returns the count read, below
        /// buffer.Length only at the end of the stream.
        /// </summary>
        public static int ReadExactly(this Stream stream, byte[] buffer)
        {
            var startLength = buffer.Length;
            var remaining = startLength;

            while (remaining > 0)
            {
                int read = stream.Read(buffer, startLength - remaining, remaining);
                if (read == 0)
                    return startLength - remaining;

                remaining -= read;
            }

            return startLength;
        }
    }
}
