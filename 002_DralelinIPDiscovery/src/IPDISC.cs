/*
 * Builds request frames for four commands (ping, handshake, server modification, user
 * modification) and decodes the matching replies. Each send_* method fills a packed struct, writes
 * its multi-byte fields in network byte order, marshals it to bytes and passes them to
 * fct_packet_tx, which prepends a header with lengths, a transaction id and two additive
 * checksums. A received frame goes through fct_packet_rx first, which checks the header and
 * checksums and extracts the payload. The matching parse_* method then unmasks that payload with
 * the transaction id, marshals it into its reply struct and swaps the multi-byte fields back to
 * host order. parse_handshake_reply also stores part of the received session key in m_sessionkey.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;
using Dralelin.Core;

namespace Dralelin.IPDiscovery
{
    internal sealed class IPDISC
    {
        /// <summary>
        /// Supplies transaction ids when a caller passes CONST_TRANSID_NEW (null) to fct_packet_tx.
        /// </summary>
        System.Random random { get; set; }

        public IPDISC()
        {
            random = new Random();
        }
        
        /// <summary>
        /// First byte of every frame; fct_packet_rx rejects a frame whose first byte differs with
        /// CONST_ERR_START_OF_FRAME.
        /// </summary>
        internal const byte CONST_START_OF_FRAME = 0xFF;

        internal const byte CONST_FLAG_NONE = 0x00;
        internal const byte CONST_FLAG_ENCRYPTED = 0x01;

        /// <summary>
        /// Written to header cmd_id; each send_* method uses one of these four values.
        /// </summary>
        internal const byte CONST_CMDID_PING = 0x00;
        internal const byte CONST_CMDID_HANDSHAKE = 0x01;
        internal const byte CONST_CMDID_MODIFICATION_SERVER = 0x02;
        internal const byte CONST_CMDID_MODIFICATION_USER = 0x03;

        internal const byte CONST_CMD_ERR_NONE = 0x00;
        internal const byte CONST_CMD_ERR_ENCRYPTION = 0x01;
        internal const byte CONST_CMD_ERR_PASS_SERVER = 0x02;
        internal const byte CONST_CMD_ERR_PASS_USER = 0x03;

        internal const byte CONST_CMDTYPE_REQUEST = 0x00;
        internal const byte CONST_CMDTYPE_REPLY = 0x01;

        /// <summary>
        /// A null object constant; fct_packet_tx treats a null trans_id as a request to draw a
        /// fresh random one.
        /// </summary>
        internal const object CONST_TRANSID_NEW = null;

        /// <summary>
        /// Result codes returned by fct_packet_rx, checked in the order listed from start of frame
        /// down to data checksum.
        /// </summary>
        internal const byte CONST_ERR_NONE = 0x00;
        internal const byte CONST_ERR_START_OF_FRAME = 0x01;
        internal const byte CONST_ERR_HEADER_LENGTH = 0x02;
        internal const byte CONST_ERR_PACKET_LENGTH = 0x03;
        internal const byte CONST_ERR_CS_PACKET = 0x04;
        internal const byte CONST_ERR_CS_DATA = 0x05;
        internal const byte CONST_ERR_DATA_LENGTH = 0x20;

        internal const byte CONST_ENC_NONE = 0x00;
        internal const byte CONST_ENC_AES256_ECB = 0x01;
        internal const byte CONST_ENC_AES256_CBC = 0x02;

        /// <summary>
        /// Sixteen-entry table used by unmask_data; indices are always taken modulo 16, so any
        /// transaction id stays in range.
        /// </summary>
        private static readonly byte[] m_enctable = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        /// <summary>
        /// Receives the first 16 bytes of the 32-byte session key in each parsed handshake reply.
        /// </summary>
        private byte[] m_sessionkey = new byte[16];

        /// <summary>
        /// With Pack = 1 there is no padding, so the header is exactly 14 bytes (1+2+2+1+1+1+2+2+2)
        /// and Marshal.SizeOf returns that wire size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct header_struct
        {
            internal byte start_of_frame;
            /// <summary>
            /// size is the payload length kept as data, while size_total is the number of bytes
            /// after the header; fct_packet_tx writes the same value to both, and fct_packet_rx
            /// uses size_total for the frame length check and size for how many bytes it returns.
            /// </summary>
            internal UInt16 size;
            internal UInt16 size_total;
            internal byte flags;
            internal byte cmd_id;
            internal byte cmd_type;
            internal UInt16 transaction_id;
            /// <summary>
            /// 16-bit sum of all header bytes (taken while this field is still zero) plus all
            /// payload bytes.
            /// </summary>
            internal UInt16 cs_packet;
            /// <summary>
            /// 16-bit sum of the payload bytes only; zero when there is no payload.
            /// </summary>
            internal UInt16 cs_data;
        }

        /// <summary>
        /// Four-byte ping payload; both fields are converted to network order by send_ping_request.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct ping_request_struct
        {
            internal UInt16 family_id;
            internal UInt16 product_id;
        }

        /// <summary>
        /// Packed size is 209 bytes; the byte arrays are copied as fixed-length blocks and never
        /// byte-swapped.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct Ping_reply_struct1
        {
            internal UInt32 serial_number;						/* 32 bit value */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            internal byte[] mac_address;							/* 6 * 8 bit value */
            internal UInt32 ip_address;							/* 32 bit value */
            internal UInt32 subnet_mask;							/* 32 bit value */
            internal UInt32 gateway;								/* 32 bit value */
            internal UInt16 udp_port_software;					/* 16 bit value */
            internal UInt16 tcp_port_web;						/* 16 bit value */
            internal byte dhcp_flag;								/* 8 bit value */
            internal UInt16 product_family;						/* 16 bit value */
            internal UInt16 product_id;							/* 16 bit value */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            internal byte[] product_code;							/* 32 * 8 bit value */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            internal byte[] application_name;					/* 64 * 8 bit value */
            internal byte firmware_version;						/* 8 bit value */
            internal byte firmware_revision;						/* 8 bit value */
            internal UInt32 firmware_build;						/* 32 bit value */
            internal byte firmware_build_day;					/* 8 bit value */
            internal byte firmware_build_month;					/* 8 bit value */
            internal UInt16 firmware_build_year;					/* 16 bit value */
            internal byte hardware_version;						/* 8 bit value */
            internal byte hardware_revision;						/* 8 bit value */
            internal byte ipcom_online;							/* 8 bit value */
            internal byte ipdisc_readonly;						/* 8 bit value */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            internal byte[] sitename;							/* 64 * 8 bit value */
            internal UInt32 dns_address;							/* 32 bit value */
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct Ping_reply_struct2
        {
            internal UInt32 global_serial_number;				/* 32 bit value */
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct Ping_reply_struct3
        {
            internal byte cfg;									/* 8  bit store cfg-value */
            internal UInt16 tcp_port_tls_web;					/* 16 bit value */
        }

        /// <summary>
        /// Concatenation of the three parts, 209 + 4 + 3 = 216 bytes; parse_ping_reply pads shorter
        /// replies up to this size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct Ping_reply_struct
        {
            internal Ping_reply_struct1 ping_reply_struct1;
            internal Ping_reply_struct2 ping_reply_struct2;
            internal Ping_reply_struct3 ping_reply_struct3;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct handshake_request_struct
        {
            internal UInt32 serial_number;
            internal UInt16 connection_id;
        }

        /// <summary>
        /// 38 bytes; only the first 16 bytes of session_key are copied into m_sessionkey.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct handshake_reply_struct
        {
            internal UInt32 serial_number;
            internal UInt16 connection_id;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            internal byte[] session_key;
        }

        /// <summary>
        /// 125 bytes packed; the last field is the one send_modification_server_request drops for
        /// certain product ids, giving 123.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct modification_server_request_struct
        {
            internal UInt32 serial_number;
            internal UInt16 connection_id;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            internal byte[] session_key;
            internal byte dhcp_flag;
            internal UInt32 ip_address;
            internal UInt32 subnet_mask;
            internal UInt32 gateway;
            internal UInt32 dns_address;
            internal UInt16 udp_port_software;
            internal UInt16 tcp_port_web;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            internal byte[] sitename;
            /// <summary>
            /// Last two bytes of the payload, so truncating the marshaled array by 2 removes
            /// exactly this field.
            /// </summary>
            internal UInt16 tcp_port_tls_web;
        }

        /// <summary>
        /// Seven bytes; the two modification reply structs share the same layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct modification_server_reply_struct
        {
            internal UInt32 serial_number;
            internal UInt16 connection_id;
            internal byte error_code;
        }
        /// <summary>
        /// 253 bytes packed; like the server variant, it ends with the 2-byte tcp_port_tls_web that
        /// can be truncated.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct modification_user_request_struct
        {
            internal UInt32 serial_number;
            internal UInt16 connection_id;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            internal byte[] username;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            internal byte[] password;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            internal byte[] session_key;
            internal byte dhcp_flag;
            internal UInt32 ip_address;
            internal UInt32 subnet_mask;
            internal UInt32 gateway;
            internal UInt32 dns_address;
            internal UInt16 udp_port_software;
            internal UInt16 tcp_port_web;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            internal byte[] sitename;
            internal UInt16 tcp_port_tls_web;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct modification_user_reply_struct
        {
            internal UInt32 serial_number;
            internal UInt16 connection_id;
            internal byte error_code;
        }

        /// <summary>
        /// Turns a payload into a complete frame: header, then payload. The checksums depend on
        /// header bytes, so the header is marshaled twice, first to sum its bytes and then with
        /// cs_packet filled in. A null byarray gives a header-only frame with length and data
        /// checksum zero.
        /// </summary>
        private byte[] fct_packet_tx(byte flags, byte cmd_id, byte cmd_type, object trans_id, byte[] byarray)
        {
            header_struct header_st = new header_struct();
            int header_length = Marshal.SizeOf(typeof(header_struct));
            int data_length = 0;
            byte[] header_buffer = new byte[header_length];
            byte[] data_buffer = null;
            UInt16 cs_packet = 0;
            UInt16 cs_data = 0;
            UInt16 cs_data_temp = 0;
            // Unmanaged buffer reused for both marshals of the header; freed in the finally block
            // even if marshaling throws.
            IntPtr h = Marshal.AllocHGlobal(header_length);

            try
            {
                // The payload is copied so later header work cannot change the caller's array.
                if (byarray != null)
                {
                    data_length = byarray.Length;
                    data_buffer = new byte[data_length];
                    Array.Copy(byarray, data_buffer, data_length);
                }

                header_st.start_of_frame = CONST_START_OF_FRAME;
                // Header length fields hold only the payload length; the receiver adds the fixed
                // header size itself.
                header_st.size = (ushort)IPAddress.HostToNetworkOrder((Int16)data_length);
                header_st.cmd_id = cmd_id;
                header_st.cmd_type = cmd_type;
                header_st.flags = flags;
                // A null trans_id (CONST_TRANSID_NEW) draws a random value from the shared Random
                // instance.
                if (trans_id == null)
                {
                    trans_id = random.Next();
                }
                header_st.transaction_id = (ushort)IPAddress.HostToNetworkOrder(int.Parse(trans_id.ToString()));

                // ushort addition wraps, so both sums are taken modulo 65536; for example, a
                // payload of 300 bytes all 0xFF sums to 76500, stored as 10964.
                if (data_length > 0)
                {
                    for (short i = 0; i < data_length; i++)
                    {
                        cs_data += data_buffer[i];
                    }
                    for (short i = 0; i < data_length; i++)
                    {
                        cs_data_temp += data_buffer[i];
                    }
                }

                // cs_data must be set before the first marshal because its bytes are included in
                // the header sum that follows.
                header_st.cs_data = (UInt16)IPAddress.HostToNetworkOrder((Int16)cs_data);
                header_st.size_total = (UInt16)IPAddress.HostToNetworkOrder((Int16)data_length);

                // At this point cs_packet is still its default zero, so the summed header bytes do
                // not include any checksum value.
                Marshal.StructureToPtr(header_st, h, false);
                Marshal.Copy(h, header_buffer, 0, header_length);

                // Adds every header byte; with data sum D and header sum S the stored value is (S
                // + D) mod 65536.
                for (short i = 0; i < header_buffer.Length; i++)
                {
                    cs_packet += header_buffer[i];
                }
                // Re-marshals the header so the buffer copied into the frame carries the finished
                // cs_packet.
                header_st.cs_packet = (UInt16)IPAddress.HostToNetworkOrder((Int16)(cs_packet + cs_data_temp));
                Marshal.StructureToPtr(header_st, h, false);
                Marshal.Copy(h, header_buffer, 0, header_length);

                // The frame is always header_length (14) plus the payload length, with the payload
                // starting right after the header.
                byte[] tx_buffer = new byte[header_length + data_length];
                Buffer.BlockCopy(header_buffer, 0, tx_buffer, 0, header_length);
                if (data_length > 0)
                {
                    Buffer.BlockCopy(data_buffer, 0, tx_buffer, header_length, data_length);
                }

                return tx_buffer;
            }
            finally
            {
                Marshal.FreeHGlobal(h);
            }
        }

        /// <summary>
        /// Validates a received frame and, on success, fills header_st with host-order values and
        /// bydata with the payload. Checks run in a fixed order: start byte, minimum header length,
        /// exact frame length, packet checksum, data checksum; the first failure is returned. The
        /// first byte is read before the length check, so byarray must hold at least one byte.
        /// bydata is only assigned when size_total is non-zero.
        /// </summary>
        internal byte fct_packet_rx(byte[] byarray, ref header_struct header_st, ref byte[] bydata)
        {
            UInt16 cs;
			
            if (byarray[0] != CONST_START_OF_FRAME)
            {
                return CONST_ERR_START_OF_FRAME;
            }

            // A frame shorter than the 14-byte header cannot be marshaled and is rejected here.
            int size = Marshal.SizeOf(typeof(header_struct));
            if (byarray.Length < size)
            {
                return CONST_ERR_HEADER_LENGTH;
            }

            IntPtr h = Marshal.AllocHGlobal(size);

            try
            {
                Marshal.Copy(byarray, 0, h, size);
                header_st = (header_struct)Marshal.PtrToStructure(h, typeof(header_struct));
            }
            finally
            {
                Marshal.FreeHGlobal(h);
            }

            // All multi-byte header fields arrive in network order and are swapped before any
            // length or checksum comparison.
            header_st.size = (UInt16)IPAddress.NetworkToHostOrder((Int16)header_st.size);
            header_st.size_total = (UInt16)IPAddress.NetworkToHostOrder((Int16)header_st.size_total);
            header_st.transaction_id = (UInt16)IPAddress.NetworkToHostOrder((Int16)header_st.transaction_id);
            header_st.cs_packet = (UInt16)IPAddress.NetworkToHostOrder((Int16)header_st.cs_packet);
            header_st.cs_data = (UInt16)IPAddress.NetworkToHostOrder((Int16)header_st.cs_data);

            // The frame must be exactly header plus size_total bytes; trailing or missing bytes
            // give CONST_ERR_PACKET_LENGTH.
            int packet_length = size + header_st.size_total;
            if (byarray.Length != packet_length)
            {
                return CONST_ERR_PACKET_LENGTH;
            }

            // The loop below adds every frame byte, including the two cs_packet bytes; subtracting
            // them first cancels them out, matching the sender which summed with cs_packet zeroed.
            // Since both bytes are removed, their order does not matter.
            cs = 0;
            cs -= (UInt16)((byte)(header_st.cs_packet >> 8) + (byte)(header_st.cs_packet));
            for (short i = 0; i < byarray.Length; i++)
            {
                cs += byarray[i];
            }
            if (cs != header_st.cs_packet)
            {
                return CONST_ERR_CS_PACKET;
            }

            // With size_total zero the data sum stays 0, so such a frame passes only if cs_data is
            // 0.
            cs = 0;
            if (header_st.size_total > 0)
            {
                byte[] temp = new byte[header_st.size_total];
                Buffer.BlockCopy(byarray, size, temp, 0, temp.Length);
                // Only the first size bytes of the size_total bytes after the header are kept and
                // summed as payload.
                bydata = new byte[header_st.size];
                Array.Copy(temp, bydata, bydata.Length);
                for (short i = 0; i < bydata.Length; i++)
                {
                    cs += bydata[i];
                }
            }

            // cs_data is compared against the kept payload bytes only, matching how fct_packet_tx
            // computed it.
            if (cs != header_st.cs_data)
            {
                return CONST_ERR_CS_DATA;
            }

            return CONST_ERR_NONE;
        }

        /// <summary>
        /// Builds a ping request for a family and product id; no flags are set and a new random
        /// transaction id is used.
        /// </summary>
        internal byte[] send_ping_request(UInt16 family_id, UInt16 product_id)
        {
            ping_request_struct ping_request_st = new ping_request_struct();
            int size = Marshal.SizeOf(typeof(ping_request_struct));
            byte[] byarray = new byte[size];
            byte flags = 0;

            // The casts through Int16 keep the 16-bit pattern, so values above 32767 are still
            // written with the right bytes.
            ping_request_st.family_id = (UInt16)IPAddress.HostToNetworkOrder((Int16)family_id);
            ping_request_st.product_id = (UInt16)IPAddress.HostToNetworkOrder((Int16)product_id);

            IntPtr h = Marshal.AllocHGlobal(size);

            try
            {
                Marshal.StructureToPtr(ping_request_st, h, false);
                Marshal.Copy(h, byarray, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(h);
            }

            return fct_packet_tx(flags, CONST_CMDID_PING, CONST_CMDTYPE_REQUEST, CONST_TRANSID_NEW, byarray);
        }

        /// <summary>
        /// Builds a handshake request carrying the serial number and connection id in network
        /// order, sent unflagged with a new transaction id.
        /// </summary>
        internal byte[] send_handshake_request(uint serial_number, UInt16 connection_id)
        {
            handshake_request_struct handshake_request_st = new handshake_request_struct();
            int size = Marshal.SizeOf(typeof(handshake_request_struct));
            byte[] byarray = new byte[size];
            byte flags = CONST_FLAG_NONE;

            handshake_request_st.serial_number = (uint)IPAddress.HostToNetworkOrder((Int32)serial_number);
            handshake_request_st.connection_id = (ushort)IPAddress.HostToNetworkOrder((Int16)connection_id);

            IntPtr h = Marshal.AllocHGlobal(size);

            try
            {
                Marshal.StructureToPtr(handshake_request_st, h, false);
                Marshal.Copy(h, byarray, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(h);
            }

            return fct_packet_tx(flags, CONST_CMDID_HANDSHAKE, CONST_CMDTYPE_REQUEST, CONST_TRANSID_NEW, byarray);
        }

        /// <summary>
        /// Builds a server modification request from aInfo. The payload after its first 6 bytes
        /// (serial number and connection id) is passed through Encrypter.Instance.ParseRc4, keyed
        /// with sessionKey after it has been XORed with the serialized password. sessionKey must
        /// hold at least 32 bytes, and it is changed in place, so a caller reusing it afterwards
        /// gets the XORed bytes.
        /// </summary>
        internal byte[] send_modification_server_request(ModuleDiscoveredInfo aInfo, UInt16 connection_id, byte[] sessionKey, string aPassword)
        {
            modification_server_request_struct modification_request_st = new modification_server_request_struct();
            int size = Marshal.SizeOf(typeof(modification_server_request_struct));
            byte[] byarray = new byte[size];
            byte flags = CONST_FLAG_NONE;

            // The struct receives the session key before the XOR below, so the marshaled field
            // carries the unmodified key.
            modification_request_st.session_key = new byte[32];
            Array.Copy(sessionKey, modification_request_st.session_key, 32);
            modification_request_st.connection_id = (ushort)IPAddress.HostToNetworkOrder((Int16)connection_id);
            modification_request_st.serial_number = (uint)IPAddress.HostToNetworkOrder((Int32)aInfo.HWSerialNumber);
            modification_request_st.dhcp_flag = aInfo.UseDHCP ? (byte)0x01 : (byte)0x00;
            modification_request_st.ip_address = SerializationHelper.SerializeIPAddress(aInfo.IPAddress);
            modification_request_st.subnet_mask = SerializationHelper.SerializeIPAddress(aInfo.SubnetMask);
            modification_request_st.gateway = SerializationHelper.SerializeIPAddress(aInfo.Gateway);
            modification_request_st.dns_address = SerializationHelper.SerializeIPAddress(aInfo.DNSIPAddress);
            modification_request_st.udp_port_software = (ushort)IPAddress.HostToNetworkOrder((Int16)aInfo.SoftwarePort);
            modification_request_st.tcp_port_web = (ushort)IPAddress.HostToNetworkOrder((Int16)aInfo.WebPort);
            modification_request_st.sitename = SerializationHelper.SerializeStringUnicode(aInfo.DisplayName, 64);
            modification_request_st.tcp_port_tls_web = (ushort)IPAddress.HostToNetworkOrder((Int16)aInfo.HTTPSWebPort);

            IntPtr h = Marshal.AllocHGlobal(size);

            try
            {
                Marshal.StructureToPtr(modification_request_st, h, false);
                Marshal.Copy(h, byarray, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(h);
            }

            // For these product ids the trailing 2-byte tcp_port_tls_web is cut off, for example
            // shrinking the payload from 125 to 123 bytes.
            if (aInfo.ProductId == 27 || aInfo.ProductId == 28 || aInfo.ProductId == 34 || aInfo.ProductId == 17 || aInfo.ProductId == 23 || aInfo.ProductId == 25 || aInfo.ProductId == 26 || aInfo.ProductId == 20 || aInfo.ProductId == 29)
            {
                Array.Resize(ref byarray, (size - 2));
            }

            // Password bytes serve as an XOR pad over the session key; the loop reads encKey at
            // every index of sessionKey, so encKey must be at least that long.
            byte[] encKey = SerializationHelper.SerializeStringUnicode(aPassword, 64);

            for (short i = 0; i < sessionKey.Length; i++)
            {
                sessionKey[i] ^= encKey[i];
            }

            // Bytes 0 to 5 stay readable and the rest is transformed in place, so the length and
            // offsets of the payload do not change.
            byte[] data2enc = new byte[byarray.Length - 6];
            Buffer.BlockCopy(byarray, 6, data2enc, 0, data2enc.Length);
            Encrypter.Instance.ParseRc4(ref data2enc, sessionKey);
            Buffer.BlockCopy(data2enc, 0, byarray, 6, data2enc.Length);

            return fct_packet_tx(flags, CONST_CMDID_MODIFICATION_SERVER, CONST_CMDTYPE_REQUEST, CONST_TRANSID_NEW, byarray);
        }

        /// <summary>
        /// Same layout and flow as the server variant, with username and password added. Here
        /// sessionKey is used directly as the ParseRc4 key and is not XORed with the password.
        /// </summary>
        internal byte[] send_modification_user_request(ModuleDiscoveredInfo aInfo, UInt16 connection_id, byte[] sessionKey, string aUsername, string aPassword)
        {
            modification_user_request_struct modification_request_st = new modification_user_request_struct();
            int size = Marshal.SizeOf(typeof(modification_user_request_struct));
            byte[] byarray = new byte[size];
            byte flags = 0;

            modification_request_st.session_key = new byte[32];
            Array.Copy(sessionKey, modification_request_st.session_key, 32);
            // Both strings are serialized to 64-byte fields before the password field is
            // transformed.
            modification_request_st.username = SerializationHelper.SerializeStringUnicode(aUsername, 64);
            modification_request_st.password = SerializationHelper.SerializeStringUnicode(aPassword, 64);

            // The password bytes are passed through ParseRc4 with themselves as the key, before
            // marshaling; the whole payload after byte 6 is then transformed again with
            // sessionKey.
            byte[] encText = new byte[64];
            Array.Copy(modification_request_st.password, encText, 64);
            Encrypter.Instance.ParseRc4(ref encText, modification_request_st.password);
            Array.Copy(encText, modification_request_st.password, 64);

            modification_request_st.connection_id = (ushort)IPAddress.HostToNetworkOrder((Int16)connection_id);
            modification_request_st.serial_number = (uint)IPAddress.HostToNetworkOrder((Int32)aInfo.HWSerialNumber);
            modification_request_st.dhcp_flag = aInfo.UseDHCP ? (byte)0x01 : (byte)0x00;
            modification_request_st.ip_address = SerializationHelper.SerializeIPAddress(aInfo.IPAddress);
            modification_request_st.subnet_mask = SerializationHelper.SerializeIPAddress(aInfo.SubnetMask);
            modification_request_st.gateway = SerializationHelper.SerializeIPAddress(aInfo.Gateway);
            modification_request_st.dns_address = SerializationHelper.SerializeIPAddress(aInfo.DNSIPAddress);
            modification_request_st.udp_port_software = (ushort)IPAddress.HostToNetworkOrder((Int16)aInfo.SoftwarePort);
            modification_request_st.tcp_port_web = (ushort)IPAddress.HostToNetworkOrder((Int16)aInfo.WebPort);
            modification_request_st.sitename = SerializationHelper.SerializeStringUnicode(aInfo.DisplayName, 64);
            modification_request_st.tcp_port_tls_web = (ushort)IPAddress.HostToNetworkOrder((Int16)aInfo.HTTPSWebPort);

            IntPtr h = Marshal.AllocHGlobal(size);

            try
            {
                Marshal.StructureToPtr(modification_request_st, h, false);
                Marshal.Copy(h, byarray, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(h);
            }

            // Same truncation rule as the server request, here shortening the payload from 253 to
            // 251 bytes.
            if (aInfo.ProductId == 27 || aInfo.ProductId == 28 || aInfo.ProductId == 34 || aInfo.ProductId == 17 || aInfo.ProductId == 23 || aInfo.ProductId == 25 || aInfo.ProductId == 26 || aInfo.ProductId == 20 || aInfo.ProductId == 29)
            {
                Array.Resize(ref byarray, (size - 2));
            }

            byte[] data2enc = new byte[byarray.Length - 6];
            Buffer.BlockCopy(byarray, 6, data2enc, 0, data2enc.Length);
            Encrypter.Instance.ParseRc4(ref data2enc, sessionKey);
            Buffer.BlockCopy(data2enc, 0, byarray, 6, data2enc.Length);

            return fct_packet_tx(flags, CONST_CMDID_MODIFICATION_USER, CONST_CMDTYPE_REQUEST, CONST_TRANSID_NEW, byarray);
        }

		/// <summary>
		/// Accepts ping replies of 205, 209, 213 or at least 216 bytes. Shorter forms are unmasked
		/// at their own length, then zero-padded to 216 so one marshal covers every form. Any other
		/// length returns a default struct whose fields are zero and whose arrays are null. The
		/// caller's array is unmasked in place.
		/// </summary>
		internal Ping_reply_struct parse_ping_reply(byte[] bydata, UInt16 transID)
		{
			// True while the data is still masked; the first three branches unmask and clear it so
			// the final branch does not unmask twice.
			bool unmasked = true;
			Ping_reply_struct ping_reply_st = new Ping_reply_struct();
			int size1 = Marshal.SizeOf(typeof(Ping_reply_struct1));
			int size2 = size1 + Marshal.SizeOf(typeof(Ping_reply_struct2));
			int size3 = size2 + Marshal.SizeOf(typeof(Ping_reply_struct3));

			// 205 bytes is struct1 without dns_address; padding to 216 and clearing the last 11
			// zeroes dns_address (4), global_serial_number (4) and struct3 (3).
			if (bydata.Length == (size1 - 4))
			{
				unmask_data(ref bydata, transID);
				unmasked = false;
				// Unmasking happens before the resize, so the added zero bytes are not masked.
				Array.Resize(ref bydata, size3);
				Array.Clear(bydata, size3 - 11, 11);
			}
			else if (bydata.Length == (size1))
			{
				// 209 bytes is a full struct1; the cleared 7 bytes are struct2 (4) and struct3
				// (3).
				unmask_data(ref bydata, transID);
				unmasked = false;
				Array.Resize(ref bydata, size3);
				Array.Clear(bydata, size3 - 7, 7);
			}
			else if (bydata.Length == (size2))
			{
				// 213 bytes lacks only struct3, whose 3 bytes are cleared.
				unmask_data(ref bydata, transID);
				unmasked = false;
				Array.Resize(ref bydata, size3);
				Array.Clear(bydata, size3 - 3, 3);
			}

			// Replies longer than 216 bytes are unmasked over their full length, but only the
			// first 216 bytes are marshaled.
			if (bydata.Length >= size3)
			{
                if (unmasked)
				{
					unmasked = false;
					unmask_data(ref bydata, transID);
				}
				IntPtr h = Marshal.AllocHGlobal(size3);
				try
				{
					Marshal.Copy(bydata, 0, h, size3);
					ping_reply_st = (Ping_reply_struct)Marshal.PtrToStructure(h, typeof(Ping_reply_struct));
				}
				finally
				{
					Marshal.FreeHGlobal(h);
				}

				// HostToNetworkOrder performs the same swap as NetworkToHostOrder, so these lines
				// convert wire values to host order.
				ping_reply_st.ping_reply_struct1.serial_number = (UInt32)IPAddress.HostToNetworkOrder((Int32)ping_reply_st.ping_reply_struct1.serial_number);
				ping_reply_st.ping_reply_struct1.ip_address = (UInt32)IPAddress.HostToNetworkOrder((Int32)ping_reply_st.ping_reply_struct1.ip_address);
				ping_reply_st.ping_reply_struct1.subnet_mask = (UInt32)IPAddress.HostToNetworkOrder((Int32)ping_reply_st.ping_reply_struct1.subnet_mask);
				ping_reply_st.ping_reply_struct1.gateway = (UInt32)IPAddress.HostToNetworkOrder((Int32)ping_reply_st.ping_reply_struct1.gateway);
				ping_reply_st.ping_reply_struct1.udp_port_software = (UInt16)IPAddress.HostToNetworkOrder((Int16)ping_reply_st.ping_reply_struct1.udp_port_software);
				ping_reply_st.ping_reply_struct1.tcp_port_web = (UInt16)IPAddress.HostToNetworkOrder((Int16)ping_reply_st.ping_reply_struct1.tcp_port_web);
				ping_reply_st.ping_reply_struct1.product_family = (UInt16)IPAddress.HostToNetworkOrder((Int16)ping_reply_st.ping_reply_struct1.product_family);
				ping_reply_st.ping_reply_struct1.product_id = (UInt16)IPAddress.HostToNetworkOrder((Int16)ping_reply_st.ping_reply_struct1.product_id);
				ping_reply_st.ping_reply_struct1.firmware_build = (UInt32)IPAddress.HostToNetworkOrder((Int32)ping_reply_st.ping_reply_struct1.firmware_build);
				ping_reply_st.ping_reply_struct1.firmware_build_year = (UInt16)IPAddress.HostToNetworkOrder((Int16)ping_reply_st.ping_reply_struct1.firmware_build_year);
				ping_reply_st.ping_reply_struct1.dns_address = (UInt32)IPAddress.HostToNetworkOrder((Int32)ping_reply_st.ping_reply_struct1.dns_address);
				ping_reply_st.ping_reply_struct2.global_serial_number = (UInt32)IPAddress.HostToNetworkOrder((Int32)ping_reply_st.ping_reply_struct2.global_serial_number);
				ping_reply_st.ping_reply_struct3.tcp_port_tls_web = (UInt16)IPAddress.HostToNetworkOrder((Int16)ping_reply_st.ping_reply_struct3.tcp_port_tls_web);
			}
			return ping_reply_st;
		}

        /// <summary>
        /// Unmasks and decodes a handshake reply of at least 38 bytes and keeps the first 16 bytes
        /// of its session key in m_sessionkey. A shorter reply returns a default struct and leaves
        /// m_sessionkey unchanged.
        /// </summary>
        internal handshake_reply_struct parse_handshake_reply(byte[] bydata, UInt16 transID)
        {
            handshake_reply_struct handshake_reply_st = new handshake_reply_struct();
            int size = Marshal.SizeOf(typeof(handshake_reply_struct));

            if (bydata.Length >= size)
            {
                // The whole array is unmasked in place, including bytes past the 38 that are
                // marshaled.
                unmask_data(ref bydata, transID);
                IntPtr h = Marshal.AllocHGlobal(size);
                try
                {
                    Marshal.Copy(bydata, 0, h, size);
                    handshake_reply_st = (handshake_reply_struct)Marshal.PtrToStructure(h, typeof(handshake_reply_struct));
                }
                finally
                {
                    Marshal.FreeHGlobal(h);
                }

                handshake_reply_st.serial_number = (uint)IPAddress.HostToNetworkOrder((Int32)handshake_reply_st.serial_number);
                handshake_reply_st.connection_id = (ushort)IPAddress.HostToNetworkOrder((Int16)handshake_reply_st.connection_id);
                // Copies only m_sessionkey.Length (16) bytes of the 32-byte session_key array.
                Buffer.BlockCopy(handshake_reply_st.session_key, 0, m_sessionkey, 0, m_sessionkey.Length);
            }
            return handshake_reply_st;
        }

        /// <summary>
        /// Decodes a server modification reply of at least 7 bytes; error_code is a single byte and
        /// needs no swap. A shorter reply yields a default struct with error_code zero.
        /// </summary>
        internal modification_server_reply_struct parse_modification_server_reply(byte[] bydata, UInt16 transID)
        {
            modification_server_reply_struct modification_reply_st = new modification_server_reply_struct();
            int size = Marshal.SizeOf(typeof(modification_server_reply_struct));

            if (bydata.Length >= size)
            {
                unmask_data(ref bydata, transID);

                IntPtr h = Marshal.AllocHGlobal(size);
                try
                {
                    Marshal.Copy(bydata, 0, h, size);
                    modification_reply_st = (modification_server_reply_struct)Marshal.PtrToStructure(h, typeof(modification_server_reply_struct));
                }
                finally
                {
                    Marshal.FreeHGlobal(h);
                }

                modification_reply_st.serial_number = (uint)IPAddress.HostToNetworkOrder((Int32)modification_reply_st.serial_number);
                modification_reply_st.connection_id = (UInt16)IPAddress.HostToNetworkOrder((Int16)modification_reply_st.connection_id);
            }
            return modification_reply_st;
        }

        /// <summary>
        /// Same handling as parse_modification_server_reply for the user modification reply layout.
        /// </summary>
        internal modification_user_reply_struct parse_modification_user_reply(byte[] bydata, UInt16 transID)
        {
            modification_user_reply_struct modification_reply_st = new modification_user_reply_struct();
            int size = Marshal.SizeOf(typeof(modification_user_reply_struct));

            if (bydata.Length >= size)
            {
                unmask_data(ref bydata, transID);

                IntPtr h = Marshal.AllocHGlobal(size);
                try
                {
                    Marshal.Copy(bydata, 0, h, size);
                    modification_reply_st = (modification_user_reply_struct)Marshal.PtrToStructure(h, typeof(modification_user_reply_struct));
                }
                finally
                {
                    Marshal.FreeHGlobal(h);
                }

                modification_reply_st.serial_number = (uint)IPAddress.HostToNetworkOrder((Int32)modification_reply_st.serial_number);
                modification_reply_st.connection_id = (UInt16)IPAddress.HostToNetworkOrder((Int16)modification_reply_st.connection_id);
            }
            return modification_reply_st;
        }

        /// <summary>
        /// XORs each byte with a mask built from two table entries chosen by the low and high byte
        /// of transID. The low byte advances by one per data byte and wraps at 256, and the high
        /// byte advances whenever the low value just used was a multiple of 16. Applying it twice
        /// with the same transID restores the input.
        /// </summary>
        private void unmask_data(ref byte[] byarray, UInt16 transID)
        {
            byte mask, transIDl, transIDh;

            // For example, transID 0x0310 gives low 0x10 and high 0x03: the first byte uses
            // indices 0 and 3, then the high byte becomes 4, so the second byte uses indices 1 and
            // 4.
            transIDl = (byte)(transID);
            transIDh = (byte)(transID >> 8);

            for (int i = 0; i < byarray.Length; i++)
            {
                mask = (byte)(m_enctable[transIDl % 16] ^ m_enctable[transIDh % 16]);
                byarray[i] = (byte)(byarray[i] ^ mask);
                // The post-increment tests the value before it advanced, so the step happens on
                // the byte that used a low index divisible by 16.
                if ((transIDl++) % 16 == 0)
                {
                    transIDh++;
                }
            }
        }
    }
}
