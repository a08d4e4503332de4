/*
 * A WinForms text box for numeric entry, configured through SetSupportType, SetMaxAndMin and
 * SetBaseNum. Choosing a type splits its enum name into two parts to derive numericLen. It then
 * replaces both limits, clears the octal flag and passes the cached number to StringFormat.
 * BackToPrevious undoes the last edit and resyncs the cached text and number.
 */
using Hmi.BaseTool;
using Hmi.Project.Enums;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.UI
{
    public partial class DigitalInputTextBox : TextBox
    {
        private DigitalTypes supportType = DigitalTypes.Unsigned_16Bit;
        [Category("数据")]
        [Description("支持输入类型")]
        [Browsable(true)]
        public DigitalTypes SupportType
        {
            get { return supportType; }
            set { SetSupportType(value); }
        }

        private double number = 0;
        [Browsable(false)]
        public double Number
        {
            get { return number; }
            set
            {
                // The value is handed to StringFormat rather than assigned to the number field
                // here.
                StringFormat(value);
            }
        }

        /// <summary>
        /// The limits start at the UInt16 range; after SetMaxAndMin they hold doubles.
        /// </summary>
        private dynamic maxValue = UInt16.MaxValue;
        [Browsable(false)]
        public dynamic MaxValue
        {
            get { return maxValue; }
        }

        private dynamic minValue = UInt16.MinValue;
        [Browsable(false)]
        public dynamic MinValue
        {
            get { return minValue; }
        }

        private string prevValue = string.Empty;

        private int numericLen = 5;

        private bool verifyFinished = true;

        private bool isOCT = false;

        private int decimalNum = 0;

        private System.ComponentModel.IContainer components = null;

        #region 构造函数
        public DigitalInputTextBox()
        {
            InitializeComponent();
        }

        public DigitalInputTextBox(System.ComponentModel.IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }
        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        public void BackToPrevious()
        {
            // After Undo, prevValue and number are refreshed so they match the restored Text.
            this.Undo();
            prevValue = Text;
            number = NumberFormat();
        }

        public void SetBaseNum(int baseNum)
        {
            // Only 1 sets octal mode; any other value clears it.
            isOCT = (baseNum == 1);
        }

        public void SetSupportType(DigitalTypes type, int act = -1, int bct = -1)
        {
            supportType = type;
            string[] strArry = supportType.ToString().Split('_');
            // A name without exactly one underscore leaves numericLen and the limits unchanged,
            // though supportType is already updated.
            if (strArry.Length != 2)
            {
                return;
            }
            numericLen = ConvertHelper.NumericLen(strArry[0], strArry[1]);
            // With the defaults, both limits become -1 and the octal flag is cleared, because
            // baseNum defaults to 0.
            SetMaxAndMin(act, bct);
        }

        public void SetMaxAndMin(double max, double min, int baseNum = 0)
        {
            maxValue = max;
            minValue = min;
            isOCT = (baseNum == 1);
            StringFormat(number);
        }

    }//class end
}
