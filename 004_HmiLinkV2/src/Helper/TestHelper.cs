/*
 * Static byte-array-to-string helper whose body returns null for any input.
 */
namespace Hmi.Link.V2.Helper {
    public class TestHelper {
        public static string ByteArrayToHexString(byte[] data) {
            return null;
        }
    }
}
