/*
 * Pairs a ResultMessageType with message text in a value type, so copies are independent and
 * default(BuilderResultMessage) leaves MessageContext null.
 */
using Hmi.Core.Comm;
using Hmi.Project.Units;
using Hmi.OBVITEC.Core.Shape;

namespace Hmi.Builder.Compile
{
    public struct BuilderResultMessage
    {
        /// <summary>
        /// 返回信息类型
        /// </summary>
        public ResultMessageType ResultMessageType;
        /// <summary>
        /// 返回信息文字
        /// </summary>
        public string MessageContext;

        public BuilderResultMessage(ResultMessageType resultMessageType, string context)
        {
            ResultMessageType = resultMessageType;
            MessageContext = context;
        }
    }
}
