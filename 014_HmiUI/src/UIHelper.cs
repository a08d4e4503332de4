using System.Threading;
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Frame;
using Hmi.OBVITEC.View;
using Hmi.Project;

namespace Hmi.UI
{
    /// <summary>
    /// The editor's shared state: the open project, the frame, the current canvas and the helpers
    /// the windows and commands share. The canvas comes from HMIApp, the frame from HMICore.
    /// </summary>
    public class UIHelper
    {
        private static readonly UIHelper ins_ = new UIHelper();

        public static UIHelper Ins
        {
            get { return ins_; }
        }

        /// <summary>
        /// The open project; setting it also sets HMICore's project, which the frame and the
        /// project events read, and gives this opening its own id (copied shapes carry it, so a
        /// paste tells a copy from this opening from one of another).
        /// </summary>
        public HMIProject Project
        {
            get { return HMICore.Ins.Project as HMIProject; }
            set { HMICore.Ins.Project = value; OBVITEC.Core.OpenProjectUUIDStorer.OpenProjectUUID = UUIDHelper.GetUUIDStr(); }
        }

        public IFrame Frame
        {
            get { return HMICore.Ins.Frame; }
        }

        public ObvitecView CurObvitec
        {
            get { return HMIApp.Ins.CurObvitec; }
        }

        public HMIEnv Env
        {
            get { return HMIEnv.Ins; }
        }

        /// <summary>
        /// The project's port variables, where the system address labels are kept.
        /// </summary>
        public ProjectPortVarsInfo DataVarSvc
        {
            get { return Project.PortVarsInfo; }
        }

        /// <summary>
        /// Holds the project file locked while it is open (the file lock table of Hmi.BaseTool,
        /// the fuller of the two lock helpers: it keeps one handle per file).
        /// </summary>
        public FileLockHelper ProjectLockHelper
        {
            get { return FileLockHelper.Instance; }
        }

        private WaittingFormCaller waittingFormCaller;

        /// <summary>
        /// Made on first use, by a command on the window thread: its busy form belongs to the
        /// thread that makes it (the start's worker touches UIHelper too, and ends).
        /// </summary>
        public WaittingFormCaller WaittingFormCaller
        {
            get { return waittingFormCaller ?? (waittingFormCaller = new WaittingFormCaller()); }
        }

        /// <summary>
        /// Signalled while no save runs: a save resets it and sets it again when done, and a
        /// second save or the auto-backup waits on it.
        /// </summary>
        public ManualResetEventSlim ManualResetEventSlim { get; } = new ManualResetEventSlim(true);

        /// <summary>
        /// Called when a project is set. The register limits are read live from the project's
        /// system settings (OuterDeviceRegInfo.GetAddrMax), so there is nothing cached to renew.
        /// </summary>
        public void UpdateRegMax()
        {
        }
    }
}
