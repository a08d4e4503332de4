/*
 * Delegate type for callbacks that draw extra content onto a given Graphics.
 */
using System.Drawing;

namespace Hmi.OBVITEC.Core.DrawLayer
{
    public delegate void AssistDrawHandler(Graphics g);
}
