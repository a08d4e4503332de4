/*
 * Settable data holder for one combo entry: localized name and help, typed value, extra text and
 * image string.
 */
using TextResources;

namespace HMI.Core.ContractGeneration
{
    public class StandardComboMember<T> : IStandardComboMember<T>
    {
        public ITextResource Name { get; set; }
        
        public ITextResource Help { get; set; }
        
        public T Value { get; set; }
        
        public string ExtraInformation { get; set; }

        public string Image { get; set; }
    }
}
