/*
 * Serializable drawing settings for one image resource: which resource to use, an optional
 * rotation, and an optional fade mask with its opacity and color. IsEqual compares two of these
 * settings for identical drawing.
 */
using Hmi.Project.Units;
using Hmi.Project.Units.Resource;
using System;

namespace Hmi.Project.Format
{
    /// <summary>
    /// 图片基础格式
    /// </summary>
    [Serializable]
    public class ImageFormat
    {
        private ResIdRef resIdRef = new ResIdRef();
        /// <summary>
        ///  对应的资源ID
        /// </summary>
        public ResIdRef ResIdRef
        {
            get { return resIdRef; }
            set { resIdRef = value; }
        }

        private bool useRotate;
        /// <summary>
        /// 是否启用图片旋转
        /// </summary>
        public bool UseRotate
        {
            get { return useRotate; }
            set { useRotate = value; }
        }

        private int rotateAngle = 0;
        /// <summary>
        /// 旋转角度
        /// </summary>
        public int RotateAngle
        {
            get { return rotateAngle; }
            set { rotateAngle = value; }
        }

        private bool useFadeout = false;
        /// <summary>
        /// 启用变黑显示
        /// </summary>
        public bool UseFadeout
        {
            get { return useFadeout; }
            set { useFadeout = value; }
        }

        /// <summary>
        /// The default of 50 applies until a value is set or loaded.
        /// </summary>
        private int fadeoutPecent=50;
        /// <summary>
        /// 变黑的透明度
        /// </summary>
        public int FadeoutPecent
        {
            get { return fadeoutPecent; }
            set { fadeoutPecent = value; }
        }

        /// <summary>
        /// White is stored as the int from ConvertHelper.ColorToInt, so comparisons and
        /// serialization work on that integer rather than a Color.
        /// </summary>
        private int fadeoutColor = BaseTool.ConvertHelper.ColorToInt(System.Drawing.Color.White);
        /// <summary>
        /// 变黑蒙版的颜色
        /// </summary>
        public int FadeoutColor
        {
            get { return fadeoutColor; }
            set { fadeoutColor = value; }
        }

        /// <summary>
        /// Not compared by IsEqual, so two formats that differ only here count as equal.
        /// </summary>
        private string keyVal;
        /// <summary>
        /// 临时供版本转换用
        /// </summary>
        [Obsolete("临时供版本转换用")]
        public string KeyVal
        {
            get { return keyVal; }
            set { keyVal = value; }
        }


        /// <summary>
        /// 验证图片格式是否相同
        /// </summary>
        /// <param name="imgFmt"></param>
        /// <returns></returns>
        public bool IsEqual(ImageFormat imgFmt)
        {
            // ResIdRef is compared by its own IsEqual and the other five fields by value.
            // RotateAngle is compared even when UseRotate is false, so an unused angle of 90
            // versus 0 still makes the formats unequal. A null imgFmt throws
            // NullReferenceException.
            if (resIdRef.IsEqual(imgFmt.ResIdRef)
                && useRotate==imgFmt.UseRotate
                && rotateAngle==imgFmt.RotateAngle
                && useFadeout==imgFmt.UseFadeout
                && fadeoutPecent==imgFmt.FadeoutPecent
                && fadeoutColor==imgFmt.FadeoutColor)
            {
                return true;
            }
            return false;
        }
    }
}
