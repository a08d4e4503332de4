namespace HMI.Core.HtmlToPdfConverter
{
    using System.Threading.Tasks;

    /// <summary>
    /// General converter interface to create a PDF-File from an HTML-File.
    /// </summary>
    public interface IHtmlToPdfConverter
    {
        /// <summary>
        /// Saves an HTML-File to a PDF
        /// </summary>
        /// <param name="html">Path of the HTML-File</param>
        /// <param name="filePath">Destination of the PDF-File</param>
        /// <returns>True if successful, otherwise false</returns>
        Task<bool> SaveToPdf(string html, string filePath);
    }
}
