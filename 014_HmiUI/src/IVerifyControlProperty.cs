using System.Drawing;

namespace Hmi.UI
{
    /// <summary>
    /// A control that checks and mends its own settings when a project is opened
    /// (PrjHelper.VerifyShapeProperty), measuring text with g where it needs to.
    /// </summary>
    public interface IVerifyControlProperty
    {
        void VerifyControlProperty(Graphics g);
    }
}
