// Stand-in: a small MQTT 3.1.1 client over TcpClient, written for AmiUtil because no MQTT client
// for net48 is served on NuGet. It holds only what AmiUtilConnectionManager calls: connect (CONNECT,
// CONNACK), subscribe at QoS 0, a reader thread that raises MessageReceived for each PUBLISH
// (answering PUBACK for QoS 1), and disconnect. No keep-alive, no QoS 2, no TLS.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Mqtt
{
    public class MqttClient
    {
        public delegate void MessageReceivedHandler(string topic, byte[] payload);

        public event MessageReceivedHandler MessageReceived;

        private readonly object writeLock = new object();
        private TcpClient tcpClient;
        private NetworkStream stream;

        /// <summary>
        /// Connects with a clean session, an empty client id (the broker assigns one) and no keep-alive;
        /// throws when the broker refuses.
        /// </summary>
        public void Connect(string host, int port)
        {
            tcpClient = new TcpClient(host, port);
            stream = tcpClient.GetStream();
            // protocol name "MQTT", level 4, clean session, keep-alive 0, empty client id
            Send(0x10, new byte[] { 0, 4, (byte)'M', (byte)'Q', (byte)'T', (byte)'T', 4, 0x02, 0, 0, 0, 0 });
            int header;
            byte[] connack = ReadPacket(out header);
            if (header >> 4 != 2 || connack.Length < 2 || connack[1] != 0)
            {
                tcpClient.Close();
                throw new IOException("MQTT connection refused, return code " + (connack.Length < 2 ? -1 : connack[1]));
            }
            new Thread(ReadLoop) { IsBackground = true, Name = "MqttClient reader" }.Start();
        }

        public void Subscribe(string topicFilter)
        {
            byte[] filter = Encoding.UTF8.GetBytes(topicFilter);
            var body = new MemoryStream();
            body.Write(new byte[] { 0, 1, (byte)(filter.Length >> 8), (byte)filter.Length }, 0, 4);
            body.Write(filter, 0, filter.Length);
            body.WriteByte(0);
            Send(0x82, body.ToArray());
        }

        public void Disconnect()
        {
            try
            {
                Send(0xE0, new byte[0]);
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                // the connection is already gone
            }
            tcpClient.Close();
        }

        private void ReadLoop()
        {
            try
            {
                while (true)
                {
                    int header;
                    byte[] packet = ReadPacket(out header);
                    if (header >> 4 != 3)
                        continue; // SUBACK and anything else but PUBLISH is not needed
                    int qos = (header >> 1) & 3;
                    int offset = 2 + (packet[0] << 8 | packet[1]);
                    string topic = Encoding.UTF8.GetString(packet, 2, offset - 2);
                    if (qos > 0)
                    {
                        if (qos == 1)
                            Send(0x40, new[] { packet[offset], packet[offset + 1] });
                        offset += 2;
                    }
                    var payload = new byte[packet.Length - offset];
                    Array.Copy(packet, offset, payload, 0, payload.Length);
                    MessageReceived?.Invoke(topic, payload);
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                // the connection was closed
            }
        }

        /// <summary>Reads one packet: its fixed header byte, and the rest after the remaining length.</summary>
        private byte[] ReadPacket(out int header)
        {
            header = ReadByte();
            int length = 0;
            int b;
            int shift = 0;
            do
            {
                b = ReadByte();
                length |= (b & 0x7F) << shift;
                shift += 7;
            } while ((b & 0x80) != 0);
            var packet = new byte[length];
            for (int read = 0; read < length; )
            {
                int n = stream.Read(packet, read, length - read);
                if (n == 0)
                    throw new EndOfStreamException();
                read += n;
            }
            return packet;
        }

        private int ReadByte()
        {
            int b = stream.ReadByte();
            if (b < 0)
                throw new EndOfStreamException();
            return b;
        }

        private void Send(int header, byte[] body)
        {
            var packet = new MemoryStream();
            packet.WriteByte((byte)header);
            int length = body.Length;
            do
            {
                int b = length & 0x7F;
                length >>= 7;
                packet.WriteByte((byte)(length > 0 ? b | 0x80 : b));
            } while (length > 0);
            packet.Write(body, 0, body.Length);
            lock (writeLock)
            {
                stream.Write(packet.ToArray(), 0, (int)packet.Length);
            }
        }
    }
}
