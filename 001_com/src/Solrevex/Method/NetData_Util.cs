using System;
using System.IO;
using System.Net;
using ProtoBuf;

namespace Solrevex.Method
{
    /// <summary>
    /// 网络数据工具：消息编号、数据包头与消息体的编解码
    /// 数据包 = 长度(4字节，大端，消息编号加消息体的字节数) + 消息编号(4字节，大端) + 消息体(protobuf)
    /// 应答的消息编号 = 请求的消息编号 + 1
    /// </summary>
    public static class NetData_Util
    {
        #region 登录界面的消息编号
        public const int CHECK_VERSION_REQ = 1001;
        public const int CHECK_VERSION_RESP = 1002;
        public const int LOGIN_REQ = 1003;
        public const int LOGIN_RESP = 1004;
        public const int REGIST_REQ = 1005;
        public const int REGIST_RESP = 1006;
        public const int CHG_PASSWD_REQ = 1007;
        public const int CHG_PASSWD_RESP = 1008;
        public const int GET_VER_CODE_REQ = 1009;
        public const int GET_VER_CODE_RESP = 1010;
        #endregion

        #region 数据包
        /// <summary>
        /// 给消息体加上包头
        /// </summary>
        public static byte[] AddHead(int msgType, byte[] body)
        {
            // For example, a 10-byte body gives a length field of 14 and an 18-byte packet.
            byte[] data = new byte[8 + body.Length];
            // BitConverter uses machine byte order, and HostToNetworkOrder first turns the value
            // into big-endian.
            Buffer.BlockCopy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(4 + body.Length)), 0, data, 0, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(msgType)), 0, data, 4, 4);
            Buffer.BlockCopy(body, 0, data, 8, body.Length);
            return data;
        }

        /// <summary>
        /// 从流中读出一个数据包；流已结束时返回 false
        /// </summary>
        public static bool ReadPacket(Stream stream, out int msgType, out byte[] body)
        {
            msgType = 0;
            body = null;
            byte[] head = new byte[8];
            if (!ReadAll(stream, head))
            {
                return false;
            }
            // The message number is read from bytes 4 to 7, after the length field.
            msgType = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(head, 4));
            // The length counts the 4-byte message number, so it is subtracted. A length of 4
            // gives an empty body.
            body = new byte[IPAddress.NetworkToHostOrder(BitConverter.ToInt32(head, 0)) - 4];
            // This returns false if the stream ends partway through the body.
            return ReadAll(stream, body);
        }

        private static bool ReadAll(Stream stream, byte[] buffer)
        {
            int offset = 0;
            while (offset < buffer.Length)
            {
                // Read may return fewer bytes than asked for, so the loop continues until the
                // buffer is full.
                int size = stream.Read(buffer, offset, buffer.Length - offset);
                // A return of 0 means the stream has ended.
                if (size <= 0)
                {
                    return false;
                }
                offset += size;
            }
            return true;
        }
        #endregion

        #region 消息体
        public static byte[] Serialize(object msg)
        {
            using (MemoryStream mem = new MemoryStream())
            {
                // NonGeneric serializes by the runtime type of msg.
                Serializer.NonGeneric.Serialize(mem, msg);
                return mem.ToArray();
            }
        }

        public static object Deserialize(Type type, byte[] body)
        {
            using (MemoryStream mem = new MemoryStream(body))
            {
                // type must be a protobuf contract type matching the body.
                return Serializer.NonGeneric.Deserialize(type, mem);
            }
        }
        #endregion
    }
}
