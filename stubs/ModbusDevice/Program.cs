// Stand-in for the Modbus TCP device that ModbusTcpTest tests: a plain server on 127.0.0.1:502 with
// 65536 holding registers, answering function 3 (read) and function 16 (write multiple).
namespace ModbusDevice
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    /// <summary>
    /// The device's registers and its listener
    /// </summary>
    class Program
    {
        static ushort[] registers = new ushort[65536];
        /// <summary>
        /// Listens on 127.0.0.1:502 and serves each connection on a thread of its own
        /// </summary>
        static void Main()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 502);
            listener.Start();
            Console.WriteLine("Modbus TCP device stand-in listening on 127.0.0.1:502");
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }
        /// <summary>
        /// Answers requests until the client closes the connection
        /// </summary>
        static void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    byte[] header = new byte[7];
                    while (ReadFully(stream, header))
                    {
                        byte[] request = new byte[Math.Max(0, ((header[4] << 8) | header[5]) - 1)];
                        if (request.Length == 0 || !ReadFully(stream, request))
                            return;
                        byte[] reply = Answer(request);
                        byte[] frame = new byte[7 + reply.Length];
                        Array.Copy(header, frame, 4);
                        frame[4] = (byte)((reply.Length + 1) >> 8);
                        frame[5] = (byte)(reply.Length + 1);
                        frame[6] = header[6];
                        reply.CopyTo(frame, 7);
                        stream.Write(frame, 0, frame.Length);
                    }
                }
                catch (IOException)
                {
                }
            }
        }
        /// <summary>
        /// Carries out one request and returns the reply's function code and data
        /// </summary>
        static byte[] Answer(byte[] request)
        {
            byte function = request[0];
            int start = request.Length >= 5 ? (request[1] << 8) | request[2] : 0;
            int count = request.Length >= 5 ? (request[3] << 8) | request[4] : 0;
            if (function != 3 && function != 16)
                return new byte[] { (byte)(function | 0x80), 1 };
            if (function == 3 ? count < 1 || count > 125 : count < 1 || count > 123 || request.Length != 6 + 2 * count || request[5] != 2 * count)
                return new byte[] { (byte)(function | 0x80), 3 };
            if (start + count > registers.Length)
                return new byte[] { (byte)(function | 0x80), 2 };
            lock (registers)
            {
                if (function == 16)
                {
                    for (int i = 0; i < count; i++)
                        registers[start + i] = (ushort)((request[6 + 2 * i] << 8) | request[7 + 2 * i]);
                    return new byte[] { 16, request[1], request[2], request[3], request[4] };
                }
                byte[] reply = new byte[2 + 2 * count];
                reply[0] = 3;
                reply[1] = (byte)(2 * count);
                for (int i = 0; i < count; i++)
                {
                    reply[2 + 2 * i] = (byte)(registers[start + i] >> 8);
                    reply[3 + 2 * i] = (byte)registers[start + i];
                }
                return reply;
            }
        }
        /// <summary>
        /// Fills the buffer; false when the connection closes first
        /// </summary>
        static bool ReadFully(NetworkStream stream, byte[] buffer)
        {
            for (int read = 0, n; read < buffer.Length; read += n)
            {
                n = stream.Read(buffer, read, buffer.Length - read);
                if (n == 0)
                    return false;
            }
            return true;
        }
    }
}
