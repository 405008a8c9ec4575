/*
 * Stream helpers: one fills a whole buffer by looping over Read, and the other copies
 * asynchronously in fixed-size chunks while reporting the running byte total to an IProgress.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace TallaVia.Extensions
{
    internal static class StreamExtensions
    {
        public static int ReadExactly(this Stream stream, byte[] buffer)
        {
            var startLength = buffer.Length;
            var remaining = startLength;

            // Keeps reading because Read may return fewer bytes than asked for; it returns less
            // than buffer.Length only when the stream ends first, e.g. a 10-byte buffer over 4
            // remaining bytes returns 4.
            while (remaining > 0)
            {
                int read = stream.Read(buffer, startLength - remaining, remaining);
                if (read == 0)
                    return startLength - remaining;

                remaining -= read;
            }

            return startLength;
        }

        /// <summary>
        /// Copies the stream like Stream.CopyToAsync and reports the number of bytes copied so far
        /// after each buffer.
        /// </summary>
        public static async Task CopyToAsync(this Stream source, Stream destination, int bufferSize,
            IProgress<long> progress, CancellationToken cancellationToken)
        {
            var buffer = new byte[bufferSize];
            long total = 0;
            int read;

            while ((read = await source.ReadAsync(buffer, 0, buffer.Length, cancellationToken).ConfigureAwait(false)) > 0)
            {
                await destination.WriteAsync(buffer, 0, read, cancellationToken).ConfigureAwait(false);
                total += read;
                // Reports the cumulative count, not the chunk size, so chunks of 8 and 3 bytes
                // report 8 and then 11.
                progress?.Report(total);
            }
        }
    }
}
