#pragma warning disable 1591
using System;

namespace HMI.Core.Components.Business.BlackBoxTests
{
    // ==============================================================================================

    /// <summary>
    /// Mark a method to be called once at the beginning of a set of black-box tests
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class BlackBoxTestOneTimeSetUpAttribute : Attribute
    {
    }


    /// <summary>
    /// Mark a method to be called once at the end of a set of black-box tests
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class BlackBoxTestOneTimeTearDownAttribute : Attribute
    {
    }
}
