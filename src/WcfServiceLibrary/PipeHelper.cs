namespace WcfServiceLibrary
{
    using System;
    using System.IO;
    using System.IO.Pipes;
    using System.Threading;

    public static class PipeHelper
    {
        /// <summary>
        /// Creates a uniquely named pipe and returns its name; once the client connects, a thread writes
        /// the result's bytes (a Stream or a byte array) into it: the length (Int64, little endian), then the bytes.
        /// A pipe that no client connects to within a minute is closed.
        /// </summary>
        public static string CreatePipeWriteThread(object result, Logger log)
        {
            // The "N" format gives 32 hex digits without dashes, so every call gets a pipe name of
            // its own.
            var name = "WcfApiService_" + Guid.NewGuid().ToString("N");
            // One server instance only, so exactly one client can take the data.
            var pipe = new NamedPipeServerStream(name, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
            new Thread(() =>
            {
                try
                {
                    using (pipe)
                    {
                        // The data is taken before the wait. A result that is neither a byte array
                        // nor a Stream fails the cast here and is only logged.
                        var bytes = result as byte[] ?? Helper.StreamToArray((Stream)result);
                        // The pipe is disposed by the using block, also after a timeout, so an
                        // unclaimed pipe does not stay open.
                        if (!pipe.WaitForConnectionAsync().Wait(TimeSpan.FromMinutes(1)))
                            throw new TimeoutException("No client connected.");
                        // 8-byte length prefix in the machine's byte order. For example, 1000
                        // bytes gives E8 03 00 00 00 00 00 00.
                        pipe.Write(BitConverter.GetBytes((long)bytes.Length), 0, 8);
                        pipe.Write(bytes, 0, bytes.Length);
                        pipe.Flush();
                    }
                }
                catch (Exception ex)
                {
                    // An exception leaving this thread would end the process. The caller already
                    // has the name, so the error is only logged.
                    log.Error($"Pipe {name}: {ex.Message}");
                }
            })
            { IsBackground = true }.Start();
            return name;
        }
    }
}
