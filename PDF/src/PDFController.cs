using System.Diagnostics;
using DAL;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;

namespace PDF
{
    public class PDFController : IPDFController
    {
        #region IPDFController Members

        /// <summary>
        /// Builds the document from the XML and the preferences, lays it out, then writes it to
        /// preferences.DocumentFilePath.
        /// </summary>
        public void Process(string xmlDocument, DocumentPreferences preferences)
        {
            SQutiLFormPDF design;
            Document doc;

            design = new SQutiLFormPDF(xmlDocument, preferences);
            doc = design.CreateDocument();
            // Set before rendering so that colors are output as CMYK rather than RGB.
            doc.UseCmykColor = true;

            // Unicode rendering keeps non-ASCII characters in titles and database object names
            // intact.
            const bool unicode = true;

            // Create a renderer for the MigraDoc document.
            var pdfRenderer = new PdfDocumentRenderer(unicode);

            // Associate the MigraDoc document with a renderer
            pdfRenderer.Document = doc;

            // Layout and render document to PDF
            pdfRenderer.RenderDocument();

            // Save the document...
            pdfRenderer.Save(preferences.DocumentFilePath);
        }

        #endregion
    }
}
