/*
 * Creates BarCode parsers. The bar code item factory is resolved lazily on the first Create and
 * that instance is reused; the overload that takes a parent and a node parses the XML while
 * constructing.
 */
using Cyritia.Main.Report.Items;
using System;
using System.Xml;

namespace Cyritia.Main.Report.Parsers
{
    public class BarCodeFactory : IBarCodeFactory
    {
        private readonly Lazy<IReportItemBarCodeFactory> _reportItemBarCodeFactory;

        public BarCodeFactory(Lazy<IReportItemBarCodeFactory> reportItemBarCodeFactory)
        {
            _reportItemBarCodeFactory = reportItemBarCodeFactory;
        }

        public BarCode Create(Report report)
        {
            return new BarCode(_reportItemBarCodeFactory.Value, report);
        }

        public BarCode Create(Report report, Base parseParent, XmlNode n)
        {
            return new BarCode(_reportItemBarCodeFactory.Value, report, parseParent, n);
        }
    }
}
