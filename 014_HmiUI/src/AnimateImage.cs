/*
 * Steps through the frames of an animated System.Drawing image in response to ImageAnimatorEX
 * callbacks. The constructor takes the image and checks whether it can animate. If it can, it
 * reads the frame dimension and frame count and creates the handler that Play and Stop register
 * and unregister. Each callback advances iCurrentFrame, wrapping or stopping at the end depending
 * on UseCycle, selects that frame under a lock on the image, and then raises OnFrameChanged. Stop
 * unregisters the handler and disposes the image, so any later Play or Stop call finds image null
 * and does nothing.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using Hmi.BaseTool;
using System.Diagnostics;
namespace Hmi.UI
{
    public class AnimateImage
    {
        private static object locker = new object();
        private Image image;
        public Image Image
        {
            get { return image; }
            set { image = value; }
        }

        private FrameDimension frameDimension;
        public FrameDimension FrameDimension
        {
            get { return frameDimension; }
            set { frameDimension = value; }
        }

        private bool bCanAnimate;
        private bool useCycle;
        public bool CanAnimate
        {
            get { return bCanAnimate; }
        }

        /// <summary>
        /// Starts at 1, so an image that cannot animate still reports one frame.
        /// </summary>
        private int iFrameCount = 1;
        public int FrameCount
        {
            get { return iFrameCount; }
        }

        /// <summary>
        /// Index of the frame last selected on the image; it starts at 0 and changes only in
        /// FrameChanged.
        /// </summary>
        private int iCurrentFrame = 0;
        public int CurrentFrame
        {
            get { return iCurrentFrame; }
        }

        /// <summary>
        /// 用于判断当前帧是否改变；
        /// </summary>
        public event EventHandler OnFrameChanged;

        /// <summary>
        /// Created only for images that can animate; this same delegate instance is passed to both
        /// Animate and StopAnimate.
        /// </summary>
        public event EventHandler eventHandler;

        /// <summary>
        /// 指示，是否循环播放动画
        /// </summary>
        public bool UseCycle
        {
            get { return useCycle; }
            set
            {
                if (useCycle != value)
                {
                    useCycle = value;
                }
            }
        }
        public AnimateImage(Image img)
        {
            LoggingService.Info("AnimateImage AnimateImage(Image img)"+ Thread.CurrentThread.ManagedThreadId);
            if (image != null)
            {
                image.Dispose();
                image = null;
            }
            image = img;
            LoggingService.Info("AnimateImage AnimateImage(Image img) lock" + Thread.CurrentThread.ManagedThreadId);
            {
                // When the image cannot animate, the frame dimension, frame count and handler are
                // all left unset, and Play and Stop skip their work.
                bCanAnimate = ImageAnimatorEX.CanAnimate(image);
                if (bCanAnimate)
                {
                    Guid[] guids = this.image.FrameDimensionsList;
                    // Only the first listed frame dimension is used; GetFrameCount on it gives the
                    // bound that FrameChanged uses for the index.
                    this.FrameDimension = new FrameDimension(guids[0]);
                    iFrameCount = this.image.GetFrameCount(FrameDimension);
                    eventHandler = new EventHandler(this.FrameChanged);
                }
            }
            LoggingService.Info("AnimateImage AnimateImage(Image img) over" + Thread.CurrentThread.ManagedThreadId);
        }

        private void FrameChanged(object sender, EventArgs e)
        {
            LoggingService.Info("AnimateImage FrameChanged(object sender, EventArgs e)" + Thread.CurrentThread.ManagedThreadId + ",name:" + Thread.CurrentThread.Name);
            if (useCycle)
            {
                // With looping and 3 frames, successive callbacks give 1, 2, 0, 1 and so on.
                iCurrentFrame = iCurrentFrame + 1 >= iFrameCount ? 0 : iCurrentFrame + 1;
            }
            else
            {
                // Without looping the index is clamped: with 3 frames it goes 1, 2 and stays at 2.
                // Once the last frame is shown this returns, so no frame is selected again and
                // OnFrameChanged is not raised.
                if (iCurrentFrame == iFrameCount - 1)
                {
                    return;
                }
                iCurrentFrame = iCurrentFrame + 1 >= iFrameCount ? iFrameCount - 1 : iCurrentFrame + 1;
            }
            // Locking on the image object serializes SelectActiveFrame with any other code that
            // locks the same instance.
            lock (image)
            {
                LoggingService.Info("AnimateImage FrameChanged(object sender, EventArgs e) lock" + iCurrentFrame + "," + Thread.CurrentThread.ManagedThreadId);
                DateTime t1 = DateTime.Now;
                image.SelectActiveFrame(this.FrameDimension, iCurrentFrame);
                // Writes the time SelectActiveFrame took, in milliseconds, to the debug output.
                Debug.WriteLine((DateTime.Now - t1).TotalMilliseconds);
            }

            //激发事件；
            if (this.OnFrameChanged != null)
            {
                // Subscribers receive the sender and arguments from the animator callback, not
                // this instance.
                this.OnFrameChanged(sender, e);
            }
            LoggingService.Info("AnimateImage FrameChanged(object sender, EventArgs e) over" + Thread.CurrentThread.ManagedThreadId);
        }

        /// <summary>
        /// Registers the handler with ImageAnimatorEX; frames then advance only when it calls
        /// FrameChanged back.
        /// </summary>
        public void Play()
        {
            LoggingService.Info("AnimateImage Play()" + Thread.CurrentThread.ManagedThreadId);
            if (bCanAnimate)
            {
                if (image != null && eventHandler != null)
                {
                    LoggingService.Info("AnimateImage Play() lock" + Thread.CurrentThread.ManagedThreadId);
                    ImageAnimatorEX.Animate(this.image, this.eventHandler);
                }
            }

            LoggingService.Info("AnimateImage Play() over" + Thread.CurrentThread.ManagedThreadId);
        }

        /// <summary>
        /// Unregisters the handler before disposing the image, so no later callback selects a frame
        /// on a disposed image. Afterwards Image returns null.
        /// </summary>
        public void Stop()
        {
            LoggingService.Info("AnimateImage Stop()" + Thread.CurrentThread.ManagedThreadId);
            if (bCanAnimate)
            {
                if (image != null && eventHandler != null)
                {
                    LoggingService.Info("AnimateImage Stop() lock" + Thread.CurrentThread.ManagedThreadId);
                    ImageAnimatorEX.StopAnimate(image, eventHandler);
                    LoggingService.Info("AnimateImage Stop() lock over" + Thread.CurrentThread.ManagedThreadId);
                    image.Dispose();
                    image = null;
                }
            }
            LoggingService.Info("AnimateImage Stop() over" + Thread.CurrentThread.ManagedThreadId);
        }
    }
}
