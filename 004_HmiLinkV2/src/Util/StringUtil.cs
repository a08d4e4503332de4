namespace Hmi.Link.V2.Util
{
    public static class StringUtil
    {
        /// <summary>
        /// The text of a value; null gives "".
        /// </summary>
        public static string ObjToString(object obj)
        {
            return obj?.ToString() ?? "";
        }
    }
}
