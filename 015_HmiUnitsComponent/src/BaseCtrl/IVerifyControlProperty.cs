/*
 * Controls implement this to check and fix their own properties, using the given Graphics.
 */
using System.Drawing;

namespace Hmi.UI
{
    /// <summary>
    /// 编辑器自检：打开工程时控件检查并修正自身属性
    /// </summary>
    public interface IVerifyControlProperty
    {
        void VerifyControlProperty(Graphics g);
    }
}
