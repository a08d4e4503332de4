/*
 * Holds a project's device layout: a list of ports, devices keyed by int, and local network
 * settings. Each is created empty with its field.
 */
using System;
using System.Collections.Generic;
using Hmi.Project.Var;
using GalaSoft.MvvmLight;

namespace Hmi.Project.Modules
{
    [Serializable]
    public class ProjectDevice
    {
        private List<HMIPort> ports = new List<HMIPort>();

        /// <summary>
        /// 取得端口列表
        /// </summary>
        public List<HMIPort> Ports
        {
            get { return ports; }
            set { ports = value; }
        }

        /// <summary>
        /// Keys are ints and must be unique. The indexer overwrites an existing entry, while Add
        /// throws on a duplicate key.
        /// </summary>
        private Dictionary<int, PrjDev> prjdev = new Dictionary<int, PrjDev>();

        public Dictionary<int, PrjDev> Devs
        {
            get{ return prjdev;}
            set{ prjdev = value;}
        }

        private LocalNetParam localNet = new LocalNetParam();
        public LocalNetParam LocalNet
        {
            get { return localNet; }
            set { localNet = value; }
        }
    }
}
