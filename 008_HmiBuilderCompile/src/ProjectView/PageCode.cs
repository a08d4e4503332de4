using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Hmi.OBVITEC.Core.Shape;
using Hmi.Project;
using Hmi.Project.ControlInterface;
using Hmi.Project.Modules;
using Hmi.Project.Var;
using Hmi.UI;
using Newtonsoft.Json;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// What a shape compiles to: its kind, name and place, its settings as the panel reads them
    /// (a control's ToJson, a drawn shape's property) and the addresses of the variables it is bound to.
    /// </summary>
    public class PageCode
    {
        public PageCode() { }
        public PageCode(BaseShape shape)
        {
            Type = shape.GetType().Name;
            Name = shape.CtrlName;
            Rect = shape.Rect;
            // The compile's file tasks may take the same shape at once; ToJson changes the unit while it runs.
            lock (shape)
                Json = shape is BaseSelectedControl ctrl ? ctrl.ToJson() : JsonConvert.SerializeObject(shape.Property);
            Variables = ((shape as IGetAllDatavarIdRefs)?.GetAllDatavarIdRefs() ?? new List<DataVarIdRef>()).Where(v => v != null && !v.IsEmpty).Select(v => v.VarInfo).Select(v => (object)new { v.DevId, v.StaNo, v.RegType, v.Addr, v.Addr2, v.DataType, v.Count }).ToList();
        }
        public string Type { get; set; }
        public string Name { get; set; }
        public Rectangle Rect { get; set; }
        public string Json { get; set; }
        public List<object> Variables { get; set; } = new List<object>();
        public List<DataTypeIdUnit> dataTypeIdUnit { get; } = new List<DataTypeIdUnit>();
    }
}
