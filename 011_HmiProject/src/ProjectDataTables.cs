/*
 * Holds the project's data tables as public fields, each created with the object, so a new project
 * starts with empty tables. HMIProject_V1 keeps an instance of this class in its DataTables field.
 */
using Hmi.Project.DataTables;
using System;
using System.Collections.Generic;

namespace Hmi.Project
{
    /// <summary>
    /// 工程的数据表：文本符号、文本状态、配方、事件、采样、用户与掉电保持字变量
    /// </summary>
    [Serializable]
    public class ProjectDataTables
    {
        public StringLabelDT StrLabelDT = new StringLabelDT();
        public StringStatusDT StrStatusDT = new StringStatusDT();
        public RecipeDT XJRecipeDT = new RecipeDT();
        public EventDT XJEventDT = new EventDT();
        public SampleDT XJSimpleDT = new SampleDT();
        public UserDT UserDT = new UserDT();
        /// <summary>
        /// Starts as an empty list, not null.
        /// </summary>
        public List<PFWDataVar> PFWDataVars = new List<PFWDataVar>();
    }
}
