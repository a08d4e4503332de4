/*
 * Sets up the video player unit's settings dialog as an HMIBaseForm subclass. The constructor
 * calls InitializeComponent, and Dispose hands the disposing flag on to the base form.
 * VedioPlayerObject has only a getter.
 */
using Hmi.UI;
using Hmi.UI.Forms;
using North.Corp.Component.Utils.Vedio;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Hmi.Units.Component.VideoPlayer
{
    public class VideoPlayerForm : HMIBaseForm
    {
        /// <summary>
        /// Get-only auto-property: it can be assigned only in a constructor or initializer of this
        /// class, so callers can read it but never replace it.
        /// </summary>
        public VideoPlayerUnit VedioPlayerObject { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Builds the controls through InitializeComponent when the dialog is created.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public VideoPlayerForm(VideoPlayerUnit videoPlayerUnit, UpdatePropertyDel updateHandler, bool isOnCreate)
        {
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void VedioPlayerForm_Load(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnOk()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RdoType_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns true for any path and any isDir value, so every path passed in counts as valid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ValidateVedioPath(string path, bool isDir)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnImport_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChkDisplayControl_CheckedChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateReview()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LblErrorNo_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Overrides the base Dispose so that disposal passes through this form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Forwards the disposing flag to HMIBaseForm so the base class runs its own cleanup.
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnValidating1(object sender, CancelEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnValidating2(object sender, CancelEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnControlEvent1(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnControlEvent2(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnControlEvent3(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnControlEvent4(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnControlEvent5(object sender, EventArgs e)
        {
        }
    }
}
