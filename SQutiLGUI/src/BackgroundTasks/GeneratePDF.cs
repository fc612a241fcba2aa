/*
 * Builds the project's database description as XML and checks it against squtil.xsd. When the XML
 * is valid, it renders the XML to PDF on a separate thread. Execute packs the controller, the XML
 * and the document preferences into one ArrayList for ExecuteProcessMethod. It then polls every
 * 100 ms until that thread ends, turning a pending cancellation into Cancelled, whose setter
 * aborts the thread. The list is shared both ways, since a worker failure comes back as an
 * appended item that Execute rethrows.
 */
using DAL;
using PDF;
using SQutiLib;
using SQutiLib.XmlValidator;
using System;
using System.Collections;
using System.IO;
using System.Threading;

namespace SQutiLGUI.BackgroundTasks
{
    public class GeneratePDF : GenericProcess
    {
        private Project _project;
        public GeneratePDF(Project project)
        {
            _project = project;
        }

        private Thread newThread;

        public override void Execute(ref TaskCancellingPending cancellationPending)
        {
            IPDFController pdfController = new PDFController();
            // The schema path resolves against the process's current working directory.
            string xsdPath = Path.GetFullPath("./squtil.xsd");
            var generatedXml = DatabaseXmlController.GetDataBaseObjects(_project);
            Progress = 1;

            var xmlValidator = new XmlValidator();
            if (xmlValidator.Validate(generatedXml.Xml, xsdPath))
            {
                newThread = new Thread(ExecuteProcessMethod);
                // The item order here must match the indexes that ExecuteProcessMethod casts from:
                // 0 is the controller, 1 the XML string and 2 the preferences.
                ArrayList dataToSend = new ArrayList { pdfController, generatedXml.Xml, _project.DocumentPreferences };
                newThread.Start(dataToSend);

                while (newThread.IsAlive)
                {
                    Thread.Sleep(100);
                    if (cancellationPending.Value)
                    {
                        // Setting Cancelled aborts the worker thread, so the loop exits once the
                        // thread is no longer alive.
                        Cancelled = true;
                    }
                }
                // An error of the worker thread is handed back as a fourth item.
                if (dataToSend.Count > 3)
                    throw new Exception("PDF Generation Failed!", (Exception)dataToSend[3]);
            }
            else
            {
                throw new Exception("PDF Generation Failed!");
            }
        }

        public override bool Cancelled
        {
            get
            {
                return base.Cancelled;
            }
            set
            {
                // Relies on Execute having created newThread first.
                newThread.Abort();
                base.Cancelled = value;
            }
        }

        public static void ExecuteProcessMethod(Object data)
        {
            ArrayList dataReceived = (ArrayList)data;
            IPDFController pdfController = (IPDFController)dataReceived[0];
            string xml = (string)dataReceived[1];
            DocumentPreferences documentPreferences = (DocumentPreferences)dataReceived[2];
            // Exceptions from Process are added to the list, so Execute throws them after the
            // thread ends; an abort by Cancelled is not caught.
            try
            {
                pdfController.Process(xml, documentPreferences);
            }
            catch (Exception ex) when (!(ex is ThreadAbortException))
            { dataReceived.Add(ex); }
        }
    }
}
