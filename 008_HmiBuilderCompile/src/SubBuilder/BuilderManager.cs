using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Hmi.Builder.Compile.SubBuilder
{
    /// <summary>
    /// The sub-builders: every class marked [SubBuilder], in its order, and the names BuildHelper looks them up by.
    /// </summary>
    public static class BuilderManager
    {
        public const string MacroBuilderName = "MacroBuilder";
        public const string FunctionKeyBuilderName = "FunctionKeyBuilder";
        public const string FontBuilderName = "FontBuilder";
        public const string RecipeBuilderName = "RecipeBuilder";

        public static List<ISubBuilder> CreateSubBuilders() => typeof(BuilderManager).Assembly.GetTypes()
            .Where(t => !t.IsAbstract && typeof(ISubBuilder).IsAssignableFrom(t) && t.GetCustomAttribute<SubBuilderAttribute>() != null)
            .OrderBy(t => t.GetCustomAttribute<SubBuilderAttribute>().Order)
            .Select(t => (ISubBuilder)Activator.CreateInstance(t)).ToList();
    }
}
