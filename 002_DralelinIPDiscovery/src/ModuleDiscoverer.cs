using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Dralelin.Core;

namespace Dralelin.IPDiscovery
{
    /// <summary>
    /// Finds Dralelin modules over UDP with the IPDISC protocol and changes their network
    /// settings. Requests go to the discovery address and port, which are read at each call from
    /// DRALELIN_DISCOVERY_ADDRESS (default: the broadcast address) and DRALELIN_DISCOVERY_PORT
    /// (default: 50050, chosen: the code names no discovery port). Every module found is published
    /// through the IDBEntityProvider service as a ModuleDiscoveredInfo.
    /// </summary>
    public class ModuleDiscoverer : BaseService<IModuleDiscoverer>, IModuleDiscoverer
    {
        public const int DefaultDiscoveryPort = 50050;
        /// <summary>How long a modification waits for each of the module's replies.</summary>
        private const int ReplyTimeoutMs = 3000;

        private static ModuleDiscoverer mInstance;

        private readonly IPDISC mIPDisc = new IPDISC();
        private readonly object mLock = new object();
        private readonly Random mRandom = new Random();
        private UdpClient mReceiver;

        public static IModuleDiscoverer Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new ModuleDiscoverer();
                }
                return mInstance;
            }
        }

        /// <summary>
        /// Sends a ping to the discovery address. The receiver stays open, and each valid ping reply
        /// that reaches it is published until CloseReceiver.
        /// </summary>
        public void DiscoverModules()
        {
            lock (mLock)
            {
                if (mReceiver == null)
                {
                    mReceiver = OpenClient();
                    UdpClient receiver = mReceiver;
                    Thread thread = new Thread(() => ReceivePingReplies(receiver));
                    thread.IsBackground = true;
                    thread.Name = "ModuleDiscoverer";
                    thread.Start();
                }
                // Family and product 0: a ping to every module (chosen; the code gives no value).
                byte[] request = mIPDisc.send_ping_request(0, 0);
                mReceiver.Send(request, request.Length, DiscoveryEndPoint());
            }
        }

        public void CloseReceiver()
        {
            lock (mLock)
            {
                if (mReceiver != null)
                {
                    mReceiver.Close();
                    mReceiver = null;
                }
            }
        }

        /// <summary>
        /// Sets the module's network settings as aInfo holds them, authorised by the server password.
        /// A refusal throws ModuleDiscovererException with the module's error code; no answer in
        /// time throws TimeoutException.
        /// </summary>
        public void ModifyModulesServer(ModuleDiscoveredInfo aInfo, String aPassword)
        {
            Modify(aInfo, IPDISC.CONST_CMDID_MODIFICATION_SERVER,
                (connectionId, sessionKey) => mIPDisc.send_modification_server_request(aInfo, connectionId, sessionKey, aPassword));
        }

        /// <summary>As ModifyModulesServer, authorised by a user name and password.</summary>
        public void ModifyModulesUser(ModuleDiscoveredInfo aInfo, String aUsername, String aPassword)
        {
            Modify(aInfo, IPDISC.CONST_CMDID_MODIFICATION_USER,
                (connectionId, sessionKey) => mIPDisc.send_modification_user_request(aInfo, connectionId, sessionKey, aUsername, aPassword));
        }

        private void Modify(ModuleDiscoveredInfo aInfo, byte aCommand, Func<ushort, byte[], byte[]> aBuildRequest)
        {
            using (UdpClient client = OpenClient())
            {
                client.Client.ReceiveTimeout = ReplyTimeoutMs;
                IPEndPoint target = DiscoveryEndPoint();
                ushort connectionId = (ushort)mRandom.Next(1, ushort.MaxValue);

                byte[] request = mIPDisc.send_handshake_request(aInfo.HWSerialNumber, connectionId);
                client.Send(request, request.Length, target);
                byte[] sessionKey = null;
                ReceiveReply(client, IPDISC.CONST_CMDID_HANDSHAKE, (data, transId) =>
                {
                    IPDISC.handshake_reply_struct reply = mIPDisc.parse_handshake_reply(data, transId);
                    if (reply.session_key == null || reply.serial_number != aInfo.HWSerialNumber || reply.connection_id != connectionId)
                    {
                        return false;
                    }
                    sessionKey = reply.session_key;
                    return true;
                });

                request = aBuildRequest(connectionId, sessionKey);
                client.Send(request, request.Length, target);
                byte errorCode = 0;
                ReceiveReply(client, aCommand, (data, transId) =>
                {
                    // Both reply structures have the same layout.
                    IPDISC.modification_server_reply_struct reply = mIPDisc.parse_modification_server_reply(data, transId);
                    errorCode = reply.error_code;
                    return data.Length >= 7 && reply.serial_number == aInfo.HWSerialNumber && reply.connection_id == connectionId;
                });
                if (errorCode != IPDISC.CONST_CMD_ERR_NONE)
                {
                    throw new ModuleDiscovererException(errorCode);
                }
            }
        }

        /// <summary>
        /// Reads datagrams until a valid reply to aCommand that aAccept takes; others are dropped.
        /// </summary>
        private void ReceiveReply(UdpClient aClient, byte aCommand, Func<byte[], ushort, bool> aAccept)
        {
            DateTime deadline = DateTime.UtcNow.AddMilliseconds(ReplyTimeoutMs);
            while (DateTime.UtcNow < deadline)
            {
                IPEndPoint from = null;
                byte[] datagram;
                try
                {
                    datagram = aClient.Receive(ref from);
                }
                catch (SocketException e) when (e.SocketErrorCode == SocketError.TimedOut)
                {
                    break;
                }
                IPDISC.header_struct header = new IPDISC.header_struct();
                byte[] data = null;
                if (IsReply(datagram, aCommand, ref header, ref data) && aAccept(data, header.transaction_id))
                {
                    return;
                }
            }
            throw new TimeoutException("No reply from module to command " + aCommand);
        }

        private void ReceivePingReplies(UdpClient aReceiver)
        {
            while (true)
            {
                IPEndPoint from = null;
                byte[] datagram;
                try
                {
                    datagram = aReceiver.Receive(ref from);
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                catch (SocketException)
                {
                    // Closed by CloseReceiver, or an ICMP notice of an unreachable port: go on
                    // while this receiver is still the open one.
                    if (aReceiver.Client == null || !ReferenceEquals(aReceiver, mReceiver))
                    {
                        return;
                    }
                    continue;
                }
                try
                {
                    IPDISC.header_struct header = new IPDISC.header_struct();
                    byte[] data = null;
                    if (IsReply(datagram, IPDISC.CONST_CMDID_PING, ref header, ref data))
                    {
                        ModuleDiscoveredInfo info = ToModuleDiscoveredInfo(mIPDisc.parse_ping_reply(data, header.transaction_id));
                        ServiceLocator.Get<IDBEntityProvider>().Create(info, AuthorInfo.Empty, false);
                    }
                }
                catch (Exception)
                {
                    // A reply that can't be read is dropped; discovery goes on.
                }
            }
        }

        /// <summary>
        /// True for a well-formed reply to aCommand (fct_packet_rx finds no error). fct_packet_rx
        /// throws on some malformed datagrams (empty, or size above size_total): those are not
        /// replies either.
        /// </summary>
        private bool IsReply(byte[] aDatagram, byte aCommand, ref IPDISC.header_struct aHeader, ref byte[] aData)
        {
            try
            {
                return mIPDisc.fct_packet_rx(aDatagram, ref aHeader, ref aData) == IPDISC.CONST_ERR_NONE
                    && aHeader.cmd_id == aCommand && aHeader.cmd_type == IPDISC.CONST_CMDTYPE_REPLY && aData != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static ModuleDiscoveredInfo ToModuleDiscoveredInfo(IPDISC.Ping_reply_struct aReply)
        {
            IPDISC.Ping_reply_struct1 r = aReply.ping_reply_struct1;
            ModuleDiscoveredInfo info = new ModuleDiscoveredInfo();
            info.HWSerialNumber = r.serial_number;
            info.MACAddress = r.mac_address == null ? string.Empty : BitConverter.ToString(r.mac_address).Replace('-', ':');
            info.IPAddress = ToText(r.ip_address);
            info.SubnetMask = ToText(r.subnet_mask);
            info.Gateway = ToText(r.gateway);
            info.DNSIPAddress = ToText(r.dns_address);
            info.SoftwarePort = r.udp_port_software;
            info.WebPort = r.tcp_port_web;
            info.HTTPSWebPort = aReply.ping_reply_struct3.tcp_port_tls_web;
            info.UseDHCP = r.dhcp_flag != 0;
            info.ProductFamily = r.product_family;
            info.ProductId = r.product_id;
            // The product code and application name are read as UTF-16, as the sitename is (chosen:
            // the code never decodes them).
            info.ProductCode = ToText(r.product_code);
            info.ProductName = ToText(r.application_name);
            info.DisplayName = ToText(r.sitename);
            info.FirmwareVersion = r.firmware_version + "." + r.firmware_revision;
            info.FirmwareBuild = r.firmware_build.ToString();
            info.HardwareVersion = r.hardware_version + "." + r.hardware_revision;
            info.GlobalHWSerialNumber = aReply.ping_reply_struct2.global_serial_number;
            info.Configuration = aReply.ping_reply_struct3.cfg;
            return info;
        }

        /// <summary>Dotted text of an address whose first byte is the value's high byte.</summary>
        private static string ToText(uint aAddress)
        {
            return (aAddress >> 24) + "." + ((aAddress >> 16) & 255) + "." + ((aAddress >> 8) & 255) + "." + (aAddress & 255);
        }

        private static string ToText(byte[] aText)
        {
            return aText == null ? string.Empty : SerializationHelper.UnserializeToStringUnicode(aText);
        }

        private static UdpClient OpenClient()
        {
            UdpClient client = new UdpClient(new IPEndPoint(IPAddress.Any, 0));
            client.EnableBroadcast = true;
            return client;
        }

        private static IPEndPoint DiscoveryEndPoint()
        {
            string address = Environment.GetEnvironmentVariable("DRALELIN_DISCOVERY_ADDRESS");
            string port = Environment.GetEnvironmentVariable("DRALELIN_DISCOVERY_PORT");
            return new IPEndPoint(string.IsNullOrEmpty(address) ? IPAddress.Broadcast : IPAddress.Parse(address),
                string.IsNullOrEmpty(port) ? DefaultDiscoveryPort : int.Parse(port));
        }
    }

    /// <summary>A module refused a modification: ErrorCode is IPDISC's CONST_CMD_ERR_* value
    /// (1 encryption, 2 server password, 3 user password).</summary>
    public class ModuleDiscovererException : Exception
    {
        public readonly byte ErrorCode;

        public ModuleDiscovererException(byte aErrorCode)
            : base("The module refused the modification, error code " + aErrorCode)
        {
            ErrorCode = aErrorCode;
        }
    }
}
