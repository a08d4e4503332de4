/*
 * Holds a key binding as plain serializable values: BindingKey and CombineKey start at -1 and
 * CombineUsed at false, and each property reads and writes its backing field without any check.
 */
using System;
using Newtonsoft.Json;

namespace Hmi.Project.Modules.Res
{
    /// <summary>
    /// 绑定键位设置
    /// </summary>
    [Serializable]
    public class BindKeyRes
    {
        private int bindingKey = -1;
        public int BindingKey
        {
            get { return this.bindingKey; }
            set { this.bindingKey = value; }
        }

        private bool combineUsed = false;
        public bool CombineUsed
        {
            get { return this.combineUsed; }
            set { this.combineUsed = value; }
        }

        private int combineKey = -1;
        public int CombineKey
        {
            get { return this.combineKey; }
            set { this.combineKey = value; }
        }
    }
}
