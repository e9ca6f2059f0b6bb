// A stand-in for SQL Server that lets DatabaseAttach run and be tested here, where no SQL Server can
// be had. It answers the instance look-up on UDP 127.0.0.1:1434, takes its one SQL login over TCP and
// carries out the attach statement: it checks the data file, creates the rebuilt log file and keeps
// the database as attached for as long as it runs. Windows logins and other statements are refused.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServer
{
    public static class Program
    {
        static string instance, login, password;
        static readonly HashSet<string> attached = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        static readonly Regex attachStatement = new Regex(@"^\s*CREATE DATABASE \[((?:[^\]]|\]\])+)\] ON \(FILENAME = '((?:[^']|'')*)'\) LOG ON \(FILENAME = '((?:[^']|'')*)'\) FOR ATTACH_REBUILD_LOG\s*$", RegexOptions.IgnoreCase);

        public static void Main(string[] args)
        {
            instance = args[0];
            login = args[1];
            password = args[2];
            TcpListener tcp = new TcpListener(IPAddress.Loopback, 0);
            tcp.Start();
            int port = ((IPEndPoint)tcp.LocalEndpoint).Port;
            UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 1434));
            new Thread(() => Browse(udp, port)) { IsBackground = true }.Start();
            Console.WriteLine("Ready: instance " + instance + " on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = tcp.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        // The browser service: tells a client the TCP port of the instance it names.
        static void Browse(UdpClient udp, int port)
        {
            while (true)
            {
                IPEndPoint from = null;
                byte[] request = udp.Receive(ref from);
                string name = Encoding.ASCII.GetString(request, 1, request.Length - 1).TrimEnd('\0');
                Console.WriteLine("Browser request for " + name);
                if (request[0] != 4 || !name.Equals(instance, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                byte[] text = Encoding.ASCII.GetBytes("ServerName;" + Dns.GetHostName() + ";InstanceName;" + instance + ";IsClustered;No;Version;15.0.2000.5;tcp;" + port + ";;");
                byte[] reply = new byte[3 + text.Length];
                reply[0] = 5;
                reply[1] = (byte)text.Length;
                reply[2] = (byte)(text.Length >> 8);
                text.CopyTo(reply, 3);
                udp.Send(reply, reply.Length, from);
            }
        }

        static void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    Stream stream = client.GetStream();
                    BinaryReader reader = new BinaryReader(stream);
                    int type;
                    byte[] message;
                    while ((message = Read(reader, out type)) != null)
                    {
                        Console.WriteLine("Request of type 0x" + type.ToString("X2"));
                        MemoryStream reply = new MemoryStream();
                        BinaryWriter w = new BinaryWriter(reply);
                        if (type == 0x12)
                        {
                            // Pre-login: version 15.0.2000, encryption not supported, no MARS.
                            w.Write(new byte[] { 0, 0, 26, 0, 6, 1, 0, 32, 0, 1, 2, 0, 33, 0, 1, 3, 0, 34, 0, 0, 4, 0, 34, 0, 1, 0xFF, 15, 0, 7, 0xD0, 0, 0, 2, 0, 0 });
                        }
                        else if (type == 0x10)
                        {
                            Login(message, w);
                        }
                        else if (type == 0x01)
                        {
                            int headers = BitConverter.ToInt32(message, 0);
                            Batch(Encoding.Unicode.GetString(message, headers, message.Length - headers), w);
                        }
                        else
                        {
                            Error(w, 102, 16, "Incorrect syntax near '0x" + type.ToString("X2") + "'.");
                        }
                        byte[] body = reply.ToArray();
                        byte[] packet = new byte[8 + body.Length];
                        packet[0] = 4;
                        packet[1] = 1;
                        packet[2] = (byte)(packet.Length >> 8);
                        packet[3] = (byte)packet.Length;
                        packet[6] = 1;
                        body.CopyTo(packet, 8);
                        stream.Write(packet, 0, packet.Length);
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        // Joins the packets of one message; null when the client has gone.
        static byte[] Read(BinaryReader reader, out int type)
        {
            MemoryStream payload = new MemoryStream();
            byte[] header;
            do
            {
                header = reader.ReadBytes(8);
                if (header.Length < 8)
                {
                    type = 0;
                    return null;
                }
                byte[] body = reader.ReadBytes((header[2] << 8 | header[3]) - 8);
                payload.Write(body, 0, body.Length);
            } while ((header[1] & 1) == 0);
            type = header[0];
            return payload.ToArray();
        }

        static void Login(byte[] message, BinaryWriter w)
        {
            string user = Text(message, 40);
            byte[] secret = Encoding.Unicode.GetBytes(Text(message, 44));
            for (int i = 0; i < secret.Length; i++)
            {
                int x = secret[i] ^ 0xA5;
                secret[i] = (byte)((x << 4 | x >> 4) & 0xFF);
            }
            bool windowsLogin = BitConverter.ToUInt16(message, 80) != 0;
            // The login name is compared exactly, case included, whereas SQL Server under its
            // default case-insensitive collation accepts any casing of a login name.
            if (windowsLogin || user != login || Encoding.Unicode.GetString(secret) != password)
            {
                Error(w, 18456, 14, "Login failed for user '" + user + "'.");
                return;
            }
            EnvChange(w, 1, "master");
            w.Write((byte)0xAD);
            w.Write((ushort)(10 + 2 * "SqlServer".Length));
            w.Write(new byte[] { 1, 0x74, 0, 0, 4 });
            ShortText(w, "SqlServer");
            w.Write(new byte[] { 15, 0, 7, 0xD0 });
            EnvChange(w, 4, "4096");
            Done(w, 0);
        }

        static void Batch(string sql, BinaryWriter w)
        {
            Match m = attachStatement.Match(sql);
            if (!m.Success)
            {
                Error(w, 102, 16, "Incorrect syntax near '" + sql.Trim().Split()[0] + "'.");
                return;
            }
            string name = m.Groups[1].Value.Replace("]]", "]");
            string dataFile = m.Groups[2].Value.Replace("''", "'");
            string logFile = m.Groups[3].Value.Replace("''", "'").Replace('\\', Path.DirectorySeparatorChar);
            lock (attached)
            {
                if (attached.Contains(name))
                {
                    Error(w, 1801, 16, "Database '" + name + "' already exists. Choose a different database name.");
                }
                else if (!File.Exists(dataFile.Replace('\\', Path.DirectorySeparatorChar)))
                {
                    Error(w, 5120, 16, "Unable to open the physical file \"" + dataFile + "\".");
                }
                else
                {
                    // Reached whenever the data file merely exists. Its content is never read, so
                    // any file passes here, whereas SQL Server opens the file and fails the attach
                    // unless it is a database file. The log file made here is empty.
                    File.Create(logFile).Dispose();
                    attached.Add(name);
                    Done(w, 0);
                }
            }
        }

        // Reads a (offset, length in characters) pair of LOGIN7 and the UTF-16 text it points at.
        static string Text(byte[] message, int at)
        {
            return Encoding.Unicode.GetString(message, BitConverter.ToUInt16(message, at), 2 * BitConverter.ToUInt16(message, at + 2));
        }

        static void ShortText(BinaryWriter w, string s)
        {
            w.Write((byte)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }

        static void EnvChange(BinaryWriter w, byte kind, string value)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(3 + 4 * value.Length));
            w.Write(kind);
            ShortText(w, value);
            ShortText(w, value);
        }

        static void Error(BinaryWriter w, int number, byte severity, string message)
        {
            w.Write((byte)0xAA);
            w.Write((ushort)(14 + 2 * message.Length + 2 * instance.Length));
            w.Write(number);
            w.Write((byte)1);
            w.Write(severity);
            w.Write((ushort)message.Length);
            w.Write(Encoding.Unicode.GetBytes(message));
            ShortText(w, instance);
            w.Write((byte)0);
            w.Write(1);
            Done(w, 2);
        }

        static void Done(BinaryWriter w, ushort status)
        {
            w.Write((byte)0xFD);
            w.Write(status);
            w.Write((ushort)0xC1);
            w.Write(0UL);
        }
    }
}
