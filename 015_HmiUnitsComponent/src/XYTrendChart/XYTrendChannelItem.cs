/*
 * Holds the settings of one XY trend channel. These are variable references for the X value, the Y
 * value and the sampling trigger, a data type and number format for each axis, a sampling
 * condition, and curve, line and dot styles. Each reference has a companion VarInfo property that
 * resolves the variable's info on first read, caches it, and falls back to a default when nothing
 * resolves. The string properties read and write enum names; a parsed type or format is also
 * pushed into an X or Y info that is already cached. New builds a numbered set of channels.
 */
using System;
using Hmi.Project.Units.Style;
using Hmi.Project.Enums;
using Hmi.Project.Var;
using Newtonsoft.Json;

namespace Hmi.Units.Component.XYTrendChart
{
    [Serializable]
    public class XYTrendChannelItem
    {
        /// <summary>
        /// Channel number. New assigns 1-based ids, so the first channel it builds is 1.
        /// </summary>
        private int channelId = 0;

        private DataVarIdRef xAsixVarIdRef = new DataVarIdRef();

        /// <summary>
        /// Cache behind XAsixVarInfo. It is a private field and its property is JSON-ignored, so it
        /// is not written to JSON and stays null after loading until the getter first runs.
        /// </summary>
        private DataVarInfo xAsixVarInfo = null;

        private VarDataTypes xAsixType = VarDataTypes.Float;

        private DigitalFmts xAsixFormat = DigitalFmts.Signed;

        private DataVarIdRef yAsixVarIdRef = new DataVarIdRef();

        private DataVarInfo yAsixVarInfo = null;

        private VarDataTypes yAsixType = VarDataTypes.Float;

        private DigitalFmts yAsixFormat = DigitalFmts.Signed;

        private DataVarIdRef sampleVarIdRef = new DataVarIdRef();

        private DataVarInfo sampleVarInfo = null;

        private SecurityModEnum.UseState sampleCondition = SecurityModEnum.UseState.OFF;

        private int curveStyle = 0;

        /// <summary>
        /// Every channel gets its own line and dot style objects, both starting at size 1.
        /// </summary>
        private BorderStyles lineStyle = new BorderStyles() { Size = 1 };

        private DotStyles dotStyle = new DotStyles() { Size = 1 };

        public XYTrendChannelItem(int id)
        {
            channelId = id;
        }

        public int ChannelId
        {
            get
            {
                return channelId;
            }

            set
            {
                channelId = value;
            }
        }

        public DataVarIdRef XAsixVarIdRef
        {
            get
            {
                return xAsixVarIdRef;
            }

            set
            {
                xAsixVarIdRef = value;
            }
        }

        [JsonIgnore]
        public DataVarInfo XAsixVarInfo
        {
            // Resolves from the reference only while nothing is cached and the reference is not
            // empty. If that yields null, or the reference is empty, it caches
            // DataVarInfo.WordVar(0) instead. The cached value stays until the setter replaces it,
            // so assigning a new XAsixVarIdRef afterwards does not change what this returns.
            get
            {
                if (xAsixVarInfo == null && !xAsixVarIdRef.IsEmpty)
                {
                    xAsixVarInfo = xAsixVarIdRef.VarInfo;
                }
                if (xAsixVarInfo == null)
                {
                    xAsixVarInfo = DataVarInfo.WordVar(0);
                }
                return xAsixVarInfo;
            }

            set
            {
                xAsixVarInfo = value;
            }
        }

        public VarDataTypes XAsixType
        {
            get
            {
                return xAsixType;
            }

            set
            {
                xAsixType = value;
            }
        }

        [JsonIgnore]
        public string XAsixTypeStr
        {
            get
            {
                return xAsixType.ToString();
            }
            // An unparsable string leaves the type unchanged without error. Enum.TryParse also
            // accepts numeric strings, including values the enum does not define. The parsed type
            // is copied into the X info only if it is already cached, so setting this before
            // XAsixVarInfo is first read changes only XAsixType.
            set
            {
                VarDataTypes result;
                if (Enum.TryParse(value, out result))
                {
                    xAsixType = result;
                    if (xAsixVarInfo != null)
                    {
                        xAsixVarInfo.DataType = (short)xAsixType;
                    }
                }
            }
        }

        public DigitalFmts XAsixFormat
        {
            get
            {
                return xAsixFormat;
            }

            set
            {
                xAsixFormat = value;
            }
        }

        [JsonIgnore]
        public string XAsixFmtStr
        {
            get
            {
                return xAsixFormat.ToString();
            }
            // Same parse rule as XAsixTypeStr. A parsed format reaches the X info's DataFmt only
            // when that info is already cached.
            set
            {
                DigitalFmts result;
                if (Enum.TryParse(value, out result))
                {
                    xAsixFormat = result;
                    if (xAsixVarInfo != null)
                    {
                        xAsixVarInfo.DataFmt = (short)xAsixFormat;
                    }
                }
            }
        }

