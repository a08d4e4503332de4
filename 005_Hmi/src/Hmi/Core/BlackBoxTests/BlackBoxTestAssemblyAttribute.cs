/*
 * Marker attribute with no members, applicable only to assemblies.
 */
using System;

namespace HMI.Core.BlackBoxTests
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public class BlackBoxTestAssemblyAttribute : Attribute
    {
	}
}
