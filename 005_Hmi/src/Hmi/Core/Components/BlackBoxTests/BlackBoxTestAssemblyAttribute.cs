#pragma warning disable 1591
using System;

namespace HMI.Core.Components.BlackBoxTests
{
    /// <summary>
    /// Needed for marking an assembly as a BlackBox one. 
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class BlackBoxTestAssemblyAttribute : Attribute
    {
    }

}