        public DataVarIdRef YAsixVarIdRef
        {
            get
            {
                return yAsixVarIdRef;
            }

            set
            {
                yAsixVarIdRef = value;
            }
        }

        [JsonIgnore]
        public DataVarInfo YAsixVarInfo
        {
            // Same resolve-then-cache rule and WordVar(0) fallback as XAsixVarInfo, applied to the
            // Y reference.
            get
            {
                if (yAsixVarInfo == null && !yAsixVarIdRef.IsEmpty)
                {
                    yAsixVarInfo = yAsixVarIdRef.VarInfo;
                }
                if (yAsixVarInfo == null)
                {
                    yAsixVarInfo = DataVarInfo.WordVar(0);
                }
                return yAsixVarInfo;
            }

            set
            {
                yAsixVarInfo = value;
            }
        }

        public VarDataTypes YAsixType
        {
            get
            {
                return yAsixType;
            }

            set
            {
                yAsixType = value;
            }
        }

        [JsonIgnore]
        public string YAsixTypeStr
        {
            get
            {
                return yAsixType.ToString();
            }
            // Mirrors XAsixTypeStr for the Y axis. It updates the cached Y info only when one
            // exists.
            set
            {
                VarDataTypes result;
                if (Enum.TryParse(value, out result))
                {
                    yAsixType = result;
                    if (yAsixVarInfo != null)
                    {
                        yAsixVarInfo.DataType = (short)yAsixType;
                    }
                }
            }
        }

        public DigitalFmts YAsixFormat
        {
            get
            {
                return yAsixFormat;
            }

            set
            {
                yAsixFormat = value;
            }
        }

        [JsonIgnore]
        public string YAsixFmtStr
        {
            get
            {
                return yAsixFormat.ToString();
            }
            // Mirrors XAsixFmtStr for the Y axis, touching the cached Y info only if present.
            set
            {
                DigitalFmts result;
                if (Enum.TryParse(value, out result))
                {
                    yAsixFormat = result;
                    if (yAsixVarInfo != null)
                    {
                        yAsixVarInfo.DataFmt = (short)yAsixFormat;
                    }
                }
            }
        }

        public DataVarIdRef SampleVarIdRef
        {
            get
            {
                return sampleVarIdRef;
            }

            set
            {
                sampleVarIdRef = value;
            }
        }

        [JsonIgnore]
        public DataVarInfo SampleVarInfo
        {
            // Same resolve-then-cache rule as the axis infos, but the fallback is
            // DataVarInfo.BitVar(0, 0, -1, true) rather than a word variable.
            get
            {
                if (sampleVarInfo == null && !sampleVarIdRef.IsEmpty)
                {
                    sampleVarInfo = sampleVarIdRef.VarInfo;
                }
                if (sampleVarInfo == null)
                {
                    sampleVarInfo = DataVarInfo.BitVar(0, 0, -1, true);
                }
                return sampleVarInfo;
            }

            set
            {
                sampleVarInfo = value;
            }
        }

        public SecurityModEnum.UseState SampleCondition
        {
            get
            {
                return sampleCondition;
            }

            set
            {
                sampleCondition = value;
            }
        }

        [JsonIgnore]
        public string SampleCondStr
        {
            get
            {
                return sampleCondition.ToString();
            }
            // Unlike the axis string setters, a parsed condition updates no cached variable info.
            // Unparsable input is ignored.
            set
            {
                SecurityModEnum.UseState result;
                if (Enum.TryParse(value, out result))
                {
                    sampleCondition = result;
                }
            }
        }

        public int CurveStyle
        {
            get
            {
                return curveStyle;
            }

            set
            {
                curveStyle = value;
            }
        }

        public BorderStyles LineStyle
        {
            get
            {
                return lineStyle;
            }

            set
            {
                lineStyle = value;
            }
        }

        public DotStyles DotStyle
        {
            get
            {
                return dotStyle;
            }

            set
            {
                dotStyle = value;
            }
        }

        /// <summary>
        /// Returns cnt channels with ids 1 to cnt; for example, New(3) gives ids 1, 2 and 3. A cnt
        /// of 0 yields an empty array, and a negative cnt makes the array allocation throw
        /// OverflowException.
        /// </summary>
        public static XYTrendChannelItem[] New(int cnt)
        {
            XYTrendChannelItem[] channels = new XYTrendChannelItem[cnt];
            for (int i = 0; i < cnt; i++)
            {
                channels[i] = new XYTrendChannelItem(i + 1);
            }
            return channels;
        }
    }
}
