/*
 * Wraps one protobuf request and response pair for the link. ToBytes serializes the T1 request
 * with Google.Protobuf, and ToObject parses the reply bytes into a new T2. Both values are cast to
 * IMessage, so each type must be a protobuf message. T2 also needs a public parameterless
 * constructor for Activator.
 */
using Google.Protobuf;
using System;

namespace Hmi.Link.V2
{
    /// <summary>
    /// 裸ProtoBuf格式通用封装 泛型指定发送和接受类型
    /// </summary>
    /// <typeparam name="T1"></typeparam>
    /// <typeparam name="T2"></typeparam>
    public class ProtobufCommandT1T2<T1, T2> : ILinkCommand
    {
        public T1 req;
        public T2 resp;
        private byte cmd;
        private byte subCmd;
        private Package.IPackage package;

        public ProtobufCommandT1T2(T1 t, byte cmd, byte subcmd = 0)
        {
            this.req = t;
            this.Cmd = cmd;
            this.SubCmd = subcmd;
        }

        public byte[] ToBytes()
        {
            if (req == null)
            {
                // A null request becomes an empty payload rather than an error.
                return new byte[0];
            }
            return ((IMessage)req).ToByteArray();
        }

        public T2 GetResp()
        {
            return resp;
        }

        public bool ToObject(byte[] data)
        {
            resp = Activator.CreateInstance<T2>();
            ((IMessage)resp).MergeFrom(data);
            return true;
        }

        public void SetIPackage(Package.IPackage package)
        {
            this.package = package;
        }

        public byte Cmd
        {
            get { return cmd; }
            set { cmd = value; }
        }

        public byte SubCmd
        {
            get { return subCmd; }
            set { subCmd = value; }
        }
    }
}
