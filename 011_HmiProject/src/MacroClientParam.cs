using Hmi.Project.Units.Basic;
using Hmi.Project.Var;
using System;
using System.Xml.Serialization;

namespace Hmi.Project
{
    /// <summary>
    /// 客户端参数
    /// </summary>
    [Serializable]
    public class MacroClientParam
    {
        /// <summary>
        /// 客户端序列号
        /// </summary>
        public ushort ID { get; set; }
        /// <summary>
        /// 服务器IP
        /// </summary>
        public string IP { get; set; }
        /// <summary>
        /// 服务器IP标签引用
        /// </summary>
        public DataVarIdRef IPAddr { get; set; }
        /// <summary>
        /// 服务器端口
        /// </summary>
        public NumOrVar Port { get; set; }
        /// <summary>
        /// 类型 0 二进制 1 字符串
        /// </summary>
        public NumOrVar Type { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ip"></param>
        /// <param name="ipAddr"></param>
        /// <param name="port"></param>
        /// <param name="type"></param>
        public MacroClientParam(ushort id, string ip, DataVarIdRef ipAddr, NumOrVar port, NumOrVar type)
        {
            ID = id;
            IP = ip;
            IPAddr = ipAddr;
            Port = port;
            Type = type;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="id"></param>
        public MacroClientParam(ushort id)
        {
            ID = id;
            IP = "127.0.0.1";
            // An empty variable reference leaves the address to the fixed IP text.
            IPAddr = new DataVarIdRef();
            // Port is stored as a double literal inside NumOrVar, so 50000.0 means port 50000
            // unless the project binds it to a variable.
            Port = new NumOrVar(50000.0);
            // Type 0.0 selects binary data; 1 would select string.
            Type = new NumOrVar(0.0);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public MacroClientParam()
        {
            // Parameterless constructor is needed by XmlSerializer when reading the settings back;
            // it gives client number 0 the same defaults as the id overload.
            ID = 0;
            IP = "127.0.0.1";
            IPAddr = new DataVarIdRef();
            Port = new NumOrVar(50000.0);
            Type = new NumOrVar(0.0);
        }
    }
}
