/*
 * Encoding and encryption choices grouped in one region, numbered explicitly.
 */
using Hmi.BaseTool;

namespace Hmi.Project.Enums
{
    #region 加密方式
    public enum EncodeCode
    {
        ASCII=0,
        UTF_8 =1,
        Unicode = 2,
        GB2312 =3,
    }


    public enum DEncrypteType
    {
        /// <summary>
        /// Tea is 0, so it is default(DEncrypteType).
        /// </summary>
        Tea = 0,
        DES = 1,
        TripleDES = 2,
    }
    #endregion
   
}
