/*
 * Property dialog for a BuzzerUnit. The constructor stores the unit and the update callback, and
 * Form_load copies the unit's comment, position, size, angle and colours into the controls. OK and
 * Apply both stop when CommentProperty.CheckRename reports a clash, then regenerate alias and
 * address data before SetBaseProperty copies the controls onto the unit. The module helpers fill
 * in object, security and position module references, either from a picker dialog or by looking
 * the stored tag up in the project.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using System.Resources;

using Hmi.Project;

using Hmi.Project.Units;
using Hmi.UI;

using Hmi.Project.Overview;
using Hmi.UI.Design;

using Hmi.UI.Helper;
using Hmi.Project.Core;
using Hmi.UI.Common;
using System.Drawing.Drawing2D;
using Hmi.Units.Component.Indication;
using Hmi.Project.Units.Graphic;
using Hmi.UI.Helper.Addrs.Controls;
using Hmi.UI.Forms;

namespace Hmi.Units.Component.Buzzer
{
    public partial class BuzzerForm : HMIBaseForm
    {
        #region 属性变量
        /// <summary>
        /// The unit being edited. OK and Apply write control values onto it through
        /// SetBaseProperty, while the module pickers write onto it as soon as their dialog returns
        /// OK.
        /// </summary>
        private BuzzerUnit buzzer;
        /// <summary>
        /// Callback that receives the unit after Apply; it is also passed to
        /// CommentProperty.CheckRename.
        /// </summary>
        private UpdatePropertyDel updatePropertyDel;
        public BuzzerUnit Buzzer
        {
            set
            {
                buzzer = value;
            }
            get
            {
                return buzzer;
            }
        }

        #endregion

        #region 自定义函数

        #region 加载
        /// <summary>
        /// 窗口加载函数
        /// </summary>
        public BuzzerForm(BuzzerUnit buzzer, UpdatePropertyDel del, bool isoncreat)
        {
            // InitializeComponent runs first so that the controls exist when Form_load fills them.
            InitializeComponent();
            Buzzer = buzzer;
            updatePropertyDel = del;
        }
        /// <summary>
        /// 窗体装载函数
        /// </summary>
        private void Form_load(object sender, System.EventArgs e)
        {
            CommentProperty.ConfigCommentProperty(buzzer, buzzer.OldComment);
            // Position and size are cast to int because the location panel takes a Point and a
            // Size.
            locationPanel1.SetPositionInfo(new Point((int)(buzzer.Left), (int)(buzzer.Top)));
            locationPanel1.SetSizeInfo(new Size((int)(buzzer.Width), (int)(buzzer.Height)));
            locationPanel1.AngleValue = (int)(buzzer.Angle);
            SetTab(buzzer, this.tabControl_main);

            //基本属性
            cmbxfillColor.SelectedColor = buzzer.FillColor;
            cmbxBackColor.SelectedColor = buzzer.BackColor;
            cmbxForeColor.SelectedColor = buzzer.ForeColor;
            numBxFrameWidth.Value = buzzer.LineWidth;
            cmbxBorderColor.SelectedColor = buzzer.OutLineColor;
            // ObAlpha is rounded to two decimal places before it goes into the numeric box.
            nudBgAlpha.Value = FormatTool.HandleDecimalPlaces(buzzer.ObAlpha, 2);
        }

        #endregion

        #region 基本属性相关

        /// <summary>
        /// 确定按钮单击事件
        /// </summary>
        protected override void OnOk()
        {
            // A name clash aborts OK before anything is written, and the dialog stays open because
            // DialogResult is never set.
            if (CommentProperty.CheckRename(updatePropertyDel))
            {
                return;
            }
            if (this.AliasAddrsControlList != null)
            {
                // Alias and address data are regenerated against the previous alias before the
                // base properties are copied.
                AliasAddrsControlList.GenerateAliasAndAddr(buzzer, buzzer.OldAlias);
            }
            SetBaseProperty();
            // Setting DialogResult closes the modal dialog with OK; unlike Apply, no update
            // callback is made here.
            this.DialogResult = DialogResult.OK;

        }
        /// <summary>
        /// 应用按钮单击事件
        /// </summary>
        protected override void OnApply()
        {
            if (CommentProperty.CheckRename(updatePropertyDel))
            {
                return;
            }
            if (this.AliasAddrsControlList != null)
            {
                AliasAddrsControlList.GenerateAliasAndAddr(buzzer, buzzer.OldAlias);
            }
            SetBaseProperty();//发送消息

            // The unit is marked as changed before the tabs are refreshed from it and the callback
            // is told.
            buzzer.IsModified();
            SetTab(buzzer, this.tabControl_main);
            // Runs on the UI thread; Apply returns without closing the dialog.
            updatePropertyDel(buzzer);
        }

        /// <summary>
        /// 点击获取安全区域
        /// </summary>
        private void SetObjectModule()
        {
            // The picker lists only BuzzerUnit objects in the bound project. Cancelling leaves
            // both module fields unchanged.
            using (ModuleGetterByType dlg = new ModuleGetterByType(sampleLabel1.BoundProject, typeof(BuzzerUnit)))
            {
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    buzzer.ObjectModuleAlias = dlg.PropesoryName;
                    buzzer.ObjectModuleTag = dlg.InstanceName;
                }
            }
        }

        /// <summary>
        /// Refreshes the stored object module tag and alias from the project so that they match the
        /// current target. It does nothing when the unit or tag is missing, or when the lookup does
        /// not return a GraphObject.
        /// </summary>
        private void GetObjectModule()
        {
            if (buzzer == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(buzzer.ObjectModuleTag))
            {
                return;
            }
            GraphObject result = buzzer.Project.ObjectNamedObject(buzzer.ObjectModuleTag) as GraphObject;
            if (null == result)
            {
                return;
            }
            buzzer.ObjectModuleTag = result.Tag;
            buzzer.ObjectModuleAlias = result.Alias;
        }

        private void SetSecurityModule()
        {
            // Cancelling the security area picker leaves SecurityModule and its alias as they
            // were.
            using (SecurityAreaGeter dlg = new SecurityAreaGeter(sampleLabel1.BoundProject))
            {
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    buzzer.SecurityModule = dlg.Tag;
                    buzzer.SecurityModuleAlias = dlg.Alias;
                }
            }
        }

        /// <summary>
        /// Same refresh as GetObjectModule, but the lookup result must be a SecurityAreaUnit.
        /// </summary>
        private void GetSecurityModule()
        {
            if (buzzer == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(buzzer.SecurityModule))
            {
                return;
            }
            SecurityAreaUnit result = buzzer.Project.ObjectNamedObject(buzzer.SecurityModule) as SecurityAreaUnit;
            if (null == result)
            {
                return;
            }
            buzzer.SecurityModule = result.Tag;
            buzzer.SecurityModuleAlias = result.Alias;
        }

        private void SetPosModule()
        {
            // Cancelling the position area picker leaves PositionModule and its alias as they
            // were.
            using (PosAreaGetter dlg = new PosAreaGetter(sampleLabel1.BoundProject))
            {
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    buzzer.PositionModule = dlg.Tag;
                    buzzer.PositionModuleAlias = dlg.Alias;
                }
            }
        }

        /// <summary>
        /// Same refresh as GetObjectModule, but the lookup result must be a PosAreaUnit.
        /// </summary>
        private void GetPosModule()
        {
            if (buzzer == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(buzzer.PositionModule))
            {
                return;
            }
            PosAreaUnit result = buzzer.Project.ObjectNamedObject(buzzer.PositionModule) as PosAreaUnit;
            if (null == result)
            {
                return;
            }
            buzzer.PositionModule = result.Tag;
            buzzer.PositionModuleAlias = result.Alias;
        }
        #endregion

        #endregion
    }
}
