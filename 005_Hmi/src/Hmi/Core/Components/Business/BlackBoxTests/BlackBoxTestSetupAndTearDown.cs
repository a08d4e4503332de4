#pragma warning disable 1591
using System;

namespace HMI.Core.Components.Business.BlackBoxTests
{
    // ==============================================================================================

    /// <summary>
    /// Mark a method to be called as a setup at the beginning of a black-box test
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class BlackBoxTestSetUpAttribute : Attribute
    {
    }


    /// <summary>
    /// Mark a method to be called as a teardown at the end of a black-box test
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class BlackBoxTestTearDownAttribute : Attribute
    {
    }
}
