/*
 * Creates CreatePdfReport instances that share one logger and one lazily resolved PDF generator
 * creator factory, while each instance gets its own report and file-size flag.
 */
using Microsoft.Extensions.DependencyInjection;
using System;
using Cyritia.Main.Report.DocumentGenerators;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Report
{
    public class CreatePdfReportFactory : ICreatePdfReportFactory
    {
        /// <summary>
        /// Lazy defers resolving the generator creator factory until the first Create call instead
        /// of at construction.
        /// </summary>
        private readonly System.Lazy<Cyritia.Main.Report.DocumentGenerators.IPdfGeneratorCreatorFactory> _pdfGeneratorCreatorFactory;
        private readonly Cyritia.Main.Utility.ICyritiaLogger _cyritiaLogger;

        public CreatePdfReportFactory(System.Lazy<Cyritia.Main.Report.DocumentGenerators.IPdfGeneratorCreatorFactory> pdfGeneratorCreatorFactory,
            ICyritiaLogger cyritiaLogger)
        {
            _pdfGeneratorCreatorFactory = pdfGeneratorCreatorFactory;
            _cyritiaLogger = cyritiaLogger;
        }
        public CreatePdfReport Create(Report report, bool reducePdfFileSize = false)
        {
            // Lazy.Value resolves on first access and then returns the same factory, so every
            // report built by this factory uses one creator factory.
            return new CreatePdfReport(_pdfGeneratorCreatorFactory.Value, _cyritiaLogger, report, reducePdfFileSize);
        }
    }



}
