namespace HMI.Core.BlackBoxTests
{
    using System;

    /// <summary>
    /// Attribute to mark a setUp method to execute before all test cases 
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class BlackBoxTestOneTimeSetUpAttribute : Attribute
    {

    }

    /// <summary>
    /// Attribute to mark a teardown method to execute after all test cases 
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class BlackBoxTestOneTimeTearDownAttribute : Attribute
    {

    }

    /// <summary>
    /// Attribute to mark a setUp method to execute before each test case 
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class BlackBoxTestSetUpAttribute : Attribute
    {

    }

    /// <summary>
    /// Attribute to mark a teardown method to execute after each test case 
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class BlackBoxTestTearDownAttribute : Attribute
    {

    }
}
