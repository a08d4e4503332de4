/*
 * Base for deserializers that turn exported file paths into a list of DbModel; the constructor
 * stores the given label creator, and each subclass implements Deserialize.
 */
using Hmi.Project.Var;
using System;
using System.Collections.Generic;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets.Siemens
{
    public abstract class AbstractSiemensDeserializer : ISiemensDeserializer
    {
        private ILabelCreater labelCreater;

        public AbstractSiemensDeserializer(ILabelCreater creater)
        {
            labelCreater = creater;
        }

        public abstract List<DbModel> Deserialize(params String[] filePathes);
    }
}
