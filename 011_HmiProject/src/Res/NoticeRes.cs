/*
 * Pairs a bit notice and a word notice. A new bit notice has State -1, so no bit is written until
 * a state is chosen, and a new word notice holds the value 0.
 */
using Hmi.Project.Var;
using System;

namespace Hmi.Project.Res
{
    /// <summary>
    /// 输入后的通知：写一个位（State 0 写 ON，1 写 OFF，-1 不用）或向一个字写入 Val
    /// </summary>
    [Serializable]
    public class NoticeRes
    {
        public BitNotice BitNotices = new BitNotice();
        public WordNotice WordNotices = new WordNotice();
    }

    [Serializable]
    public class BitNotice
    {
        public DataVarIdRef Data = new DataVarIdRef();
        public int State = -1;
    }

    [Serializable]
    public class WordNotice
    {
        public DataVarIdRef Data = new DataVarIdRef();
        public double Val;
    }
}
