/*
 * Defines the data carriers used by the link client: device identity details, connection
 * parameters built by two factory methods, and the acknowledgement decoded from a reply frame. The
 * link factory fills only address, port and a single timeout used for both directions. The MQTT
 * factory also copies the client id and credentials. AckResult.New splits raw reply bytes into a
 * result code and an optional payload.
 */
using Google.Protobuf;
using System;
using System.Net.Sockets;
using Hmi.BaseTool;
using Hmi.Link.V2.Beans;
using System.IO.Ports;
using System.Net.NetworkInformation;

namespace Hmi.Link.V2
{
    public class BrdMsg
    {
        private string devName_;
        private string ip_;
        private string devID_;
        private string model_;

        public string DevName { get => devName_; set => devName_ = value; }
        public string IP { get => ip_; set => ip_ = value; }
        public string DevID { get => devID_; set => devID_ = value; }
        public string Model { get => model_; set => model_ = value; }
    }

    public class ClientParam
    {
        public string IP;
        /// <summary>
        /// 端口：TCP端口默认7786
        /// </summary>
        public int Port;
        /// <summary>
        /// 通讯超时
        /// </summary>
        public int RecvTimeout;
        public int SendTimeout;

        public string ClientId;
        public string Username;
        public string Password;

        /// <summary>
        /// ClientId, Username and Password stay null here. With the default time, RecvTimeout and
        /// SendTimeout both become LinkCodeAndTopic.NetRevTimeout, which is 15000.
        /// </summary>
        public static ClientParam NewLinkClientParam(string ip, int port, int time = LinkCodeAndTopic.NetRevTimeout
            ,string password = "")
        {
            ClientParam clientParam = new ClientParam();
            clientParam.IP = ip;
            clientParam.Port = port;
            clientParam.RecvTimeout = clientParam.SendTimeout = time;

            return clientParam;
        }

        public static ClientParam NewMqttClientParam(string ip,int port,string clientId,string username,string password,
            int time = LinkCodeAndTopic.MqttRevTimeout)
        {
            ClientParam clientParam = new ClientParam();
            clientParam.IP = ip;
            clientParam.Port = port;
            clientParam.RecvTimeout = time;
            clientParam.SendTimeout = time;
            clientParam.ClientId = clientId;
            clientParam.Username = username;
            clientParam.Password = password;
            return clientParam;
        }

    }
    /// <summary>
    /// 确认信息，里面包含LinkResult的内容
    /// </summary>
    public class AckResult
    {
        public int Code;
        public byte[] Data;
        public int SeqId;
        public string Msg;

        /// <summary>
        /// True for the success code 0.
        /// </summary>
        public bool Result => Code == 0;

        /// <summary>
        /// Leaves Code at 0, so Result reads true until Code is set.
        /// </summary>
        public AckResult()
        {
        }

        /// <summary>
        /// 确认码必须手动实例化给他赋值，他的构造函数被隐藏了
        /// </summary>
        /// <param name="code"></param>
        public AckResult(int code)
        {
            this.Code = code;
        }

        /// <summary>
        /// 接受的字节流，根据协议拆解成这个确认信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static AckResult New(byte[] data)
        {
            // Byte 2 holds the result code and the bytes after it are the payload; input shorter
            // than three bytes yields null. Example: {0xAA, 0x01, 0x05, 0x10, 0x20} gives Code 5
            // and Data {0x10, 0x20}.
            if (data.Length >= 3)
            {
                AckResult ack = new AckResult(data[2]);
                // Exactly three bytes means there is no payload, so Data stays null rather than
                // becoming an empty array.
                if (data.Length > 3)
                {
                    byte[] subData = new byte[data.Length - 3];
                    Array.Copy(data, 3, subData, 0, subData.Length);
                    ack.Data = subData;
                }
                return ack;
            }
            return null;
        }
    }

}
