/*
 * Groups a list of variable ids with one shared BaseVar address and a register bit size. Both the
 * list and BaseVar start non-null. The combine flag is excluded from JSON, so it is false again
 * after a JSON round trip.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Hmi.Project.Var
{
    [Serializable]
    public class FrameInfo
    {
        public List<DataVarId> DataVarIds
        {
            get { return dataVarIds; }
            set { dataVarIds = value; }
        }

        public BaseVar BaseVar
        {
            get { return baseVar; }
            set { baseVar = value; }
        }

        private List<DataVarId> dataVarIds = new List<DataVarId>();

        private BaseVar baseVar= new BaseVar();

        private bool _isOneDatavarInfoCombine;
        [JsonIgnore]
        public bool isOneDatavarInfoCombine
        {
            get { return _isOneDatavarInfoCombine; }
            set { _isOneDatavarInfoCombine = value; }
        }

        private int regBitSize;

        public int RegBitSize
        {
            get { return regBitSize; }
            set { regBitSize = value; }
        }
    }
}
