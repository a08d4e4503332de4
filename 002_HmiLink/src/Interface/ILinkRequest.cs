/*
 * Adds to a link message a check against its response message.
 */
namespace Hmi.Link.Interface
{
    internal interface ILinkRequest:ILinkMessage
    {
        void ValidResponse(ILinkMessage response);
    }
}
