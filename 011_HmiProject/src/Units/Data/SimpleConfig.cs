/*
 * Holds a simple recipe configuration: group names, data rows, edited group names and a version
 * string, which Newtonsoft.Json writes. It also holds editor state marked JsonIgnore, which JSON
 * output leaves out. SimpleGroupEdit carries one edited group entry with its fixed number, edited
 * name, maximum group number and comparison symbol.
 */
using System;
using System.Collections.Generic;
using Hmi.BaseTool.Json;
using Newtonsoft.Json;

namespace Hmi.Project.Units.Data
{
    /// <summary>
    /// 简易配方配置
    /// </summary>
    [Serializable()]
    public class SimpleConfig
    {

        /// <summary>
        /// 组名列表
        /// </summary>
        [JsonConverter(typeof(DllJsonIgnore))]
        public List<string> SimpleGroup
        {
            get
            {
                return this.simpleGroup;
            }
            // The setter stores the given reference as is, so assigning null replaces the empty
            // list from the field initializer.
            set
            {
                this.simpleGroup = value;
            }
        }


        public List<DataSimpleUnit> DataSimpleUintsLst
        {
            get
            {
                return this.dataSimpleUints;
            }
            set
            {
                this.dataSimpleUints = value;
            }
        }

        public List<SimpleGroupEdit> EditGroupNames
        {
            get
            {
                return this.editGroupName;
            }
            set
            {
                this.editGroupName = value;
            }
        }

        /// <summary>
        /// Version has no default, so it stays null until it is set.
        /// </summary>
        public string Version { get; set; }



        #region 非json序列化属性

        /// <summary>
        /// 组名
        /// </summary>
        [JsonIgnore]
        public string SimpleGroupName
        {
            get
            {
                return this.sampleGroupName;
            }
            set
            {
                this.sampleGroupName = value;
            }
        }


        /// <summary>
        /// 组编号
        /// </summary>
        [JsonIgnore]
        public int SimpleSerialNo { get; set; }

        /// <summary>
        /// DataSimpleUintsLst_dataGridView 的行索引
        /// </summary>
        [JsonIgnore]
        public int SimpleTableRowIndex { get; set; }

        /// <summary>
        /// InsertFlag and ModifyFlag, like the other JsonIgnore members, are skipped by
        /// Newtonsoft.Json. The Serializable attribute still lets binary serialization include
        /// them.
        /// </summary>
        [JsonIgnore]
        public bool InsertFlag { get; set; }

        [JsonIgnore]
        public bool ModifyFlag { get; set; }

        /// <summary>
        /// 组名表格（SimpleGroupFrm）的编辑写回 EditGroupNames
        /// </summary>
        [JsonIgnore]
        public bool IsAdd { get; set; }

        #endregion

        /// <summary>
        /// The lists start empty rather than null, so a fresh instance can be added to at once.
        /// </summary>
        List<string> simpleGroup = new List<string>();

        List<DataSimpleUnit> dataSimpleUints = new List<DataSimpleUnit>();

        List<SimpleGroupEdit> editGroupName = new List<SimpleGroupEdit>();

        string sampleGroupName = "";

    }

    /// <summary>
    /// 编辑界面组名
    /// </summary>
    [Serializable()]
    public class SimpleGroupEdit
    {
        /// <summary>
        /// 固定名称的编号
        /// </summary>
        public string FixNo { get; set; }


        /// <summary>
        /// 编辑的名称
        /// </summary>
        public string EditName { get; set; }

        /// <summary>
        /// 最大组编号
        /// </summary>
        public int MaxGroupNo { get; set; }

        /// <summary>
        /// 比较符号（SimpleGroupFrm 缺省为 "equal" 加组值）
        /// </summary>
        public string Symbol { get; set; }

        /// <summary>
        /// The parameterless constructor leaves the strings null and MaxGroupNo at zero. It lets
        /// serializers create an instance before filling its properties.
        /// </summary>
        public SimpleGroupEdit() { }

        /// <summary>
        /// Sets only FixNo and EditName, so Symbol stays null and MaxGroupNo stays zero.
        /// </summary>
        public SimpleGroupEdit(string fixNo, string editName)
        {
            FixNo = fixNo;
            EditName = editName;
        }

    }
}
