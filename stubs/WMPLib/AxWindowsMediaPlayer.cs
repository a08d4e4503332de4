// Stand-in for Windows Media Player's COM interop (WMPLib, AxWMPLib), which can't be had here:
// a plain control that keeps the URL and play state the video dialog sets and reads; it plays nothing.
using System.Windows.Forms;
using WMPLib;

namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsStopped = 1,
        wmppsPlaying = 3,
        wmppsReady = 10
    }

    public class IWMPSettings
    {
        public bool autoStart { get; set; } = true;
    }

    public class IWMPPlaylist
    {
        public void clear() { }
    }
}

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, System.ComponentModel.ISupportInitialize
    {
        private string url = string.Empty;

        public AxHost.State OcxState { get; set; }

        public IWMPSettings settings { get; } = new IWMPSettings();

        public IWMPPlaylist currentPlaylist { get; } = new IWMPPlaylist();

        public WMPPlayState playState { get; private set; } = WMPPlayState.wmppsReady;

        /// <summary>
        /// Setting a file starts it when autoStart is on; an empty URL leaves the player ready.
        /// </summary>
        public string URL
        {
            get { return url; }
            set
            {
                url = value ?? string.Empty;
                playState = url.Length == 0 ? WMPPlayState.wmppsReady
                    : settings.autoStart ? WMPPlayState.wmppsPlaying : WMPPlayState.wmppsStopped;
            }
        }

        public void close()
        {
            url = string.Empty;
            playState = WMPPlayState.wmppsReady;
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
