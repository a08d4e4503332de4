/*
 * Contract for a client with a callback-driven Scan and a Stop method.
 */
namespace Hmi.Link.V2
{
    public interface IBrdClient
    {
        int Scan(ScanHandler cb);

        void Stop();
    }
}
