/*
 * Hands out PDF document generators by delegating to the injected Telerik stream-writer factory,
 * passing the office id, output target and file-size-reduction flag through unchanged.
 */
namespace Cyritia.Main.Report.DocumentGenerators
{
    public class PdfGeneratorCreator
    {
        protected readonly ITelerikPDFStreamWriterFactory _telerikPDFStreamWriterFactory;
        public DocumentGeneratorBase CreatePDFGenerator(int OFF_Id, DocumentGeneratorBase.Targets target, bool reducePdfFileSize = false)
        {
            return _telerikPDFStreamWriterFactory.Create(OFF_Id, target, reducePdfFileSize);
        }
        public PdfGeneratorCreator(ITelerikPDFStreamWriterFactory telerikPDFStreamWriterFactory)
        {
            _telerikPDFStreamWriterFactory = telerikPDFStreamWriterFactory;
        }
    }
}
