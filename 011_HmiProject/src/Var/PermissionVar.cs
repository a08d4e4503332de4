/*
 * Adds a permission switch and a numeric permission value to BaseVar.
 */
using System;
using Hmi.Project.Control;

namespace Hmi.Project.Var
{
    [Serializable]
    public class PermissionVar : BaseVar
    {
        public bool UsePms { get; set; }
        public uint PmsValue { get; set; }
    }
}
