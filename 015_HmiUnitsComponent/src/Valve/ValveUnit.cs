/*
 * Serializable data holder for a valve display unit. It stores read and write variable references,
 * three integer settings, a speed with an optional variable reference, an array of resource
 * references and an inner rectangle. Several read-only properties are derived from these on every
 * read instead of being stored.
 */
using Newtonsoft.Json;
using System;
using System.Drawing;
using Hmi.Project.Units.Comm;
using Hmi.Project.Var;
using Hmi.Project.Units.Resource;
using Hmi.UI;
using Hmi.Project.Units;
using Hmi.UI.Forms;
namespace Hmi.Units.Component.Valve
{
    [Serializable]
    public class ValveUnit : MoveableDisplayUnit
    {

        #region 变量属性

        private DataVarIdRef readVar = new DataVarIdRef();
        /// <summary>
        /// Has no backing field: it is true exactly when WriteVar is not empty, so assigning
        /// WriteVar changes it.
        /// </summary>
        public bool RWDiffAddrUsed { get { return !WriteVar.IsEmpty; } }
        public DataVarIdRef ReadVar { get { return readVar; } set { readVar = value; } }
        private DataVarIdRef writeVar = new DataVarIdRef();
        public DataVarIdRef WriteVar { get { return writeVar; } set { writeVar = value; } }


        private int act = 0;
        public int Act { get { return act; } set { act = value; } }

        private int logic = 0;
        public int Logic { get { return logic; } set { logic = value; } }

        private int dir = 0;
        public int Dir { get { return dir; } set { dir = value; } }

        /// <summary>
        /// Sp is 1 when SpDataVarId is non-empty and 0 otherwise; JsonIgnore keeps it out of
        /// Newtonsoft JSON output.
        /// </summary>
        [JsonIgnore]
        public int Sp
        {
            get
            {
                if (SpDataVarId.IsEmpty) { return 0; } else { return 1; }
            }
            
        }
        private int speed = 10;
        public int Speed { get { return speed; } set { speed = value; } }
        private DataVarIdRef spDataVarId = new DataVarIdRef();
        public DataVarIdRef SpDataVarId { get { return spDataVarId; } set { spDataVarId = value; } }
        private ResIdRef[] key;
        public ResIdRef[] Key
        {
            get
            {
                // Filled lazily from ResIdRef.New(2) on the first get while null, including after
                // a null assignment; later gets return the same array, so element edits persist.
                if (key == null) key = ResIdRef.New(2);
                return key;
            }
            set { key = value; }
        }

        private Rectangle innerRect = new Rectangle();
        public Rectangle InnerRect { get { return innerRect; } set { innerRect = value; } }
        /// <summary>
        /// These four getters read the current InnerRect; because Rectangle is a struct, changing
        /// the rectangle means assigning a new one to InnerRect.
        /// </summary>
        public int InnerRectX
        {
            get { return InnerRect.X; }
        }
        public int InnerRectY
        {
            get { return InnerRect.Y; }
        }
        public int InnerRectW
        {
            get { return InnerRect.Width; }
        }
        public int InnerRectH
        {
            get { return InnerRect.Height; }
        }

        #endregion
    }
}
