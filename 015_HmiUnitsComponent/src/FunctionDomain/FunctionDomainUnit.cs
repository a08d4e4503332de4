/*
 * A serializable display unit that only stores settings: an action mode, a coil variable, a
 * trigger condition, a timing value, a numeric condition, decimal places, a coil limit, a time
 * display variable, variables for first download and power-on, and a list of function resources.
 * The constructor sets which editor operations the unit allows. Each property reads or writes its
 * field directly, with no checks.
 */
using System;
using System.Collections.Generic;

using Hmi.OBVITEC.Core.Comm;
using Hmi.BaseTool;
using Hmi.BaseTool.Json;
using Hmi.Project.Enums;
using Hmi.Project.Units;
using Hmi.Project.Var;
using Hmi.OBVITEC.Core;

using Newtonsoft.Json;
using Hmi.Project.Units.Comm;
using Hmi.Units.Component.FunctionKey;

namespace Hmi.Units.Component.FunctionDomain
{
    [Serializable]
    public class FunctionDomainUnit : BaseDisplayUnit
    {
        /// <summary>
        /// The int settings start at 0, except the two noted below, and any int value is accepted.
        /// </summary>
        int actionMode = 0;
        /// <summary>
        /// Each variable reference starts as a new instance, so its getter returns a non-null
        /// object unless a setter later stores null.
        /// </summary>
        DataVarIdRef coilVarIdRef = new DataVarIdRef();
        int triggerCond = 0;
        int timing = 0;
        DataVarIdRef numericLogicCondVarIdRef = new DataVarIdRef();
        /// <summary>
        /// The comparison defaults to greater-or-equal (GE) against a value of 0.
        /// </summary>
        Conditions numericCondition = Conditions.GE;
        double numericLogicValue = 0;
        /// <summary>
        /// Starts at -1 rather than 0, and the setter does not check the range.
        /// </summary>
        int decimalNum = -1;
        DataVarIdRef coilLmtVarIdRef = new DataVarIdRef();
        /// <summary>
        /// Unlike the other int settings, this one defaults to 1.
        /// </summary>
        int coilLmtCondition = 1;
        DataVarIdRef timeDisplayVarIdRef = new DataVarIdRef();
        DataVarIdRef firstDownLoadVar = new DataVarIdRef();
        DataVarIdRef powerOnVar = new DataVarIdRef();
        /// <summary>
        /// Starts as an empty list, so callers can add to it at once; the setter replaces the whole
        /// list instead of copying into it.
        /// </summary>
        List<BaseFuncRes> funcReses = new List<BaseFuncRes>();

        public FunctionDomainUnit()
        {
            // The bitwise OR turns on both resize flags, so width and height can each be changed;
            // no other operation flag is set here.
            this.SupportOPMethod = OPMethodEM.ResizeX | OPMethodEM.ResizeY;
        }

        public int ActionMode
        {
            get { return actionMode; }
            set { actionMode = value; }
        }
        public DataVarIdRef CoilVarIdRef
        {
            get { return coilVarIdRef; }
            set { coilVarIdRef = value; }
        }
        public int TriggerCond
        {
            get { return triggerCond; }
            set { triggerCond = value; }
        }
        public int Timing
        {
            get { return timing; }
            set { timing = value; }
        }
        public DataVarIdRef NumericLogicCondVarIdRef
        {
            get { return numericLogicCondVarIdRef; }
            set { numericLogicCondVarIdRef = value; }
        }
        public Conditions NumericCondition
        {
            get { return numericCondition; }
            set { numericCondition = value; }
        }
        public double NumericLogicValue
        {
            get { return numericLogicValue; }
            set { numericLogicValue = value; }
        }
        public int DecimalNum
        {
            get { return decimalNum; }
            set { decimalNum = value; }
        }
        public DataVarIdRef CoilLmtVarIdRef
        {
            get { return coilLmtVarIdRef; }
            set { coilLmtVarIdRef = value; }
        }
        public int CoilLmtCondition
        {
            get { return coilLmtCondition; }
            set { coilLmtCondition = value; }
        }
        public DataVarIdRef TimeDisplayVarIdRef
        {
            get { return timeDisplayVarIdRef; }
            set { timeDisplayVarIdRef = value; }
        }
        public DataVarIdRef FirstDownLoadVar
        {
            get { return firstDownLoadVar; }
            set { firstDownLoadVar = value; }
        }
        public DataVarIdRef PowerOnVar
        {
            get { return powerOnVar; }
            set { powerOnVar = value; }
        }
        /// <summary>
        /// JSON reads and writes this list through the named converter rather than Newtonsoft's
        /// default list handling.
        /// </summary>
        [JsonConverter(typeof(ArrayConvertrer))]
        public List<BaseFuncRes> FuncReses
        {
            get { return funcReses; }
            set { funcReses = value; }
        }

    }
}
