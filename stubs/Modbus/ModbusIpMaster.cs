// Stand-in for the Modbus library, whose package is not served here: a small working Modbus TCP
// master with only the members ModbusTcpTest calls (function 3 and function 16).
namespace Modbus.Device
{
    using System;
    using System.IO;
    using System.Net.Sockets;
    /// <summary>
    /// Modbus TCP master that talks over a connected TcpClient
    /// </summary>
    public class ModbusIpMaster : IDisposable
    {
        /// <summary>
        /// A reply that has not come within this many milliseconds throws
        /// </summary>
        const int ReplyTimeout = 1000;
        const byte UnitId = 1;
        TcpClient client;
        ushort transactionId;

        ModbusIpMaster(TcpClient tcpClient)
        {
            client = tcpClient;
        }
        /// <summary>
        /// Creates a master on a connected client
        /// </summary>
        public static ModbusIpMaster CreateIp(TcpClient tcpClient)
        {
            if (tcpClient == null)
                throw new ArgumentNullException("tcpClient");
            return new ModbusIpMaster(tcpClient);
        }
        /// <summary>
        /// Reads holding registers (function 3)
        /// </summary>
        public ushort[] ReadHoldingRegisters(ushort startAddress, ushort numberOfPoints)
        {
            byte[] reply = Transfer(new byte[] { 3, (byte)(startAddress >> 8), (byte)startAddress, (byte)(numberOfPoints >> 8), (byte)numberOfPoints });
            if (reply.Length != 2 + 2 * numberOfPoints || reply[1] != 2 * numberOfPoints)
                throw new IOException("Read reply holds " + (reply.Length - 2) + " data bytes, " + 2 * numberOfPoints + " expected.");
            ushort[] data = new ushort[numberOfPoints];
            for (int i = 0; i < numberOfPoints; i++)
                data[i] = (ushort)((reply[2 + 2 * i] << 8) | reply[3 + 2 * i]);
            return data;
        }
        /// <summary>
        /// Writes multiple registers (function 16)
        /// </summary>
        public void WriteMultipleRegisters(ushort startAddress, ushort[] data)
        {
            byte[] request = new byte[6 + 2 * data.Length];
            request[0] = 16;
            request[1] = (byte)(startAddress >> 8);
            request[2] = (byte)startAddress;
            request[3] = (byte)(data.Length >> 8);
            request[4] = (byte)data.Length;
            request[5] = (byte)(2 * data.Length);
            for (int i = 0; i < data.Length; i++)
            {
                request[6 + 2 * i] = (byte)(data[i] >> 8);
                request[7 + 2 * i] = (byte)data[i];
            }
            byte[] reply = Transfer(request);
            if (reply.Length != 5 || reply[1] != request[1] || reply[2] != request[2] || reply[3] != request[3] || reply[4] != request[4])
                throw new IOException("Write reply does not echo the address and count.");
        }
        /// <summary>
        /// Closes the connection
        /// </summary>
        public void Dispose()
        {
            client.Close();
        }
        /// <summary>
        /// Sends one request in an MBAP frame and returns the reply's function code and data
        /// </summary>
        byte[] Transfer(byte[] request)
        {
            NetworkStream stream = client.GetStream();
            stream.ReadTimeout = ReplyTimeout;
            transactionId++;
            byte[] frame = new byte[7 + request.Length];
            frame[0] = (byte)(transactionId >> 8);
            frame[1] = (byte)transactionId;
            frame[4] = (byte)((request.Length + 1) >> 8);
            frame[5] = (byte)(request.Length + 1);
            frame[6] = UnitId;
            request.CopyTo(frame, 7);
            stream.Write(frame, 0, frame.Length);
            byte[] header;
            byte[] reply;
            // A reply to an earlier request that timed out is passed over.
            do
            {
                header = ReadFully(stream, 7);
                int length = (header[4] << 8) | header[5];
                if (header[2] != 0 || header[3] != 0 || length < 2)
                    throw new IOException("Reply is not a Modbus TCP frame.");
                reply = ReadFully(stream, length - 1);
            } while (((header[0] << 8) | header[1]) != transactionId);
            if (reply[0] == (request[0] | 0x80))
                throw new IOException("Modbus exception code " + reply[1] + " for function " + request[0] + ".");
            if (reply[0] != request[0])
                throw new IOException("Reply is for function " + reply[0] + ", not " + request[0] + ".");
            return reply;
        }
        /// <summary>
        /// Reads count bytes, throwing when the connection closes first
        /// </summary>
        static byte[] ReadFully(NetworkStream stream, int count)
        {
            byte[] buffer = new byte[count];
            for (int read = 0, n; read < count; read += n)
            {
                n = stream.Read(buffer, read, count - read);
                if (n == 0)
                    throw new IOException("The device closed the connection.");
            }
            return buffer;
        }
    }
}
