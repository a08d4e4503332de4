/*
 * Defines an ILabelImport base whose public LoadLabelList and LoadlabelTree methods forward to
 * internal virtual loaders. The compiler picks each loader by the element type of the ref
 * argument. Every loader here returns null, so a subclass supports a label format only by
 * overriding the loader for that list type.
 */
using Hmi.LabelImport.Interface;
using Hmi.Project.Modules;
using Hmi.Project.Var;
using System.Collections.Generic;

namespace Hmi.LabelImport.LabelImpl
{
    internal class BaseImpl : ILabelImport
    {
        /// <summary>
        /// Null unless a subclass overrides it; OmronEIPSet supplies a CSV file filter.
        /// </summary>
        public virtual string Filter { get; }

        internal virtual ImportReturn LoadLabels(string path, PrjDev prjDev, ref List<DataVarLabel> Vars)
        {
            return null;
        }

        internal virtual ImportReturn LoadTreeLabels(string path, PrjDev prjDev, ref CodeSysVarLabel Vars)
        {
            return null;
        }

        public ImportReturn LoadLabelList(string path, PrjDev prjDev, ref List<DataVarLabel> Vars)//变量标签
        {
            // Binds to the DataVarLabel loader; OmronEIPLabel and PouLabel lists reach their own
            // loaders through the other overloads.
            return LoadLabels(path, prjDev, ref Vars);
        }

        public ImportReturn LoadlabelTree(string path, PrjDev prjDev, ref CodeSysVarLabel Vars)
        {
            return LoadTreeLabels(path, prjDev, ref Vars);
        }

        public ImportReturn LoadLabelList(string path, PrjDev prjDev, ref List<OmronEIPLabel> Vars)//变量标签
        {
            return LoadLabels(path, prjDev, ref Vars);
        }

        internal virtual ImportReturn LoadLabels(string path, PrjDev prjDev, ref List<OmronEIPLabel> Vars)
        {
            return null;
        }

        //POU标签

        public ImportReturn LoadLabelList(string path, PrjDev prjDev, ref List<PouLabel> Vars)
        {
            return LoadLabels(path, prjDev, ref Vars);
        }

        internal virtual ImportReturn LoadLabels(string path, PrjDev prjDev, ref List<PouLabel> Vars)
        {
            return null;
        }
    }
}
