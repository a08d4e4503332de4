/*
 * Represents a named enum whose localized field values are fetched from the environment on demand
 * and cached until the language changes. The constructor builds a values getter that loads the
 * whole localized information set for Name on first use. Later sheet and column lookups are
 * answered from that cache. OnLanguageChanged drops the cache, so the next lookup fetches the set
 * again.
 */
namespace HMI.Core.ContractGeneration
{
    using System.Collections.Generic;

    using TextResources;

    public class EnumBase : ILocalizable
    {
        private EnumFieldConverter.ValuesGetter valuesGetter;
        private IDictionary<string, IDictionary<string, string>> information = null;

        private readonly string name;
        private readonly IEnvironment environment;
        private readonly ITextResourceManager textResourceManager;

        static EnumBase()
        {
            EnumFieldConverter.Default();
        }

        protected EnumFieldConverter.ValuesGetter ValuesGetter
        {
            get => this.valuesGetter;
            private set => this.valuesGetter = value;
        }


        /// <summary>
        /// The cache is cleared rather than reloaded, so nothing is fetched until a value is next
        /// requested.
        /// </summary>
        public void OnLanguageChanged() => information = null;


        public EnumBase(string name, IEnvironment environment, ITextResourceManager textResourceManager = null)
        {
            this.name = name;
            this.environment = environment;
            this.textResourceManager = textResourceManager;
            this.textResourceManager?.RegisterTextResource<EnumBase>(this, false);

            this.valuesGetter =
                new EnumFieldConverter.ValuesGetter
                    (
                        (sheet, columnName) =>
                        {
                            if (information is null)
                                information = environment.GetInformationSetLocalized(Name);

                            // If the set lacks the sheet or the column, the dictionary indexer
                            // throws KeyNotFoundException.
                            return information[sheet][columnName];
                        });
        }

        public string Name => name;

        public IEnvironment Environment => environment;

        public ITextResourceManager TextResourceManager => textResourceManager;
    }
}
