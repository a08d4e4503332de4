using System;

namespace HMI.Core.BlackBoxTests
{
    /// <summary>
    ///     Mark a Test method as a BlackBox Test
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class BlackBoxTestAttribute : BlackBoxFilteredTestAttribute
    {
	}
}
