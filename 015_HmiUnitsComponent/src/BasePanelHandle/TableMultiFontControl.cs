/*
 * Links a table's title text style to the multi-language panel and to two check boxes for column
 * and row titles. Each on/off switch is forwarded to the table style with a target code: 0 for the
 * panel, 1 for column titles and 2 for row titles. When the table style reports a title style
 * change, the panel is either set to that language slot or only given the font style.
 */
using Hmi.BaseTool.EventArg;
using Hmi.Project.Units.Style;
using Hmi.UI;
using Hmi.UI.UI.UserControls;
using Hmi.OBVITEC.Core.Tool;
using System.Windows.Forms;
using Hmi.BaseTool;

namespace Hmi.Units.Component.BasePanelHandle
{
    public class TableMultiFontControl
    {
        /// <summary>
        /// 多语言面板
        /// </summary>
        private MultiLanguagePanel m_MultiLanguagePanel;
        /// <summary>
        /// 样式控件
        /// </summary>
        private TableStringStyle m_TableStringStyle;
        /// <summary>
        /// 列标题
        /// </summary>
        private CheckBox m_ChkColTitleMultiLanguageUsed = new CheckBox();
        /// <summary>
        /// 行标题
        /// </summary>
        private CheckBox m_ChkRowTitleMultiLanguageUsed = new CheckBox();
        /// <summary>
        /// Leaves both panel references null and keeps only the placeholder check boxes, so nothing
        /// is wired.
        /// </summary>
        public TableMultiFontControl()
        {
        }
        public TableMultiFontControl(MultiLanguagePanel multiLanguagePanel, TableStringStyle tableStringStyle, CheckBox chkColTitleMultiLanguageUsed, CheckBox chkRowTitleMultiLanguageUsed)
        {
            m_MultiLanguagePanel = multiLanguagePanel;
            m_TableStringStyle = tableStringStyle;
            // Initial sync runs before any handler is attached: slot 0 when multi-language is on,
            // otherwise -1 for a plain font update.
            if (m_MultiLanguagePanel != null && m_TableStringStyle != null)
            {
                TitleStringStyleChanged(this, new IntEventArgs(m_MultiLanguagePanel.IsMutiLanguage ? 0 : -1));
            }
            // The placeholder boxes from the field initialisers stay when none is given, so the
            // handlers below always have a box to attach to.
            if (chkColTitleMultiLanguageUsed != null)
            {
                m_ChkColTitleMultiLanguageUsed = chkColTitleMultiLanguageUsed;
            }
            if (chkRowTitleMultiLanguageUsed != null)
            {
                m_ChkRowTitleMultiLanguageUsed = chkRowTitleMultiLanguageUsed;
            }


            m_MultiLanguagePanel.ValueUpdated += (sender, e) =>
            {
                m_TableStringStyle.SetMultiLanguageUsed(m_MultiLanguagePanel.IsMutiLanguage, 0);
            };
            m_ChkColTitleMultiLanguageUsed.CheckedChanged += (sender, e) =>
            {
                m_TableStringStyle.SetMultiLanguageUsed(m_ChkColTitleMultiLanguageUsed.Checked, 1);
            };
            m_ChkRowTitleMultiLanguageUsed.CheckedChanged += (sender, e) =>
            {
                m_TableStringStyle.SetMultiLanguageUsed(m_ChkRowTitleMultiLanguageUsed.Checked, 2);
            };

            //使用多语言样式,
            m_TableStringStyle.TitleStringStyleChanged += TitleStringStyleChanged;
        }

        /// <summary>
        /// A non-negative index selects that language slot together with the current title style; a
        /// negative one only pushes the title style as the font style.
        /// </summary>
        private void TitleStringStyleChanged(object sender, IntEventArgs e)
        {
            if (e.Info >= 0)
            {
                m_MultiLanguagePanel.SetLanguage(e.Info, m_TableStringStyle.GetTitleStyle());
            }
            else
            {
                m_MultiLanguagePanel.SetFontStyle(m_TableStringStyle.GetTitleStyle());
            }
        }
    }
}
