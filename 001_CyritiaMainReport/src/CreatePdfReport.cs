/*
 * Builds one PDF for the report given to the constructor. A generator comes from the injected
 * factory, keyed by the report's OFF_Id. The report body is added, then each attachment that has
 * file data, as the Contents value allows. Both public overloads build through CreatePDFReport:
 * one returns the bytes from GetResult and the other passes a path to SaveResult. CreatePDFReport
 * logs any exception raised while building and hands back null in that case.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Graphics;
using Cyritia.Main.Report.DocumentGenerators;
using Cyritia.Main.Report.Print;
using Cyritia.Main.Utility;
using System;
using System.IO;
using System.Linq;

namespace Cyritia.Main.Report
{
    public class CreatePdfReport
    {
        protected readonly IPdfGeneratorCreatorFactory _pdfGeneratorCreatorFactory;
        protected readonly ICyritiaLogger _cyritiaLogger;
        private readonly Report _report;
        private readonly bool _reducePdfFileSize;

        public CreatePdfReport(IPdfGeneratorCreatorFactory pdfGeneratorCreatorFactory,
            ICyritiaLogger cyritiaLogger, Report report, bool reducePdfFileSize = false)
        {
            _pdfGeneratorCreatorFactory = pdfGeneratorCreatorFactory;
            _cyritiaLogger = cyritiaLogger;
            _report = report;
            _reducePdfFileSize = reducePdfFileSize;
        }

        /// <summary>
        /// PDFデータをかきだす
        /// </summary>
        public byte[] GetPDFReport(DocumentGeneratorBase.Targets target = DocumentGeneratorBase.Targets.PDF, DocumentGeneratorBase.Contents content = DocumentGeneratorBase.Contents.All)
        {
            var docGenerator = CreatePDFReport(target, content);
            return docGenerator.GetResult();
        }
        /// <summary>
        /// PDFレポートを指定したパスに保存する。
        /// </summary>
        public string GetPDFReport(string path, DocumentGeneratorBase.Targets target, DocumentGeneratorBase.Contents content = DocumentGeneratorBase.Contents.All)
        {
            // Same build as the byte overload, but the result is written by the generator through
            // SaveResult, which also receives the report and returns a string.
            var docGenerator = CreatePDFReport(target, content);
            return docGenerator.SaveResult(path, _report);
        }

        /// <summary>
        /// Exceptions from the factory, the generator or an attachment's GetFileData are logged
        /// with an empty message and end the whole build, so a partly built generator is never
        /// returned.
        /// </summary>
        private DocumentGeneratorBase CreatePDFReport(DocumentGeneratorBase.Targets target, DocumentGeneratorBase.Contents content)
        {
            DocumentGeneratorBase retunValue = null;
            try
            {
                retunValue = InnerCreatePDF(target, content);

            }
            catch (System.Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }
            return retunValue;
        }

        private DocumentGeneratorBase InnerCreatePDF(DocumentGeneratorBase.Targets target, DocumentGeneratorBase.Contents content)
        {

            // A new creator and generator are made on every call, so no generator state carries
            // over between calls.
            var creator = _pdfGeneratorCreatorFactory.Create();
            // _reducePdfFileSize, fixed at construction, is passed straight to the generator; it
            // is the same for every PDF this instance builds.
            var docGenerator = creator.CreatePDFGenerator(_report.OFF_Id, target, _reducePdfFileSize);

            // Contents.Attachments skips the report body and Contents.Report skips the
            // attachments; only All adds both.
            if (content == DocumentGeneratorBase.Contents.All || content == DocumentGeneratorBase.Contents.Report)
            {
                docGenerator.AddReport(_report);
            }
            // The Preview target never gets attachments, whatever content asks for.
            if (target != DocumentGeneratorBase.Targets.Preview)
            {
                if (content == DocumentGeneratorBase.Contents.All || content == DocumentGeneratorBase.Contents.Attachments)
                {
                    // Attachments are added in list order, and an attachment whose GetFileData
                    // returns null is skipped without logging.
                    foreach (var attachment in _report.Attachments)
                    {
                        var fileData = attachment.GetFileData();
                        if (fileData != null)
                        {
                            // Path.GetExtension keeps the leading dot, e.g. "scan.png" gives
                            // ".png", and that string goes to AddDocument along with the
                            // attachment's Header.
                            var extension = Path.GetExtension(attachment.FileName);
                            docGenerator.AddDocument(fileData, extension, attachment.Header);
                        }
                    }
                }

            }
            return docGenerator;
        }
    }
}
