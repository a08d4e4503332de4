using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace Hmi.BaseTool
{
    /// <summary>
    /// 自定义类型编辑接口
    /// </summary>
    public interface ICustomTypeEditor
    {
        /// <summary>
        /// 获取关键字
        /// </summary>
        /// <returns></returns>
        string GetKeyword();
        /// <summary>
        /// 创建类型
        /// </summary>
        /// <returns></returns>
        object CreateValue();
        /// <summary>
        /// 编辑类型
        /// </summary>
        /// <param name="svc"></param>
        /// <param name="originalValue"></param>
        /// <returns></returns>
        object EditValue(IWindowsFormsEditorService svc, object originalValue);
        /// <summary>
        /// 绘制类型
        /// </summary>
        /// <param name="e"></param>
        void PaintValue(PaintValueEventArgs e);
    }
}
