/*
 * Holds the settings of a movable bar code display unit: whether it is a one- or two-dimensional
 * code and in which format, its data width/height, code page, error correction level, and where
 * its text comes from. The text comes either from a constant string or from a bound data variable,
 * selected by a flag. Each property reads or writes its backing field directly, with no checks and
 * no side effects.
 */
using System;
using System.Security.AccessControl;
using Hmi.Project.Units.Comm;
using Hmi.Project.Var;

namespace Hmi.Units.Component.BarCode
{
    /// <summary>
    /// Runtime serializers that honor this attribute store every field below, so renaming or
    /// retyping a field changes the stored shape.
    /// </summary>
    [Serializable]
    public class BarCodeUnit : MoveableDisplayUnit
    {
        #region フィールド

        /// <summary>
        /// コードのデータ幅/データ高
        /// </summary>
        private int dimension = 1;

        /// <summary>
        /// 2次元バーコードのフォーマット
        /// </summary>
        private TwoDimensionCodeType twoDimensionType = TwoDimensionCodeType.QRCode;

        /// <summary>
        /// 1次元バーコードのフォーマット
        /// </summary>
        private OneDimensionCodeType oneDimensionType = OneDimensionCodeType.Code128;

        /// <summary>
        /// 文字コードページ
        /// </summary>
        private int encodingRule = 0;

        /// <summary>
        /// 誤り訂正レベル（0-3）
        /// </summary>
        private int correctErrorLevel = 0;

        /// <summary>
        /// 定数文字列を使うかどうか
        /// </summary>
        private bool useConstValue = false;

        /// <summary>
        /// 定数文字列
        /// </summary>
        private string constString = string.Empty;

        /// <summary>
        /// 表示する文字列のバインド変数
        /// </summary>
        private DataVarIdRef readVar = new DataVarIdRef();

        #endregion フィールド

        #region プロパティ

        /// <summary>
        /// データ幅/データ高性
        /// </summary>
        public int Dimension
        {
            get { return dimension; }
            // Stored as given; the field starts at 1 and zero or negative values are not rejected.
            set { dimension = value; }
        }

        /// <summary>
        /// 2次元バーコードのフォーマット
        /// </summary>
        public TwoDimensionCodeType TwoDimensionType
        {
            get { return twoDimensionType; }
            // The two-dimensional and one-dimensional formats are both kept at all times; nothing
            // here decides which one applies.
            set { twoDimensionType = value; }
        }

        /// <summary>
        /// 1次元バーコードのフォーマット
        /// </summary>
        public OneDimensionCodeType OneDimensionType
        {
            get { return oneDimensionType; }
            set { oneDimensionType = value; }
        }

        /// <summary>
        /// 文字コードページ
        /// </summary>
        public int EncodingRule {
            get { return encodingRule; }
            set { encodingRule = value; }
        }

        /// <summary>
        /// 誤り訂正レベル（0-3）
        /// </summary>
        public int CorrectErrorLevel {
            get { return correctErrorLevel; }
            // No clamping to the documented 0-3 range, so setting 5 stores 5.
            set { correctErrorLevel = value; }
        }

        /// <summary>
        /// 定数文字列を使うかどうか
        /// </summary>
        public bool UseConstValue {
            get { return useConstValue; }
            // Both the constant string and the bound variable are kept whatever this flag says.
            set { useConstValue = value; }
        }

        /// <summary>
        /// 定数文字列
        /// </summary>
        public string ConstString {
            get { return constString; }
            // Null is accepted and replaces the empty-string default.
            set { constString = value; }
        }

        /// <summary>
        /// Reference to the variable whose value is the text to show; it starts as a new instance,
        /// and null can be assigned.
        /// </summary>
        public DataVarIdRef ReadVar {
            get {
                return readVar;
            }
            set { readVar = value; }
        }

        #endregion プロパティ
    }
}
