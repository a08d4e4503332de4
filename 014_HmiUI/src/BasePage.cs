using System.Windows.Forms;
using Hmi.UI.Forms;

namespace Hmi.UI
{
    /// <summary>
    /// One tab page of a control's setting dialog (HMIBaseForm.AddSubPage): Tag is its caption,
    /// and the dialog's OK and Cancel reach it through OnOK and OnCancel.
    /// </summary>
    public class BasePage : UserControl
    {
        /// <summary>The dialog the page sits in, set by AddSubPage.</summary>
        public HMIBaseForm baseForm;

        /// <summary>Fills the page's controls from its unit; a page overrides it and calls the base.</summary>
        protected virtual void CurPageInit()
        {
        }

        public virtual void OnOK()
        {
        }

        public virtual void OnCancel()
        {
        }
    }
}
