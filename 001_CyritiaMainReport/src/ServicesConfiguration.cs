/*
 * Registers the report module's factories and parser factories with the dependency injection
 * container, each through the AddTransientWithLazy helper. Every entry maps an interface to one
 * concrete class, so swapping an implementation means changing only its line. Run it while the
 * service collection is being built, before the provider is created, or these interfaces cannot be
 * resolved.
 */
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Report.DocumentGenerators;
using Cyritia.Main.Report.Items;
using Cyritia.Main.Report.Parsers;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Report;

public static class ServicesConfiguration
{
    public static void RegisterServices(IServiceCollection services)
    {
        // Single use type (factory registering)
        services.AddTransientWithLazy<ITiffImageSplitterFactory, TiffImageSplitterFactory>();

        // The order of these calls carries no meaning; resolution happens only when a service is
        // requested.
        services.AddTransientWithLazy<ITextReportDataItemFactory, TextReportDataItemFactory>();
        services.AddTransientWithLazy<IImageToPDFConverterFactory, ImageToPDFConverterFactory>();
        services.AddTransientWithLazy<IReportFactory, ReportFactory>();
        services.AddTransientWithLazy<IReportFileAttachmentFactory, ReportFileAttachmentFactory>();
        services.AddTransientWithLazy<ITextReportFactory, TextReportFactory>();
        services.AddTransientWithLazy<ICreatePdfReportFactory, CreatePdfReportFactory>();

        services.AddTransientWithLazy<IReportItemBarCodeFactory, ReportItemBarCodeFactory>();
        services.AddTransientWithLazy<ITelerikPDFStreamWriterFactory, TelerikPDFStreamWriterFactory>();
        services.AddTransientWithLazy<IPdfGeneratorCreatorFactory, PdfGeneratorCreatorFactory>();


        // Parsers
        services.AddTransientWithLazy<IImageFactory, ImageFactory>();
        services.AddTransientWithLazy<IDataFactory, DataFactory>();
        services.AddTransientWithLazy<IBarCodeFactory, BarCodeFactory>();
        services.AddTransientWithLazy<IDataSetFactory, DataSetFactory>();
        // ReportFactory takes Lazy<ITemplateFactory> in its constructor, so this registration must
        // also let that Lazy type be resolved.
        services.AddTransientWithLazy<ITemplateFactory, TemplateFactory>();
        services.AddTransientWithLazy<IBlockFactory, BlockFactory>();
        services.AddTransientWithLazy<IPageBreakFactory, PageBreakFactory>();
        services.AddTransientWithLazy<IQueryFactory, QueryFactory>();
        services.AddTransientWithLazy<IDataItemHeaderFactory, DataItemHeaderFactory>();
        services.AddTransientWithLazy<IDataItemSummaryFactory, DataItemSummaryFactory>();
        services.AddTransientWithLazy<IHeaderFactory, HeaderFactory>();
        services.AddTransientWithLazy<IDataItemFactory, DataItemFactory>();
        services.AddTransientWithLazy<IDataItemBlockSummaryFactory, DataItemBlockSummaryFactory>();
    }
}
