using DAL;

namespace PDF
{
    public interface IPDFController
    {
        /// <summary>
        /// Writes the document of the database XML to preferences.DocumentFilePath.
        /// </summary>
        void Process(string xmlDocument, DocumentPreferences preferences);
    }
}
