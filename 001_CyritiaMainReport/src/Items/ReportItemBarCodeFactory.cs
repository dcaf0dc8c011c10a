/*
 * Creates barcode items for a given office and hands each one the logger and cache the factory was
 * built with, so all items share them and differ only in office id.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Report.Items
{
    public class ReportItemBarCodeFactory : IReportItemBarCodeFactory
    {
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly ICache _cache;
        
        public ReportItemBarCodeFactory(ICyritiaLogger cyritiaLogger, ICache cache)
        {
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
        }

        public ReportItemBarCode Create(int OFF_Id)
        {
            return new ReportItemBarCode(_cyritiaLogger, _cache, OFF_Id);
        }

    }
}
