/*
 * Holds the settings of an OPC UA server as a plain serializable set of values. These cover its
 * description and listening port, the variable references for status, error and control,
 * per-policy security settings, access switches and levels, an enable flag and a list of server
 * nodes. Every property only reads or writes its backing field with no checks. So the defaults
 * come entirely from the field initializers, and any value, including null or an out-of-range
 * number, is stored as given.
 */
using System;
using System.Collections.Generic;
using Hmi.Project.Var;
using Hmi.Project.Modules.Var;

namespace Hmi.Project.Modules
{
    /// <summary>
    /// OPCUA服务器参数
    /// </summary>
    [Serializable]
    public class OPCUAServerParam
    {
        /// <summary>
        /// Default description used until the project sets another one.
        /// </summary>
        private string describe = "OPC Server"; //OPC服务器描述

        /// <summary>
        /// Defaults to 4840, the registered port for OPC UA over TCP.
        /// </summary>
        private int port = 4840; //OPC服务器端口号

        private bool useSysLabel; //启用系统标签

        /// <summary>
        /// Each of the three references starts as a fresh instance, so it is non-null on a new
        /// object unless a setter later assigns null.
        /// </summary>
        private DataVarIdRef serverStatusVarRef = new DataVarIdRef(); //运行状态地址

        private DataVarIdRef serverErrorVarRef = new DataVarIdRef(); //错误状态地址

        private DataVarIdRef serverCtrlVarRef = new DataVarIdRef(); //控制地址

        /// <summary>
        /// False by default. It is a bool, unlike the policy settings below, which are ints.
        /// </summary>
        private bool useNoneSafe;
        /// <summary>
        /// The policy settings are ints, each starting at 1. The values each number may take are
        /// not defined here, so any int is accepted.
        /// </summary>
        private int basic128Rsa15 = 1;
        private int basic256 = 1;
        private int basic256Sha256 = 1;
        private int aes256Sha256RsaPss = 1;
        private int aes128Sha256RsaOaep = 1;

        /// <summary>
        /// Anonymous access and the scan, read and write switches default to on, and per-user
        /// permission defaults to off.
        /// </summary>
        private bool useAnonymous = true;
        private bool useScan = true;
        private bool useRead = true;
        private bool useWrite = true;
        private bool useUserPer;
        /// <summary>
        /// The scan, read and write levels each start at 1 and are stored without range checks.
        /// </summary>
        private int scanLevel = 1;
        private int readLevel = 1;
        private int writeLevel = 1;

        private bool enable = true;
        /// <summary>
        /// Has no initializer, so it stays null until assigned. Code that reads OpcuaServerNodes
        /// must allow for null.
        /// </summary>
        private List<OpcuaServerNode> opcuaServerNodes;

        public string Describe
        {
            get { return describe; }
            set { describe = value; }
        }

        public int Port
        {
            get{ return port;}
            set{ port = value;}
        }
        public bool UseSysLabel
        {
            get{ return useSysLabel;}
            set{ useSysLabel = value;}
        }

        /// <summary>
        /// The property name differs from its backing field. The [Serializable] runtime format
        /// records field names, so renaming the field would affect stored data that way.
        /// </summary>
        public DataVarIdRef ServerStateVarRef
        {
            get { return serverStatusVarRef; }
            set { serverStatusVarRef = value; }
        }
        public DataVarIdRef ServerErrorVarRef
        {
            get { return serverErrorVarRef; }
            set { serverErrorVarRef = value; }
        }
        public DataVarIdRef ServerCtrlVarRef
        {
            get { return serverCtrlVarRef; }
            set { serverCtrlVarRef = value; }
        }

        public bool UseNoneSafe
        {
            get{ return useNoneSafe;}
            set{ useNoneSafe = value;}
        }

        public int Basic128Rsa15
        {
            get{ return basic128Rsa15;}
            set{ basic128Rsa15 = value;}
        }

        public int Basic256
        {
            get{ return basic256;}
            set{ basic256 = value;}
        }

        public int Basic256Sha256
        {
            get{ return basic256Sha256;}
            set{ basic256Sha256 = value;}
        }

        public int Aes256Sha256RsaPss
        {
            get{ return aes256Sha256RsaPss;}
            set{ aes256Sha256RsaPss = value;}
        }

        public int Aes128Sha256RsaOaep
        {
            get{ return aes128Sha256RsaOaep;}
            set{ aes128Sha256RsaOaep = value;}
        }

        public bool UseAnonymous
        {
            get{ return useAnonymous;}
            set{ useAnonymous = value;}
        }

        public bool UseScan
        {
            get{ return useScan;}
            set{ useScan = value;}
        }

        public bool UseRead
        {
            get{ return useRead;}
            set{ useRead = value;}
        }

        public bool UseWrite
        {
            get{ return useWrite;}
            set{ useWrite = value;}
        }

        public bool UseUserPer
        {
            get{ return useUserPer;}
            set{ useUserPer = value;}
        }

        public int ScanLevel
        {
            get{ return scanLevel;}
            set{ scanLevel = value;}
        }

        public int ReadLevel
        {
            get{ return readLevel;}
            set{ readLevel = value;}
        }

        public int WriteLevel
        {
            get{ return writeLevel;}
            set{ writeLevel = value;}
        }

        public bool Enable
        {
            get { return enable; }
            set { enable = value; }
        }

        public List<OpcuaServerNode> OpcuaServerNodes
        {
            get{ return opcuaServerNodes;}
            set{ opcuaServerNodes = value;}
        }

    }
}
