/*
 * Holds one static, settable project UUID string shared process-wide; null until set.
 */
namespace Hmi.OBVITEC.Core
{
    public static  class OpenProjectUUIDStorer
    {
        public static string OpenProjectUUID {get; set;}
    }
}
