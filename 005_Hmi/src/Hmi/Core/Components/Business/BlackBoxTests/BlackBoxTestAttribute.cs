#pragma warning disable 1591
using System;

namespace HMI.Core.Components.Business.BlackBoxTests
{
    // ==============================================================================================
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class BlackBoxTestAttribute : Attribute
    {
    }
}
