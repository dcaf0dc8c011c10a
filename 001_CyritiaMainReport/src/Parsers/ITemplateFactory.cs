/*
 * Creates Template parser nodes, either bare or with parent and XmlNode.
 */
using System.Xml;

namespace Cyritia.Main.Report.Parsers;

public interface ITemplateFactory
{
    Template Create(Report report);

    Template Create(Report report, Base parseParent, XmlNode n);
}
