using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace pelteLin.IndigoFace
{
    /// <summary>
    /// TCP client for an IndigoFace terminal. One command goes out at a time and the terminal
    /// answers each with one reply. A frame, both ways, is: the length of the command (4 bytes, most
    /// significant first), the comm key (4 bytes, same order), then the command as UTF-8 JSON.
    /// </summary>
    public class SocKetClient
    {
        private const int TimeOut = 5000;

        private TcpClient client;
        private int comKey;
        private Action<string> onReply;

        /// <summary>
        /// Connects to the terminal at ip:port, dropping any earlier connection. comKey goes into
        /// every frame built by GetSendBuff; onReply, when given, receives each reply text. Returns
        /// 1 when connected and 0 when the terminal does not answer within 5 seconds.
        /// </summary>
        public int Start(string ip, int port, int comKey, Action<string> onReply)
        {
            if (client != null)
            {
                client.Close();
                client = null;
            }
            this.comKey = comKey;
            this.onReply = onReply;
            TcpClient newClient = new TcpClient();
            try
            {
                IAsyncResult connecting = newClient.BeginConnect(ip, port, null, null);
                if (!connecting.AsyncWaitHandle.WaitOne(TimeOut))
                {
                    newClient.Close();
                    return 0;
                }
                newClient.EndConnect(connecting);
            }
            catch (Exception)
            {
                newClient.Close();
                return 0;
            }
            newClient.SendTimeout = TimeOut;
            newClient.ReceiveTimeout = TimeOut;
            client = newClient;
            return 1;
        }

        /// <summary>
        /// Frames data for the terminal with the comm key given to Start, e.g. 2 bytes of data
        /// with key 0 give 00 00 00 02 00 00 00 00 followed by the 2 bytes.
        /// </summary>
        public byte[] GetSendBuff(byte[] data)
        {
            byte[] buff = new byte[8 + data.Length];
            WriteInt(buff, 0, data.Length);
            WriteInt(buff, 4, comKey);
            Array.Copy(data, 0, buff, 8, data.Length);
            return buff;
        }

        /// <summary>
        /// Sends one frame and appends the terminal's reply text to reply. Returns the number of
        /// bytes sent, or -1 when there is no connection or the send or the reply fails (the
        /// connection is then closed).
        /// </summary>
        public int SendData(byte[] buff, ref StringBuilder reply)
        {
            if (client == null)
            {
                return -1;
            }
            try
            {
                NetworkStream stream = client.GetStream();
                stream.Write(buff, 0, buff.Length);

                byte[] header = ReadExactly(stream, 8);
                byte[] data = ReadExactly(stream, ReadInt(header, 0));
                string text = Encoding.UTF8.GetString(data);
                reply.Append(text);
                if (onReply != null)
                {
                    onReply(text);
                }
                return buff.Length;
            }
            catch (Exception)
            {
                client.Close();
                client = null;
                return -1;
            }
        }

        private static byte[] ReadExactly(NetworkStream stream, int count)
        {
            byte[] data = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(data, read, count - read);
                if (n == 0)
                {
                    throw new EndOfStreamException("The terminal closed the connection.");
                }
                read += n;
            }
            return data;
        }

        private static void WriteInt(byte[] buff, int offset, int value)
        {
            buff[offset] = (byte)(value >> 24);
            buff[offset + 1] = (byte)(value >> 16);
            buff[offset + 2] = (byte)(value >> 8);
            buff[offset + 3] = (byte)value;
        }

        private static int ReadInt(byte[] buff, int offset)
        {
            return (buff[offset] << 24) | (buff[offset + 1] << 16) | (buff[offset + 2] << 8) | buff[offset + 3];
        }
    }
}
