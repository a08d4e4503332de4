/*
 * Declares the step that builds an HmiLinkMBAP header from a PDU.
 */
using Hmi.Link.Units;

namespace Hmi.Link.Interface
{
    public interface IHeaderCreater
    {
        HmiLinkMBAP CreatMBAP(byte[] PDU);
    }
}
