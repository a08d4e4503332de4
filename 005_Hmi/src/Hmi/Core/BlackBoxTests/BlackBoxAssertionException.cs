/*
 * Exception raised by the black-box asserts that carries an optional assertion message. ToString
 * joins the base message with each non-empty extra part, separated by " -- ".
 */
using System;

namespace HMI.Core.BlackBoxTests
{
    public class BlackBoxAssertionException : SystemException
    {
        public BlackBoxAssertionException() { }

        public BlackBoxAssertionException(string message, string assertMessage) : base(message)
        {
            this._assertMessage = assertMessage;
        }

        private int errorCode => _errorCode;
        private readonly int _errorCode = -1;

        private string contextInfo => _contextInfo;
        private readonly string _contextInfo = "";

        private string device => _device;
        private readonly string _device = "";

        private string assertMessage => _assertMessage;
        private readonly string _assertMessage = "";

        /// <summary>
        /// Example: message "Assert False failed" with assertMessage "off" yields "Assert False
        /// failed -- off". Empty or null parts are skipped rather than leaving a dangling
        /// separator.
        /// </summary>
        public override string ToString()
        {
            var output = Message;

            if (!string.IsNullOrEmpty(assertMessage))
                output = $"{output} -- {assertMessage}";

            if (!string.IsNullOrEmpty(device))
                output = $"{output} -- {device}";

            if (!string.IsNullOrEmpty(contextInfo))
                output = $"{output} -- {contextInfo}";

            // Only positive codes are appended, so the default of -1 is left out.
            if (errorCode > 0)
                output += $" -- ErrorCode={errorCode}";

            return output;
        }
    }
}
