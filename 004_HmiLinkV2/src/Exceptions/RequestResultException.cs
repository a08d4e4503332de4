using System;

namespace Hmi.Link.V2.Exceptions {
    /// <summary>
    /// 响应结果异常
    /// </summary>
    public class RequestResultException : Exception {
        /// <summary>
        /// Result carried by the failed response.
        /// </summary>
        public LinkResult LinkResult;

        /// <summary>
        /// Cmd and SubCmd identify the request; both stay 0 when only a result is given.
        /// </summary>
        public byte Cmd;
        public byte SubCmd;

        /// <summary>
        /// 初始化异常
        /// </summary>
        /// <param name="result">结果</param>
        public RequestResultException(LinkResult result) {
            this.LinkResult = result;
        }

        /// <summary>
        /// 初始化异常
        /// </summary>
        /// <param name="result">结果</param>
        /// <param name="cmd">cmd</param>
        /// <param name="subCmd">subCmd</param>
        public RequestResultException(LinkResult result, byte cmd, byte subCmd) {
            this.LinkResult = result;
            this.Cmd = cmd;
            this.SubCmd = subCmd;
        }
    }
}
