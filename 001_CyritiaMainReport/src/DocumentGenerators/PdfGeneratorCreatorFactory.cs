/*
 * Builds PdfGeneratorCreator instances. The Telerik writer factory is held in a Lazy, so it is
 * resolved on the first Create call and then shared by every later creator.
 */
using System;

namespace Cyritia.Main.Report.DocumentGenerators
{
    public class PdfGeneratorCreatorFactory : IPdfGeneratorCreatorFactory
    {
        private readonly Lazy<ITelerikPDFStreamWriterFactory> _telerikPDFStreamWriterFactory;

        public PdfGeneratorCreatorFactory(Lazy<ITelerikPDFStreamWriterFactory> telerikPDFStreamWriterFactory)
        { 
            _telerikPDFStreamWriterFactory = telerikPDFStreamWriterFactory;
        }
        public PdfGeneratorCreator Create()
        {
            return new PdfGeneratorCreator(_telerikPDFStreamWriterFactory.Value);
        }
    }
}
