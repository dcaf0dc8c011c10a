/*
 * Builds TelerikPDFStreamWriter instances by combining shared services injected once with
 * arguments supplied on each call. The constructor stores a cache, a logger and two Lazy-wrapped
 * factories. Create reads each Lazy's Value, so the splitter and converter factories are only
 * resolved when a writer is first requested.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Report.DocumentGenerators;

public class TelerikPDFStreamWriterFactory(ICache cache, Lazy<ITiffImageSplitterFactory> tiffImageSplitterFactory, Lazy<IImageToPDFConverterFactory> imageToPDFConverterFactory, ICyritiaLogger cyritiaLogger) : ITelerikPDFStreamWriterFactory
{
    private readonly ICache _cache = cache;
    private readonly Lazy<ITiffImageSplitterFactory> _tiffImageSplitterFactory = tiffImageSplitterFactory;
    private readonly Lazy<IImageToPDFConverterFactory> _imageToPDFConverterFactory = imageToPDFConverterFactory;
    private readonly ICyritiaLogger _cyritiaLogger = cyritiaLogger;

    /// <summary>
    /// Returns a new writer on every call, passing OFF_Id, target and reducePdfFileSize through
    /// unchanged; the flag defaults to false.
    /// </summary>
    public TelerikPDFStreamWriter Create(int OFF_Id, DocumentGeneratorBase.Targets target, bool reducePdfFileSize = false)
    {
        return new TelerikPDFStreamWriter(_cache, _tiffImageSplitterFactory.Value, _imageToPDFConverterFactory.Value, _cyritiaLogger, OFF_Id, target, reducePdfFileSize);
    }
}

public interface ITelerikPDFStreamWriterFactory
{
    TelerikPDFStreamWriter Create(int OFF_Id, DocumentGeneratorBase.Targets target, bool reducePdfFileSize = false);
}
