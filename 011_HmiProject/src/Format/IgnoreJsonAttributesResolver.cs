/*
 * A Json.NET contract resolver that decides whether properties typed exactly DataVarInfo[],
 * DataVarInfo or ProjectResourceItem are written, based on HMIBaseTool.Ins.SaveComplieFlag. The
 * flag is read only when a type's contract is built, so it must be set before serializing with a
 * new resolver instance. Json.NET caches contracts per resolver instance.
 */
using Hmi.BaseTool;
using Hmi.Project.Modules;
using Hmi.Project.Units;
using Hmi.Project.Var;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;

namespace Hmi.Project.Format
{
    public class IgnoreJsonAttributesResolver : DefaultContractResolver
    {
        protected override IList<Newtonsoft.Json.Serialization.JsonProperty> CreateProperties(Type type, Newtonsoft.Json.MemberSerialization memberSerialization)
        {
            var coll = base.CreateProperties(type, memberSerialization);
            foreach (var item in coll)
            {               
                // The match is on the exact declared type, so List<DataVarInfo> or a
                // subclass-typed property is not affected.
                if (item.PropertyType == typeof(DataVarInfo[])
                    || item.PropertyType == typeof(Units.Resource.ProjectResourceItem)
                    || item.PropertyType == typeof(DataVarInfo))
                {
                    if (HMIBaseTool.Ins.SaveComplieFlag)
                    {
                        item.Ignored = true;
                    }
                    else
                    {
                        // When the flag is off, this clears Ignored, which also overrides a
                        // [JsonIgnore] on one of these properties.
                        item.Ignored = false;
                    }
                }               
            }
            return coll;
        }
    }
}
