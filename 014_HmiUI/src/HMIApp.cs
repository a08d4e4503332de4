using System.Windows.Forms;
using Hmi.Core;
using Hmi.OBVITEC.View;
using Microsoft.Win32;

namespace Hmi.UI
{
    public class HMIApp
    {
        /// <summary>
        /// 界面
        /// </summary>
        public Hmi.Core.HMICore Core;


        /// <summary>
        /// Returns a placeholder view with ObvitecId -1 when there is no workbench or its content is
        /// not a ObvitecView, so it never returns null.
        /// </summary>
        public ObvitecView CurObvitec
        {
            get
            {
                if (Core.CurWorkbech == null)
                    return _defaultView;
                return Core.CurWorkbech.Content() as ObvitecView ?? _defaultView;
            }
        }

        private ObvitecView _defaultView;

        private static HMIApp ins_ = null;

        /// <summary>
        /// Created on first access, and Core is bound at that moment.
        /// </summary>
        public static HMIApp Ins
        {
            get
            {
                if (ins_ == null)
                {
                    ins_ = new HMIApp();
                    ins_.Core = HMICore.Ins;
                }

                return ins_;
            }
        }

        public HMIApp()
        {
            _defaultView =new ObvitecView();
            _defaultView.InitObvitec();
            _defaultView.ObvitecId = -1;
        }
    }
}
