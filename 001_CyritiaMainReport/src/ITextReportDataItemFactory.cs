/*
 * Builds a TextReportDataItem from an XmlNode, optionally with a DataRow or object.
 */
using System.Data;
using System.Xml;

namespace Cyritia.Main.Report;

public interface ITextReportDataItemFactory
{
    TextReportDataItem Create(XmlNode n, DataRow dr);

    TextReportDataItem Create(XmlNode n, object data);

    TextReportDataItem Create(XmlNode n);
}
