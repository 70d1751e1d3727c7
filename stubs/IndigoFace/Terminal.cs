// Stand-in for an IndigoFace terminal, as reached by pelteLin.IndigoFace.SocKetClient over TCP (port
// 5005). No hardware: a plain terminal that keeps its device settings in memory, starts with none set,
// and answers only at and to this machine's addresses. A frame, both ways: length of the JSON (4 bytes,
// most significant first), comm key (4 bytes), the JSON. A command is {"MethodName":..,"Parameter":..};
// the reply is {"code":0,"msg":"ok"} when done, another code with the reason when not. It runs the one
// command the suite sends, SetDeviceSetting, whose Parameter.Values sets each non-null position.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace IndigoFaceTerminal
{
    public class Terminal
    {
        private readonly IPAddress address;
        private readonly int port;
        private readonly int commKey;
        private readonly List<string> settings = new List<string>();
        private TcpListener listener;
        private Thread worker;

        /// <summary>address must be one of this machine's; commKey is the key every frame must carry.</summary>
        public Terminal(string address, int port, int commKey)
        {
            if (!ThisMachine.Owns(address))
                throw new ArgumentException("Not an address of this machine: " + address);
            this.address = IPAddress.Parse(address);
            this.port = port;
            this.commKey = commKey;
        }

        /// <summary>The device settings by position (null: never set).</summary>
        public string[] Settings
        {
            get { lock (settings) return settings.ToArray(); }
        }

        public void Start()
        {
            listener = new TcpListener(address, port);
            listener.Start();
            worker = new Thread(Serve) { IsBackground = true, Name = "IndigoFace terminal " + address + ":" + port };
            worker.Start();
        }

        public void Stop()
        {
            listener.Stop();
            worker.Join();
        }

        private void Serve()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                if (!ThisMachine.Owns(((IPEndPoint)client.Client.RemoteEndPoint).Address))
                {
                    client.Close();
                    continue;
                }
                Thread connection = new Thread(() => Talk(client)) { IsBackground = true };
                connection.Start();
            }
        }

        /// <summary>Answers each frame on the connection until the client closes it.</summary>
        private void Talk(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    while (true)
                    {
                        byte[] header = Read(stream, 8);
                        if (header == null)
                            return;
                        byte[] data = Read(stream, ReadInt(header, 0));
                        if (data == null)
                            return;
                        string reply = Run(ReadInt(header, 4), Encoding.UTF8.GetString(data));
                        byte[] replyData = Encoding.UTF8.GetBytes(reply);
                        byte[] frame = new byte[8 + replyData.Length];
                        WriteInt(frame, 0, replyData.Length);
                        WriteInt(frame, 4, commKey);
                        Array.Copy(replyData, 0, frame, 8, replyData.Length);
                        stream.Write(frame, 0, frame.Length);
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        private string Run(int key, string json)
        {
            if (key != commKey)
                return Reply(1, "comm key mismatch");
            JObject command;
            try
            {
                command = JObject.Parse(json);
            }
            catch (JsonException)
            {
                return Reply(2, "command is not JSON");
            }
            string method = (string)command["MethodName"];
            if (method != "SetDeviceSetting")
                return Reply(3, "unknown method " + method);
            JArray values = command["Parameter"] == null ? null : command["Parameter"]["Values"] as JArray;
            if (values == null)
                return Reply(4, "no setting values");
            lock (settings)
            {
                for (int i = 0; i < values.Count; i++)
                {
                    while (settings.Count <= i)
                        settings.Add(null);
                    if (values[i].Type != JTokenType.Null)
                        settings[i] = (string)values[i];
                }
                Console.WriteLine("SetDeviceSetting: " + string.Join(", ", settings));
            }
            return Reply(0, "ok");
        }

        private static string Reply(int code, string message)
        {
            return new JObject { ["code"] = code, ["msg"] = message }.ToString(Formatting.None);
        }

        /// <summary>count bytes, or null when the client closed the connection first.</summary>
        private static byte[] Read(NetworkStream stream, int count)
        {
            byte[] data = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(data, read, count - read);
                if (n == 0)
                    return null;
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
