/*
 * Plays one audio file through NAudio by pairing a MediaFoundationReader with a WaveOut device,
 * which Play creates and Stop releases. Play calls Stop first, so a new Play replaces any earlier
 * playback on the same instance. When the device stops, StoppedEvent releases the pair and then
 * raises PlaybackStopped. A missing file or a failure is logged and shown in a message box instead
 * of being thrown to the caller.
 */
using NAudio.Wave;
using Hmi.BaseTool;
using System;
using System.IO;

namespace Hmi.UI.Forms.General.ResourceForm
{
    public class MusicPlayer
    {
        /// <summary>
        /// Set by Play and set back to null by Stop, together with wout.
        /// </summary>
        private MediaFoundationReader reader;
        private WaveOut wout;

        public string FilePath { get; set; }

        public event EventHandler<StoppedEventArgs> PlaybackStopped;

        public MusicPlayer(string filePath)
        {
            FilePath = filePath;
        }

        /// <summary>
        /// 播放音频
        /// </summary>
        public void Play()
        {
            // Releasing the old pair first means a repeated Play restarts from the beginning
            // instead of leaving the previous device playing.
            Stop();
            if (!File.Exists(FilePath))
            {
                LoggingService.Info(FilePath + LanguageHelper.Ins.GetValueFromText("资源文件不存在"));
                System.Windows.Forms.MessageBox.Show(LanguageHelper.Ins.GetValueFromText("资源文件不存在"));
                return;
            }

            try
            {
                var setting = new MediaFoundationReader.MediaFoundationReaderSettings();
                setting.SingleReaderObject = true;
                reader = new MediaFoundationReader(FilePath,setting);
                wout = new WaveOut();
                // Subscribed before Play starts, so the end of the file reaches StoppedEvent.
                wout.PlaybackStopped += StoppedEvent;
                wout.Init(reader);
                wout.Play();
            }
            catch (Exception ex)
            {
                LoggingService.Error(FilePath + LanguageHelper.Ins.GetValueFromText("播放失败") + ex.ToString());
                System.Windows.Forms.MessageBox.Show(FilePath + LanguageHelper.Ins.GetValueFromText("播放失败"));
            }
        }

        private void StoppedEvent(object sender, StoppedEventArgs e)
        {
            // Resources are released before listeners are told, so a handler may call Play again
            // at once. A notification from an earlier device is ignored while a newer one plays.
            if (wout != null && !ReferenceEquals(sender, wout))
            {
                return;
            }
            Stop();
            PlaybackStopped?.Invoke(sender, e);
        }

        /// <summary>
        /// 停止播放
        /// </summary>
        public void Stop()
        {
            // Does nothing unless both objects exist, so calling Stop while idle, or twice, has no
            // effect.
            if (reader != null && wout != null)
            {
                try
                {
                    // The device is stopped and disposed before the reader it pulls from is
                    // closed. The fields are cleared only after all four calls succeed.
                    wout.Stop();
                    wout.Dispose();
                    reader.Close();
                    reader.Dispose();
                    wout = null;
                    reader = null;
                }
                catch (Exception ex)
                {
                    LoggingService.Error(FilePath + LanguageHelper.Ins.GetValueFromText("停止播放失败") + ex.ToString());
                    System.Windows.Forms.MessageBox.Show(FilePath + LanguageHelper.Ins.GetValueFromText("停止播放失败"));
                }
            }
        }
    }
}
