/*
 * Holds the arguments, environment and optional text resource manager that a generated contract is
 * built from, and exposes each one unchanged through a read-only property. Its static constructor
 * runs the enum field and typed argument default setups once, before the type is first used.
 */
namespace HMI.Core.ContractGeneration
{
    using TextResources;

    public class ContractBase
    {
        private readonly IArgument[] arguments;
        private readonly IEnvironment environment;
        private readonly ITextResourceManager textResourceManager;

        static ContractBase()
        {
            EnumFieldConverter.Default();
            TypedArgumentConversions.Defaults();
        }

        public ContractBase(IArgument[] arguments, IEnvironment environment, ITextResourceManager textResourceManager = null)
        {
            this.arguments = arguments;
            this.environment = environment;
            this.textResourceManager = textResourceManager;
        }

        public IArgument[] Arguments
        {
            get => arguments;
        }

        public IEnvironment Environment => environment;

        public ITextResourceManager TextResourceManager => textResourceManager;
    };
}
