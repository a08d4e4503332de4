/*
 * Holds the arguments and environment passed in; its static constructor installs the default enum
 * field converters before any instance, including one of a derived type, is built.
 */
using HMI.Core.Infrastructure.Interfaces;

namespace HMI.Core.Infrastructure.ContractGeneration
{
    public class ContractBase
    {
        public ContractBase(IArgument[] arguments, IEnvironment environment)
        {
            Arguments = arguments;
            Environment = environment;
        }

        public IArgument[] Arguments { get; }

        public IEnvironment Environment { get; }

        static ContractBase()
        {
            EnumFieldConverter.Default();
        }
    }
}
