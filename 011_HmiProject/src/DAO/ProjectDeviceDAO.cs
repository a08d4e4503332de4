/*
 * Wraps one ProjectDevice and reads or changes its device dictionary, port list and local network
 * parameters in place. Every member works on that same wrapped object, so anything else holding it
 * sees the changes.
 */
using System.Collections.Generic;
using System.Linq;
using Hmi.Project.Modules;
using FileModule;

namespace Hmi.Project.DAO
{
    public class ProjectDeviceDAO
    {
        ProjectDevice ProjectDevice { get; set; }

        public Dictionary<int, PrjDev> Dev
        { 
            get
            {
                return ProjectDevice.Devs;
            }
            set
            {
                ProjectDevice.Devs = value;
            }
        }
        
        public ProjectDeviceDAO(ProjectDevice projectDevice)
        {
            ProjectDevice = projectDevice;
        }

        /// <summary>
        /// 获取端口列表hmi项目的host的com口
        /// </summary>
        public List<HMIPort> GetHmiPorts()
        {
            return ProjectDevice.Ports;
        }

        /// <summary>
        /// 返回设备ID+设备列表
        /// </summary>
        public Dictionary<int, PrjDev> Devs()
        {
            return ProjectDevice.Devs;
        }        

        /// <summary>
        /// 根据ID获取设备
        /// </summary>
        public PrjDev GetDevById(int devid)
        {
            // Returns null instead of throwing when no device has this id.
            if(ProjectDevice.Devs.ContainsKey(devid))
            {
                return ProjectDevice.Devs[devid];
            }                        
            return null;
        }

        public void AddDevice(int id, PrjDev dev)
        {
            // An id that is already present is ignored, so the existing device is kept and not
            // replaced.
            if (!ProjectDevice.Devs.ContainsKey(id))
            {
                ProjectDevice.Devs.Add (id, dev);
            }
        }

        public void DeleteDevice(int id)
        {
            ProjectDevice.Devs.Remove(id);
        }

        public void ClearDevs()
        {
            // Keeps only the first entry in dictionary enumeration order, and zero or one device
            // leaves everything unchanged. Devs is replaced by a new dictionary, so a dictionary
            // fetched earlier through Dev or Devs() still holds the old entries.
            if (ProjectDevice.Devs.Count > 1)
            {
                List<KeyValuePair<int, PrjDev>> list = ProjectDevice.Devs.ToList();
                list.RemoveRange(1, list.Count - 1);
                ProjectDevice.Devs = list.ToDictionary(p => p.Key, p => p.Value);
            }
        }

        public LocalNetParam GetNetParam()
        {
            return ProjectDevice.LocalNet;
        }

        public void SetNetParam(LocalNetParam param)
        {
            ProjectDevice.LocalNet = param;
        }
    }
}
