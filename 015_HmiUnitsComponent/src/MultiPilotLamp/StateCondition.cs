/*
 * Serializable record for one condition: an id, a type, two comparisons joined by a logic operator
 * with two manual-or-variable operands, offset and trigger values, blink and error settings, a
 * description, a key image and a text style. Every field starts with a default. The two operands
 * are the only members that start null, and their getters create them on first read.
 */
using Hmi.Project.Enums;
using Hmi.Project.Units.Basic;
using Hmi.Project.Var;
using System;
using Hmi.Core;
using Hmi.Project.Units.Resource;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Hmi.Project.Units.Style;

namespace Hmi.Units.Component.MultiPilotLamp
{
    //状态灯条件
    [Serializable()] 
   public class StateCondition
    {
        /// <summary>
        /// Only the id is set here; every other member keeps the field default below.
        /// </summary>
        public StateCondition( int id)
        {
            this.id = id;
        }

        public int Id//序号
        {
            get { return id; }
            set { id = value; }
        }

        public int Type//类型
        {
            get { return type; }
            set { type = value; }
        }

        public Conditions ConditionA//条件A
        {
            get { return conditionA; }
            set { conditionA = value; }
        }

        public Conditions ConditionB//条件B
        {
            get { return conditionB; }
            set { conditionB = value; }
        }

        public Logic LogicCondition//条件逻辑
        {
            get { return logicCondition; }
            set { logicCondition = value; }
        }

        public ManualOrVar MovA//状态A
        {
            get {
                // Replaces a null operand with a ManualOrVar built from 0, so this getter never
                // returns null. Assigning null is undone on the next read.
                if (movA == null)
                    movA = new ManualOrVar(0);
                return movA; }
            set { movA = value; }
        }


        public ManualOrVar MovB//状态B
        {
            get {
                // Same lazy creation as MovA, so each operand is built independently.
                if (movB == null)
                    movB = new ManualOrVar(0);
                return movB; }
            set {movB =  value; }
        }

        public int Offset//位置值
        {
            get { return offset; }
            set { offset = value; }
        }

        public int Trigger//触发值
        {
            get { return trigger; }
            set { trigger = value; }
        }

        public bool Flash//闪烁
        {
            get { return flash; }
            set { flash = value; }
        }

        public float Speed//闪烁频率
        {
            get { return speed; }
            set { speed = value; }
        }

        public bool IsError//故障状态
        {
            get { return isError; }
            set { isError = value; }
        }


        /// <summary>
        /// Json.NET skips this property, so the description is not written to JSON.
        /// </summary>
        [JsonIgnore()]
        public string Desc//描述
        {
            get { return desc; }
            set { desc = value; }
        }

        public ResIdRef Key
        {
            get
            {
                return this.key;
            }
            set
            {
                this.key = value;
            }
        }
        public StringStyle Css
        {
            get
            {
                return this.css;
            }
            set
            {
                this.css = value;
            }
        }
        private int id = 0;
        private int type = 0;
        /// <summary>
        /// Both comparisons default to NE and are combined with And.
        /// </summary>
        private Conditions conditionA = Conditions.NE;
        private Conditions conditionB = Conditions.NE;
        private Logic logicCondition = Logic.And;
        private ManualOrVar movA=null;
        private ManualOrVar movB = null;
        private int offset = 0;
        private int trigger = 0;
        private bool flash = false;
        /// <summary>
        /// Blink speed starts at -1, not 0, while Flash starts off.
        /// </summary>
        private float speed = -1;
        private bool isError = false;
        private string desc = string.Empty;
        /// <summary>
        /// Key and style start as new empty objects, so readers of a fresh condition never get null
        /// from them.
        /// </summary>
        private ResIdRef key = new ResIdRef();
        private StringStyle css = new StringStyle();
    }
}
