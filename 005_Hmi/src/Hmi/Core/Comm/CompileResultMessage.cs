/*
 * Describes one result of a compile run: a severity, a text, an optional file, path and unit
 * reference, and an optional payload that says where the result belongs. The payload is set
 * through SetShapeContent, SetSystemSetContent or SetMacroContent. Each of these builds the
 * matching content object and records its kind in ContentType, so callers can switch on
 * ContentType and cast Content to ShapeContent, GolobalSetContent or MacroContent.
 */
using Hmi.Core.Comm.BuildContent;

namespace Hmi.Core.Comm
{
    public enum ResultMessageType
    {
        Error,
        Alarm,
        Message,
        Info,
        Warning
    }

    public enum ResultMessageContentType
    {
        None,
        ShapeContent,
        SystemSetContent,
        MacroContent
    }

    public class CompileResultMessage
    {
        private ResultMessageType resultMessageType;

        public ResultMessageType ResultMessageType {
            get { return resultMessageType; }
            set { resultMessageType = value; }
        }
        private string messageContext;

        public string MessageContext {
            get { return messageContext; }
            set { messageContext = value; }
        }
        private ResultMessageContentType contentType;

        public ResultMessageContentType ContentType {
            get { return contentType; }
            set { contentType = value; }
        }
        /// <summary>
        /// Setting Content directly leaves ContentType unchanged, so the two stay in step only when
        /// one of the Set methods is used.
        /// </summary>
        private object content;

        public object Content {
            get { return content; }
            set { content = value; }
        }

        /// <summary>
        /// Context, Message and ErrorMessage all read and write MessageContext, so setting any one
        /// of them changes the other two; ErrorType likewise reads and writes ResultMessageType.
        /// </summary>
        public string Context { get => MessageContext; set => MessageContext = value; }
        public string Message { get => MessageContext; set => MessageContext = value; }
        public string ErrorMessage { get => MessageContext; set => MessageContext = value; }
        public ResultMessageType ErrorType { get => ResultMessageType; set => ResultMessageType = value; }
        public string FileName { get; set; }
        public string Path { get; set; }
        public string UnitIdRef { get; set; }

        /// <summary>
        /// With this constructor the severity defaults to Error and ContentType to None, the first
        /// member of each enum, and Content is null.
        /// </summary>
        public CompileResultMessage() { }

        public CompileResultMessage(ResultMessageType resultMessageType, string context) {
            ResultMessageType = resultMessageType;
            MessageContext = context;
        }

        public void SetShapeContent(int windowNumber, string controlName) {
            var sc = new ShapeContent {
                WindowNumber = windowNumber,
                ControlName = controlName
            };
            ContentType = ResultMessageContentType.ShapeContent;
            content = sc;
        }

        public void SetSystemSetContent(GolobalSetType settype) {
            var gc = new GolobalSetContent {
                SetType = settype
            };
            ContentType = ResultMessageContentType.SystemSetContent;
            content = gc;
        }

        public void SetMacroContent(string macroName) {
            var mc = new MacroContent {MacroName = macroName};
            ContentType = ResultMessageContentType.MacroContent;
            content = mc;
        }
        
    }
}
