/*
 * Merges and tests optional flag filters for black-box tests, with one pair of overloads for each
 * filter enum: host, protocol, device and BLE. Combine unions two optional filters, and
 * IsFilteredOut checks whether a filter shares any bit with a value; no state is kept between
 * calls.
 */
namespace HMI.Core.BlackBoxTests
{
    public class TestFiltersHelpers
    {
        /// <summary>
        /// A null side yields the other side unchanged, so (null, null) gives null; otherwise the
        /// result is the bitwise union.
        /// </summary>
        public static BlackBoxTestHostType? Combine(BlackBoxTestHostType? a, BlackBoxTestHostType? b)
        {
            var result = a;
            if (result == null)
            {
                result = b;
            }

            if (b == null)
            {
                return result;
            }

            result = result.Value | b.Value;
            return result;
        }

        public static BlackBoxTestCommunicationProtocol? Combine(BlackBoxTestCommunicationProtocol? a, BlackBoxTestCommunicationProtocol? b)
        {
            var result = a;

            if (result == null)
            {
                result = b;
            }

            if (b == null)
            {
                return result;
            }

            // Reached only when b has a value, so result is non-null here; if a was null this ORs
            // b with itself, e.g. HART | HART stays HART.
            result = result.Value | b.Value;
            return result;
        }

        public static BlackBoxTestDeviceType? Combine(BlackBoxTestDeviceType? a, BlackBoxTestDeviceType? b)
        {
            var result = a;

            if (result == null)
            {
                result = b;
            }

            if (b == null)
            {
                return result;
            }

            // Device types merge by union, like the other overloads, so MFC400s (1) |
            // IFC400 (2) gives 3, which accepts either device.
            result = result.Value | b.Value;
            return result;
        }

        public static BlackBoxTestBLEConnection? Combine(BlackBoxTestBLEConnection? a, BlackBoxTestBLEConnection? b)
        {
            var result = a;

            if (result == null)
            {
                result = b;
            }

            if (b == null)
            {
                return result;
            }

            result = result.Value | b.Value;
            return result;
        }

        /// <summary>
        /// A null on either side counts as 0, so the test is filtered out. Otherwise the test is
        /// kept when any bit overlaps, e.g. filter FDT2 (2) and value FDT1 | FDT2 (3) give 2, so
        /// the result is false; Any keeps every nonzero value.
        /// </summary>
        public static bool IsFilteredOut(BlackBoxTestHostType? filter, BlackBoxTestHostType? n)
        {
            return ((ulong) filter.GetValueOrDefault() & (ulong)n.GetValueOrDefault()) == 0UL;
        }

        public static bool IsFilteredOut(BlackBoxTestCommunicationProtocol? filter, BlackBoxTestCommunicationProtocol? n)
        {
            return ((ulong)filter.GetValueOrDefault() & (ulong)n.GetValueOrDefault()) == 0UL;
        }
        public static bool IsFilteredOut(BlackBoxTestDeviceType? filter, BlackBoxTestDeviceType? n)
        {
            return ((ulong)filter.GetValueOrDefault() & (ulong)n.GetValueOrDefault()) == 0UL;
        }
        /// <summary>
        /// BLEConnection has no zero member, yet a null argument still becomes 0 here and filters
        /// the test out.
        /// </summary>
        public static bool IsFilteredOut(BlackBoxTestBLEConnection? filter, BlackBoxTestBLEConnection? n)
        {
            return ((ulong) filter.GetValueOrDefault() & (ulong)n.GetValueOrDefault()) == 0UL;
        }
        
    }
}
