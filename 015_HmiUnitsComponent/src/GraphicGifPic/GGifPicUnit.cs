/*
 * Holds the settings of a GIF picture element as a serializable object: a file path, two lists of
 * resource references, a list of integer delay values, flashing and cycle switches, a frequency
 * and an image format. Each property only reads or replaces its backing field, with no checks. The
 * constructor holds the only logic, and it marks the element as resizable in both directions.
 */
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.OBVITEC.Core.Comm;
using System;
using System.Collections.Generic;
using Hmi.Project.Format;

namespace Hmi.Units.Component.GraphicGifPic
{
    /// <summary>
    /// Because the class is marked serializable, any field added here must also be of a
    /// serializable type, or serializing the unit fails.
    /// </summary>
    [Serializable]
    public class GGifPicUnit : MoveableDisplayUnit
    {
        string gifPath;
	    public string GifPath
	    {
	    get { return gifPath; }
	    set { gifPath = value; }
	    }

        /// <summary>
        /// The lists start empty rather than null, but their setters accept null, so callers should
        /// not assume a non-null list.
        /// </summary>
        private List<ResIdRef> originRes = new List<ResIdRef>();

        public List<ResIdRef> OriginRes
        {
            get { return originRes; }
            set { originRes = value; }
        }

        private bool useFlashing = false;

        public bool UseFlashing
        {
            get { return useFlashing; }
            set { useFlashing = value; }
        }

        private bool useCycle = false;

        public bool UseCycle
        {
            get { return useCycle; }
            set { useCycle = value; }
        }

        /// <summary>
        /// Starts at 500 until set, and the setter accepts any value, zero and negative ones
        /// included.
        /// </summary>
        private double frequency = 500;

        public double Frequency
        {
            get { return frequency; }
            set { frequency = value; }
        }

        private ImageFormat imageFmt = new ImageFormat();

        public ImageFormat ImageFmt
        {
            get { return imageFmt; }
            set { imageFmt = value; }
        }

        private List<ResIdRef> resIdRefs = new List<ResIdRef>();

        public List<ResIdRef> ResIdRefs
        {
            get { return resIdRefs; }
            set { resIdRefs = value; }
        }

        private List<int> delayTime = new List<int>();
        public List<int> DelayTime
        {
            get { return delayTime; }
            set { delayTime = value; }
        }

        public GGifPicUnit()
            : base()
        {
            // The picture can be stretched both ways (the canvas's operation flags).
            SupportOPMethod = OPMethodEM.ResizeX | OPMethodEM.ResizeY;
        }
    }
}
