/*
 * Reads single appcmd XML rows through the Site, App, AppPool and VirtualDirectory readers and
 * checks the fields each one picks out. The test wraps each row in a root element, hands the first
 * child to the reader chosen by its element name, and joins the read fields with a vertical bar so
 * that one string comparison covers all of them.
 */
using System.Xml;
using Cyritia.Main.Update.Tools.AppCmd;

namespace Cyritia.Main.Update.Tests;

public class AppCmdParserTests
{
    // Rows as "appcmd list site|app|apppool|vdir /xml" writes them.
    [Theory]
    [InlineData("<SITE SITE.NAME=\"Default Web Site\" SITE.ID=\"1\" bindings=\"http/*:80:\" state=\"Started\" />", "Default Web Site|1|http/*:80:|Started")]
    [InlineData("<APP APP.NAME=\"Default Web Site/k2\" APPPOOL.NAME=\"K2Pool\" SITE.NAME=\"Default Web Site\" path=\"/k2\" />", "Default Web Site/k2|K2Pool|Default Web Site|/k2")]
    [InlineData("<APPPOOL APPPOOL.NAME=\"K2Pool\" PipelineMode=\"Integrated\" RuntimeVersion=\"v4.0\" />", "K2Pool|Integrated|v4.0")]
    [InlineData("<VDIR VDIR.NAME=\"Default Web Site/k2/\" APP.NAME=\"Default Web Site/k2\" path=\"/\" physicalPath=\"C:\\inetpub\\k2\" />", "Default Web Site/k2/|Default Web Site/k2|/|C:\\inetpub\\k2")]
    public void Load_ReadsAppcmdXmlRow(string row, string expected)
    {
        var doc = new XmlDocument();
        // The declaration and appcmd root turn a bare row into a full document that LoadXml
        // accepts.
        doc.LoadXml("<?xml version=\"1.0\" encoding=\"UTF-8\"?><appcmd>" + row + "</appcmd>");
        var node = doc.DocumentElement.FirstChild;

        string actual;
        // The element name selects the reader, so each InlineData row goes to the type that
        // matches it.
        switch (node.Name)
        {
            case "SITE":
                var site = new Site(); site.Load(node);
                actual = string.Join("|", site.Name, site.Id, site.Bindings, site.State);
                break;
            case "APP":
                var app = new App(); app.Load(node);
                actual = string.Join("|", app.Name, app.AppPoolName, app.SiteName, app.Path);
                break;
            case "APPPOOL":
                var pool = new AppPool(); pool.Load(node);
                actual = string.Join("|", pool.Name, pool.PipelineMode, pool.RuntimeVersion);
                break;
            // Any other name, here only VDIR, goes to VirtualDirectory.
            default:
                var vdir = new VirtualDirectory(); vdir.Load(node);
                actual = string.Join("|", vdir.Name, vdir.AppName, vdir.Path, vdir.PhysicalPath);
                break;
        }

        Assert.Equal(expected, actual);
    }
}
