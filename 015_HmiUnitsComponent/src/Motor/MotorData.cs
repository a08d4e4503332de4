/*
 * Serializable property unit for the motor control. It holds the state variable reference, a
 * control logic value, blink settings, a status count and one key image per status. MotorControl
 * edits a deep clone of it in its dialog, and it copies DataCtlSign when the control is copied.
 * The key image array is created lazily from StatusCnt.
 */
using Hmi.OBVITEC.Core.Comm;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Var;
using System;
using Hmi.Core;
using Hmi.OBVITEC.Core.Tool;
using Hmi.Project.Control;
using Hmi.Project.Units.Basic;

namespace Hmi.Units.Component.Motor
{
    [Serializable()]
    public class MotorData : MoveableDisplayUnit
    {
        public DataVarIdRef DataCtlSign
        {
            get => dataCtlSign;
            set => dataCtlSign = value;
        }

        
        public int CtlLogic
        {
            get
            {
                return ctlLogic;
            }
            set
            {
                ctlLogic = value;
            }
        }

        public bool UseBlink
        {
            get => useBlink;
            set => useBlink = value;
        }

        public int BlinkState
        {
            get => blinkState;
            set => blinkState = value;
        }

        public float BlinkFrequency
        {
            get => blinkFrequency;
            set => blinkFrequency = value;
        }

        public int StatusCnt
        {
            get => statusCnt;
            set => statusCnt = value;
        }
        
        public ResIdRef[] KeyImgs
        {
            get
            {
                // On the first read of a null array, it creates StatusCnt empty references (two by
                // default). Changing StatusCnt later does not resize an existing array.
                if (keyImgs == null)
                    keyImgs = ResIdRef.New(StatusCnt);
                return keyImgs;
            }
            set => keyImgs = value;
        }

        private bool useBlink = false;
        private int blinkState;
        private float blinkFrequency;
        /// <summary>
        /// Reference to the variable whose value selects the motor status.
        /// </summary>
        private DataVarIdRef dataCtlSign = new DataVarIdRef();//状态
        private int ctlLogic = 0;
        private ResIdRef[] keyImgs = null;
        /// <summary>
        /// Default of two statuses, which sets the length of the lazily built KeyImgs array.
        /// </summary>
        private int statusCnt = 2;
    }
}
