// Stand-in for Dralelin modules on the network: devices answering the discovery protocol (ping,
// handshake, server and user modification) over UDP. A device with its own code, not rebuilt:
// written from the discoverer's side of the protocol only (002_DralelinIPDiscovery/src/IPDISC.cs),
// with its own serialization and its own RC4; it references no Dralelin assembly.
//
// Every multi-byte field is sent and read in network order, as IPDISC swaps each one
// (IPDISC.cs:550-562, 586-587, 613-614); IPv4 addresses go as their four bytes in order.
// Replies go plain: IPDISC unmasks each reply with unmask_data (IPDISC.cs:645), XOR with bytes of
// m_enctable, which as it stands is all zeros (IPDISC.cs:49), so its mask is zero and it reads the
// plain reply as sent. No table is built here.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace Dralelin.Stubs
{
    /// <summary>One module, as listed in modules.json (names match camelCase there) and as changed since.</summary>
    public class ModuleState
    {
        public uint Serial { get; set; }
        public string Name { get; set; }
        public string ProductCode { get; set; }
        public ushort ProductId { get; set; }
        public ushort ProductFamily { get; set; }
        public string ApplicationName { get; set; }
        public string Mac { get; set; }
        public string Ip { get; set; }
        public string Mask { get; set; }
        public string Gateway { get; set; }
        public string Dns { get; set; }
        public ushort SoftwarePort { get; set; }
        public ushort WebPort { get; set; }
        public ushort HttpsPort { get; set; }
        public bool Dhcp { get; set; }
        public byte FirmwareVersion { get; set; }
        public byte FirmwareRevision { get; set; }
        public uint FirmwareBuild { get; set; }
        public byte HardwareVersion { get; set; }
        public byte HardwareRevision { get; set; }
        public uint GlobalSerial { get; set; }
        public byte Cfg { get; set; }
        public string ServerPassword { get; set; }
        public string UserName { get; set; }
        public string UserPassword { get; set; }
    }

    public static class DralelinModule
    {
        #region Protocol (IPDISC.cs:17-43, 53-199)

        private const byte START_OF_FRAME = 0xFF;
        private const int HEADER_LENGTH = 14;
        private const byte CMDID_PING = 0x00;
        private const byte CMDID_HANDSHAKE = 0x01;
        private const byte CMDID_MODIFICATION_SERVER = 0x02;
        private const byte CMDID_MODIFICATION_USER = 0x03;
        private const byte CMDTYPE_REQUEST = 0x00;
        private const byte CMDTYPE_REPLY = 0x01;
        private const byte CMD_ERR_NONE = 0x00;
        private const byte CMD_ERR_ENCRYPTION = 0x01;
        private const byte CMD_ERR_PASS_SERVER = 0x02;
        private const byte CMD_ERR_PASS_USER = 0x03;

        // Ping_reply_struct1/2/3: 209 + 4 + 3 bytes.
        private const int PING_REPLY_LENGTH = 216;
        // Requests: serial, connection id, then (user only) user name and password, then the session
        // key, then the settings; 2 bytes less for the products without a TLS web port field.
        private const int SERVER_REQUEST_LENGTH = 125;
        private const int USER_REQUEST_LENGTH = 253;
        private const int USER_PASSWORD_OFFSET = 70;
        private const int SERVER_KEY_OFFSET = 6;
        private const int USER_KEY_OFFSET = 134;
        private static readonly ushort[] sNoTlsPortProductIds = { 27, 28, 34, 17, 23, 25, 26, 20, 29 }; // IPDISC.cs:428

        #endregion

        private static List<ModuleState> sModules;
        // Session key of each handshake, by serial number and connection id.
        private static readonly Dictionary<(uint, ushort), byte[]> sSessionKeys = new Dictionary<(uint, ushort), byte[]>();

        public static int Main(string[] aArgs)
        {
            string address = Environment.GetEnvironmentVariable("DRALELIN_DISCOVERY_ADDRESS") ?? "127.0.0.1";
            string portText = Environment.GetEnvironmentVariable("DRALELIN_DISCOVERY_PORT") ?? "50050";
            string path = aArgs.Length > 0 ? aArgs[0] : Path.Combine(AppContext.BaseDirectory, "modules.json");
            if (!IPAddress.TryParse(address, out IPAddress ip) || !IPAddress.IsLoopback(ip) || !ushort.TryParse(portText, out ushort port))
            {
                Console.Error.WriteLine($"DralelinModule: needs a loopback address and a port, not {address}:{portText}");
                return 1;
            }
            sModules = JsonSerializer.Deserialize<List<ModuleState>>(File.ReadAllText(path), new JsonSerializerOptions { PropertyNameCaseInsensitive = true });

            using Socket socket = new Socket(ip.AddressFamily, SocketType.Dgram, ProtocolType.Udp);
            socket.Bind(new IPEndPoint(ip, port));
            using CancellationTokenSource stop = new CancellationTokenSource();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Cancel(); };
            Console.WriteLine($"DralelinModule: {sModules.Count} modules from {path}, listening on {socket.LocalEndPoint}");

            byte[] buffer = new byte[65536];
            EndPoint anySender = new IPEndPoint(ip.AddressFamily == AddressFamily.InterNetwork ? IPAddress.Any : IPAddress.IPv6Any, 0);
            while (!stop.IsCancellationRequested)
            {
                SocketReceiveFromResult received;
                try
                {
                    received = socket.ReceiveFromAsync(buffer, SocketFlags.None, anySender, stop.Token).AsTask().GetAwaiter().GetResult();
                }
                catch (OperationCanceledException)
                {
                    break;
                }
                catch (SocketException e) when (e.SocketErrorCode == SocketError.ConnectionReset)
                {
                    continue;
                }
                Console.WriteLine(Handle(socket, buffer.AsSpan(0, received.ReceivedBytes).ToArray(), received.RemoteEndPoint));
            }
            Console.WriteLine("DralelinModule: stopped");
            return 0;
        }

        /// <summary>Answers one datagram; returns the line telling what came and what was answered.</summary>
        private static string Handle(Socket aSocket, byte[] aPacket, EndPoint aFrom)
        {
            string error = ReadPacket(aPacket, out byte[] data);
            if (error != null)
            {
                return $"{aFrom}: {aPacket.Length} bytes ignored ({error})";
            }
            byte cmdId = aPacket[6];
            ushort transId = BinaryPrimitives.ReadUInt16BigEndian(aPacket.AsSpan(8));
            string request = $"{aFrom}: cmd {cmdId} type {aPacket[7]} #{transId:X4}";
            if (aPacket[7] != CMDTYPE_REQUEST || cmdId > CMDID_MODIFICATION_USER || (cmdId != CMDID_PING && data.Length < 6))
            {
                return $"{request}: ignored";
            }

            if (cmdId == CMDID_PING)
            {
                foreach (ModuleState module in sModules)
                {
                    aSocket.SendTo(BuildPacket(CMDID_PING, transId, BuildPingReply(module)), aFrom);
                }
                return $"{request} ping ({data.Length} bytes): {sModules.Count} ping replies of {PING_REPLY_LENGTH} bytes ("
                    + string.Join(", ", sModules.Select(m => $"{m.Serial:X8} {m.Ip}")) + ")";
            }

            uint serial = BinaryPrimitives.ReadUInt32BigEndian(data);
            ushort connectionId = BinaryPrimitives.ReadUInt16BigEndian(data.AsSpan(4));
            ModuleState target = sModules.FirstOrDefault(m => m.Serial == serial);
            request += $" for {serial:X8} connection {connectionId}";
            if (target == null)
            {
                return $"{request}: no such module, ignored";
            }

            byte[] reply;
            string answer;
            if (cmdId == CMDID_HANDSHAKE)
            {
                byte[] sessionKey = RandomNumberGenerator.GetBytes(32);
                sSessionKeys[(serial, connectionId)] = sessionKey;
                reply = new byte[38];
                data.AsSpan(0, 6).CopyTo(reply);
                sessionKey.CopyTo(reply, 6);
                answer = "handshake reply with a new session key";
            }
            else
            {
                sSessionKeys.TryGetValue((serial, connectionId), out byte[] sessionKey);
                byte code = Modify(target, cmdId == CMDID_MODIFICATION_SERVER, data, sessionKey);
                reply = new byte[7];
                data.AsSpan(0, 6).CopyTo(reply);
                reply[6] = code;
                answer = $"{(cmdId == CMDID_MODIFICATION_SERVER ? "server" : "user")} modification reply, error {code}"
                    + (code == CMD_ERR_NONE ? $" (now {target.Name}, {(target.Dhcp ? "DHCP" : "static")} {target.Ip}/{target.Mask} gw {target.Gateway} dns {target.Dns}, ports {target.SoftwarePort}/{target.WebPort}/{target.HttpsPort})" : "");
            }
            aSocket.SendTo(BuildPacket(cmdId, transId, reply), aFrom);
            return $"{request}: {answer}";
        }

        /// <summary>
        /// Checks a datagram as IPDISC's fct_packet_rx does (IPDISC.cs:274-342): start of frame, header
        /// length, packet length = 14 + size_total, cs_packet = sum of all bytes but itself, cs_data = sum
        /// of the first size bytes of data, which are aData. Returns what is wrong, or null.
        /// </summary>
        private static string ReadPacket(byte[] aPacket, out byte[] aData)
        {
            aData = null;
            if (aPacket.Length == 0 || aPacket[0] != START_OF_FRAME)
            {
                return "start of frame";
            }
            if (aPacket.Length < HEADER_LENGTH)
            {
                return "header length";
            }
            int size = BinaryPrimitives.ReadUInt16BigEndian(aPacket.AsSpan(1));
            int sizeTotal = BinaryPrimitives.ReadUInt16BigEndian(aPacket.AsSpan(3));
            if (aPacket.Length != HEADER_LENGTH + sizeTotal)
            {
                return "packet length";
            }
            if ((ushort)(Sum(aPacket) - aPacket[10] - aPacket[11]) != BinaryPrimitives.ReadUInt16BigEndian(aPacket.AsSpan(10)))
            {
                return "packet checksum";
            }
            if (size > sizeTotal)
            {
                return "data length";
            }
            aData = aPacket.AsSpan(HEADER_LENGTH, size).ToArray();
            if (Sum(aData) != BinaryPrimitives.ReadUInt16BigEndian(aPacket.AsSpan(12)))
            {
                aData = null;
                return "data checksum";
            }
            return null;
        }

        /// <summary>A reply packet as IPDISC's fct_packet_tx builds one (IPDISC.cs:201-272), flags 0.</summary>
        private static byte[] BuildPacket(byte aCmdId, ushort aTransId, byte[] aData)
        {
            byte[] packet = new byte[HEADER_LENGTH + aData.Length];
            Span<byte> header = packet;
            header[0] = START_OF_FRAME;
            BinaryPrimitives.WriteUInt16BigEndian(header.Slice(1), (ushort)aData.Length);
            BinaryPrimitives.WriteUInt16BigEndian(header.Slice(3), (ushort)aData.Length);
            header[6] = aCmdId;
            header[7] = CMDTYPE_REPLY;
            BinaryPrimitives.WriteUInt16BigEndian(header.Slice(8), aTransId);
            BinaryPrimitives.WriteUInt16BigEndian(header.Slice(12), Sum(aData));
            aData.CopyTo(packet, HEADER_LENGTH);
            BinaryPrimitives.WriteUInt16BigEndian(header.Slice(10), Sum(packet));
            return packet;
        }

        /// <summary>Ping_reply_struct1, 2 and 3 (IPDISC.cs:74-118) from the module's current state.</summary>
        private static byte[] BuildPingReply(ModuleState aModule)
        {
            byte[] data = new byte[PING_REPLY_LENGTH];
            Span<byte> d = data;
            BinaryPrimitives.WriteUInt32BigEndian(d, aModule.Serial);
            Convert.FromHexString(aModule.Mac.Replace(":", "").Replace("-", "")).CopyTo(data, 4);
            IPAddress.Parse(aModule.Ip).GetAddressBytes().CopyTo(data, 10);
            IPAddress.Parse(aModule.Mask).GetAddressBytes().CopyTo(data, 14);
            IPAddress.Parse(aModule.Gateway).GetAddressBytes().CopyTo(data, 18);
            BinaryPrimitives.WriteUInt16BigEndian(d.Slice(22), aModule.SoftwarePort);
            BinaryPrimitives.WriteUInt16BigEndian(d.Slice(24), aModule.WebPort);
            data[26] = aModule.Dhcp ? (byte)1 : (byte)0;
            BinaryPrimitives.WriteUInt16BigEndian(d.Slice(27), aModule.ProductFamily);
            BinaryPrimitives.WriteUInt16BigEndian(d.Slice(29), aModule.ProductId);
            Text(aModule.ProductCode, 32).CopyTo(data, 31);
            Text(aModule.ApplicationName, 64).CopyTo(data, 63);
            data[127] = aModule.FirmwareVersion;
            data[128] = aModule.FirmwareRevision;
            BinaryPrimitives.WriteUInt32BigEndian(d.Slice(129), aModule.FirmwareBuild);
            // 133-136 firmware build day, month, year; 139 ipcom_online; 140 ipdisc_readonly: left 0.
            data[137] = aModule.HardwareVersion;
            data[138] = aModule.HardwareRevision;
            Text(aModule.Name, 64).CopyTo(data, 141);
            IPAddress.Parse(aModule.Dns).GetAddressBytes().CopyTo(data, 205);
            BinaryPrimitives.WriteUInt32BigEndian(d.Slice(209), aModule.GlobalSerial);
            data[213] = aModule.Cfg;
            BinaryPrimitives.WriteUInt16BigEndian(d.Slice(214), aModule.HttpsPort);
            return data;
        }

        /// <summary>
        /// Checks and applies a server (aServer) or user modification request; returns its error code.
        /// Bytes 6..end come RC4-ciphered: for the server form keyed by the 32-byte session key XOR the
        /// first 32 bytes of the server password as 64-byte UTF-16 (IPDISC.cs:433-442: the XOR runs over
        /// the session key's length), for the user form by the session key itself (IPDISC.cs:494-497).
        /// Both carry the plain session key inside the ciphered part. No handshake for this serial and
        /// connection id, or a length other than this product's, gives CONST_CMD_ERR_ENCRYPTION; so
        /// does a user form whose session key field does not decipher to the session key. A wrong
        /// server password is told the same way: under this module's server password the session key
        /// field does not decipher to the session key (CONST_CMD_ERR_PASS_SERVER). A user form whose
        /// user name, or whose password field (the password RC4-ciphered with itself as key,
        /// IPDISC.cs:459-463), is not this module's gives CONST_CMD_ERR_PASS_USER.
        /// </summary>
        private static byte Modify(ModuleState aModule, bool aServer, byte[] aData, byte[] aSessionKey)
        {
            bool hasTlsPort = !sNoTlsPortProductIds.Contains(aModule.ProductId);
            int length = (aServer ? SERVER_REQUEST_LENGTH : USER_REQUEST_LENGTH) - (hasTlsPort ? 0 : 2);
            if (aSessionKey == null || aData.Length != length)
            {
                return CMD_ERR_ENCRYPTION;
            }

            byte[] key = (byte[])aSessionKey.Clone();
            if (aServer)
            {
                byte[] password = Text(aModule.ServerPassword, 64);
                for (int i = 0; i < key.Length; i++)
                {
                    key[i] ^= password[i];
                }
            }
            byte[] plain = (byte[])aData.Clone();
            Rc4(plain.AsSpan(6), key);

            if (!plain.AsSpan(aServer ? SERVER_KEY_OFFSET : USER_KEY_OFFSET, 32).SequenceEqual(aSessionKey))
            {
                return aServer ? CMD_ERR_PASS_SERVER : CMD_ERR_ENCRYPTION;
            }
            if (!aServer)
            {
                byte[] password = Text(aModule.UserPassword, 64);
                Rc4(password, (byte[])password.Clone());
                if (!plain.AsSpan(6, 64).SequenceEqual(Text(aModule.UserName, 64)) || !plain.AsSpan(USER_PASSWORD_OFFSET, 64).SequenceEqual(password))
                {
                    return CMD_ERR_PASS_USER;
                }
            }

            // The settings follow the session key: DHCP, IP, mask, gateway, DNS, software and web
            // ports, sitename, then the TLS web port where the product has one.
            Span<byte> s = plain.AsSpan((aServer ? SERVER_KEY_OFFSET : USER_KEY_OFFSET) + 32);
            aModule.Dhcp = s[0] != 0;
            aModule.Ip = new IPAddress(s.Slice(1, 4)).ToString();
            aModule.Mask = new IPAddress(s.Slice(5, 4)).ToString();
            aModule.Gateway = new IPAddress(s.Slice(9, 4)).ToString();
            aModule.Dns = new IPAddress(s.Slice(13, 4)).ToString();
            aModule.SoftwarePort = BinaryPrimitives.ReadUInt16BigEndian(s.Slice(17));
            aModule.WebPort = BinaryPrimitives.ReadUInt16BigEndian(s.Slice(19));
            aModule.Name = Encoding.Unicode.GetString(s.Slice(21, 64)).Split('\0')[0];
            if (hasTlsPort)
            {
                aModule.HttpsPort = BinaryPrimitives.ReadUInt16BigEndian(s.Slice(85));
            }
            return CMD_ERR_NONE;
        }

        /// <summary>
        /// Text as UTF-16 in exactly aLength bytes, zero-padded, as IPDISC sends the sitename
        /// (IPDISC.cs:413). Chosen for product code and application name too: IPDISC does not read them.
        /// </summary>
        private static byte[] Text(string aText, int aLength)
        {
            byte[] bytes = new byte[aLength];
            byte[] text = Encoding.Unicode.GetBytes(aText ?? "");
            Array.Copy(text, bytes, Math.Min(text.Length, aLength));
            return bytes;
        }

        private static ushort Sum(byte[] aBytes)
        {
            int sum = 0;
            foreach (byte b in aBytes)
            {
                sum += b;
            }
            return (ushort)sum;
        }

        /// <summary>RC4 over aData in place (its own inverse).</summary>
        private static void Rc4(Span<byte> aData, byte[] aKey)
        {
            byte[] state = Enumerable.Range(0, 256).Select(i => (byte)i).ToArray();
            for (int i = 0, j = 0; i < 256; i++)
            {
                j = (j + state[i] + aKey[i % aKey.Length]) & 0xFF;
                (state[i], state[j]) = (state[j], state[i]);
            }
            for (int n = 0, i = 0, j = 0; n < aData.Length; n++)
            {
                i = (i + 1) & 0xFF;
                j = (j + state[i]) & 0xFF;
                (state[i], state[j]) = (state[j], state[i]);
                aData[n] ^= state[(state[i] + state[j]) & 0xFF];
            }
        }
    }
}
