/*
 * Holds a water pump's serializable settings: a read variable, logic and direction values, a speed
 * with an optional speed variable, two image resource keys and an inner rectangle. The rectangle's
 * four components are also exposed as separate read-only values.
 */
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Var;
using Hmi.OBVITEC.Core.Comm;
using Newtonsoft.Json;
using System;
using System.Drawing;

namespace Hmi.Units.Component.WaterPump
{
    [Serializable]
    public class WaterPumpUnit : MoveableDisplayUnit
    {
        private DataVarIdRef readVar = new DataVarIdRef();

        public DataVarIdRef ReadVar
        {
            get { return readVar; }
            set { readVar = value; }
        }
        private int logic = 0;
        public int Logic
        {
            get { return logic; }
            set { logic = value; }
        }

        private int dir = 0;
        public int Dir
        {
            get { return dir; }
            set { dir = value; }
        }
        /// <summary>
        /// Derived flag that is 1 when a speed variable is bound and 0 otherwise; JSON ignores it,
        /// so it is never stored.
        /// </summary>
        [JsonIgnore]
        public int Sp
        {
            get
            {
                if (!SpDataVarId.IsEmpty) return 1;
                else { return 0; }
            }
        }
        private int speed = 10;

        public int Speed
        {
            get { return speed; }
            set { speed = value; }
        }

        private DataVarIdRef spDataVarId = new DataVarIdRef();
        public DataVarIdRef SpDataVarId
        {
            get { return spDataVarId; }
            set { spDataVarId = value; }
        }

        private ResIdRef[] key;
        /// <summary>
        /// Created on first read as a two-entry array, so callers can index 0 and 1 without a null
        /// check; a value that is set replaces it as given.
        /// </summary>
        public ResIdRef[] Key
        {
            get { if (key == null) key = ResIdRef.New(2); return key; }
            set { key = value; }
        }

        private Rectangle innerRect = new Rectangle();
        public Rectangle InnerRect
        {
            get { return innerRect; }
            set { innerRect = value; }
        }

        /// <summary>
        /// Read-only views of InnerRect; an unset rectangle yields zeros.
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
    }
}
