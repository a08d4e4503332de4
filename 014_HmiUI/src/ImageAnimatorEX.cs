using System;
using System.Drawing;

namespace Hmi.UI
{
    /// <summary>Frame timing of animated images (GIF) for AnimateImage; hands on to System.Drawing.ImageAnimator.</summary>
    public static class ImageAnimatorEX
    {
        public static bool CanAnimate(Image image)
        {
            return image != null && ImageAnimator.CanAnimate(image);
        }

        /// <summary>Calls onFrameChanged, on a timer thread, whenever the image's next frame is due.</summary>
        public static void Animate(Image image, EventHandler onFrameChanged)
        {
            ImageAnimator.Animate(image, onFrameChanged);
        }

        public static void StopAnimate(Image image, EventHandler onFrameChanged)
        {
            ImageAnimator.StopAnimate(image, onFrameChanged);
        }
    }
}
