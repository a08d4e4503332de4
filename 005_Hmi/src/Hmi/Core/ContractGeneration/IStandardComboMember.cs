namespace HMI.Core.ContractGeneration
{
    using TextResources;

    /// <summary>
    /// Interface which presents a combo member which is usable for standard HMI combos
    /// </summary>
    /// <typeparam name="T">the datatype of the value property</typeparam>
    public interface IStandardComboMember<T>
    {
        /// <summary>
        /// Name of the list-element
        /// </summary>
        ITextResource Name { get; }

        /// <summary>
        /// Help-text for the slection
        /// </summary>
        ITextResource Help { get; }

        /// <summary>
        /// Value of the selection (can be null if a special reset combo member is desired)
        /// </summary>
        T Value { get; }

        /// <summary>
        /// Extra-Informtaion for the combobox selection (e.g. an '<inst-object id="true" />')
        /// </summary>
        string ExtraInformation { get; }

        /// <summary>
        /// Image for the selection (textresource guid or path)
        /// </summary>
        string Image { get; }
    }
}
