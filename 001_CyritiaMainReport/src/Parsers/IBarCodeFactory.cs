/*
 * Creates BarCode parser nodes, either bare or with parent and XmlNode.
 */
using System.Xml;

namespace Cyritia.Main.Report.Parsers;

public interface IBarCodeFactory
{
    BarCode Create(Report report);

    BarCode Create(Report report, Base parseParent, XmlNode n);
}
