/*
 * Captures a variable's point-to-point mapping: the local and remote device, area and register.
 */
using System;
using System.Collections.Generic;
using Hmi.Project;
using Hmi.Project.Modules;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// One point-to-point address mapping of a variable.
    /// </summary>
    public class DataAddrP2PMapping
    {
        /// <summary>
        /// Reads the six values once through the DataVarIdRef extension properties, which keep them
        /// in that reference's compile part. Setting this object's properties later does not write
        /// them back.
        /// </summary>
        public DataAddrP2PMapping(DataVarIdRef idRef)
        {
            Dev = idRef.P2PAddrMapping_Dev;
            RemoteDev = idRef.P2PAddrMapping_RemoteDev;
            Area = idRef.P2PAddrMapping_Area;
            Register = idRef.P2PAddrMapping_Register;
            RemoteArea = idRef.P2PAddrMapping_RemoteArea;
            RemoteRegister = idRef.P2PAddrMapping_RemoteRgister;
        }
        public string Dev { get; set; }
        public string RemoteDev { get; set; }
        public ShapeP2PArea Area { get; set; }
        public string Register { get; set; }
        public ShapeP2PArea RemoteArea { get; set; }
        public string RemoteRegister { get; set; }
    }
}
