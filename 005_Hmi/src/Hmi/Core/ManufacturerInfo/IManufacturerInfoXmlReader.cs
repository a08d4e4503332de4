namespace HMI.Core.ManufacturerInfo
{
    /// <summary>
    /// Interface for a reader of the manufacturers Info
    /// </summary>
    public interface IManufacturerInfoXmlReader
    {
        /// <summary>
        /// Read Manufacturer info 
        /// </summary>
        /// <param name="xmlPath">Path of the zip file containing the manufacturers info xml file</param>
        /// <returns>The manufacturer info that was read</returns>
        ManufacturerInfo Read(string xmlPath);
    }
}
