using System.Reflection;
using Cyritia.Main.Common;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Report.DocumentGenerators;
using Cyritia.Main.Utility;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using UglyToad.PdfPig;
using CachedReport = Cyritia.Main.Common.CacheItems.SelectableItems.Report;

namespace Cyritia.Main.Report.Tests;

/// <summary>Reports from XML templates, through the factories as ServicesConfiguration registers them.</summary>
public class ReportJobTests
{
    public class Order
    {
        public string Customer { get; set; } = "Fjordline Haulage";
        public string OrderNo { get; set; } = "ORD4711";
    }

    /// <summary>Answers interface calls by member name; any interface the answer returns is faked the same way.</summary>
    public class Fake : DispatchProxy
    {
        private Func<string, object?[]?, object?> _answer = (_, _) => null;

        public static object Of(Type type, Func<string, object?[]?, object?> answer)
        {
            var fake = (Fake)DispatchProxy.Create(type, typeof(Fake));
            fake._answer = answer;
            return fake;
        }

        protected override object? Invoke(MethodInfo? method, object?[]? args) => _answer(method!.Name, args);
    }

    /// <summary>A cache that holds one report template, under every office and report id.</summary>
    private static ICache CacheWith(CachedReport report) =>
        (ICache)Fake.Of(typeof(ICache), (name, _) => name == "get_Reports"
            ? Fake.Of(typeof(ICache).GetProperty("Reports")!.PropertyType, (n, _) => n == "GetSingle" ? report : null)
            : null);

    private static IServiceProvider Services(CachedReport template)
    {
        var services = new ServiceCollection();
        services.AddSingleton(CacheWith(template));
        services.AddSingleton<ICyritiaLogger>(new CyritiaLoggerImplementation(NullLogger<CyritiaLoggerImplementation>.Instance));
        services.AddSingleton(_ => (Server.Interfaces.Reports.IReport)Fake.Of(typeof(Server.Interfaces.Reports.IReport), (_, _) => null));
        services.AddSingleton(_ => (Server.Interfaces.Reports.ITextReport)Fake.Of(typeof(Server.Interfaces.Reports.ITextReport), (_, _) => null));
        services.AddSingleton(_ => (Common.FileStorage.IFileStorageWrapper)Fake.Of(typeof(Common.FileStorage.IFileStorageWrapper), (_, _) => null));
        ServicesConfiguration.RegisterServices(services);
        return services.BuildServiceProvider();
    }

    private static (Report, IServiceProvider) CreateReport(string xml, object data)
    {
        var services = Services(new CachedReport(new Model.Cache.Report { REP_Data = xml }));
        var report = services.GetRequiredService<IReportFactory>().Create();
        Assert.True(report.CreateReport(1, 2, data, true));
        return (report, services);
    }

    [Fact]
    public void GetPDFReport_FillsTheFieldAndDrawsTheBarcode()
    {
        var (report, services) = CreateReport("""
            <template>
              <item name="Freight bill" x="20" y="20" width="80" height="8"/>
              <header source="object">
                <data name="Customer" x="20" y="35" width="80" height="8"/>
                <barcode name="OrderNo" symbology="128" internetbaseuri="http://localhost" x="20" y="50" width="60" height="15"/>
              </header>
            </template>
            """, new Order());

        var pdf = services.GetRequiredService<ICreatePdfReportFactory>().Create(report).GetPDFReport(DocumentGeneratorBase.Targets.PDF);

        using var document = PdfDocument.Open(pdf);
        var page = Assert.Single(document.GetPages());
        Assert.Contains("Freight bill", page.Text);
        Assert.Contains("Fjordline Haulage", page.Text);
        Assert.Single(page.GetImages()); // the Code 128 barcode
    }

    [Fact]
    public void GetTextDataReport_LaysTheItemsIntoTheCharacterGrid()
    {
        // Text templates count columns and lines from 1.
        var (report, _) = CreateReport("""
            <template textreport="true">
              <item name="ABC" x="3" y="1" width="5" height="1"/>
              <header source="object"><data name="OrderNo" x="5" y="3" width="10" height="1"/></header>
            </template>
            """, new Order());

        Assert.Equal($"  ABC{Environment.NewLine}   ORD4711{Environment.NewLine}", report.GetTextDataReport());
    }

    [Theory]
    [InlineData(RET_ReportType.Script, "Order @Model.OrderNo", "<p>Dear @Model.Customer</p>", "Order ORD4711", "<p>Dear Fjordline Haulage</p>")]
    [InlineData((RET_ReportType)0, null, "<header>Order <item name=\"OrderNo\"/> delivered</header>Dear <item name=\"Customer\"/>.", "Order ORD4711 delivered", "Dear Fjordline Haulage.")]
    public void TextReport_FillsSubjectAndBody(RET_ReportType type, string? subject, string data, string expectedSubject, string expectedBody)
    {
        var template = new CachedReport(new Model.Cache.Report { Id = 5, REP_RET_Id = (int)type, REP_Subject = subject, REP_Data = data });

        var mail = Services(template).GetRequiredService<ITextReportFactory>().Create().DoParse(template, new Order());

        Assert.Equal(expectedSubject, mail!.Header);
        Assert.Equal(expectedBody, mail.Body);
    }
}
