/*
 * Carries a register type, its data type and a maximum register count as plain properties; the
 * fields start at zero and nothing here checks their ranges.
 */
using System;

namespace Hmi.Project.Var
{
    [Serializable]
    public class OfferLineSimInitMessage
    {
        private short regdatatype;
        private short regType;
        private int regMaxCount;

        public short RegType
        {
            get { return regType; }
            set { regType = value; }
        }

        public int RegMaxCount
        {
            get { return regMaxCount; }
            set { regMaxCount = value; }
        }

        public short Regdatatype
        {
            get { return regdatatype; }
            set { regdatatype = value; }
        }
    }
}
