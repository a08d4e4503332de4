namespace Hmi.Link.V2
{
    public class LinkResult
    {
        public int Code;
        public string Msg;

        public LinkResult(int code)
        {
            Code = code;
        }
        public LinkResult(int code, string msg)
        {
            Code = code;
            Msg = msg;
        }

        public int GetCode()
        {
            return Code;
        }
    }
    public class ActionState
    {
        public LinkStateEM Code;
        public string Mesg;

        public ActionState(LinkStateEM st)
        {
            Code = st;
        }
        public ActionState(LinkStateEM st, string msg)
        {
            Code = st;
            Mesg = msg;
        }
    }
}
