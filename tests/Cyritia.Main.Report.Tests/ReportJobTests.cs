/*
 * Tests reports built from XML templates through the factories that ServicesConfiguration
 * registers. Services puts a fake cache, a logger over a null logger and DispatchProxy fakes for
 * three server interfaces into a ServiceCollection ahead of the real registrations. The fake cache
 * hands out the given template for any report lookup. CreateReport resolves IReportFactory, fills
 * the report from a data object and returns it with the provider, so a test can render a PDF
 * through ICreatePdfReportFactory or a character grid through GetTextDataReport. PDFs are read
 * back with PdfPig to check text, word positions, fonts and images, and mail text comes from
 * DoParse on the text report factory's product.
 */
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
    /// <summary>
    /// Data object whose properties the templates read by name; the defaults are the values the
    /// assertions expect.
    /// </summary>
    public class Order
    {
        public string Customer { get; set; } = "Fjordline Haulage";
        public string OrderNo { get; set; } = "ORD4711";
    }

    /// <summary>
    /// One consignment row. Counted drives the conditions in the data-item cases, and OFF_Id and
    /// CUR_Id stay null, so a price formatted with them has no office or currency.
    /// </summary>
    public class Line
    {
        public string Item { get; set; } = "";
        public int Qty { get; set; }
        public bool Counted { get; set; } = true;
        public decimal Price { get; set; } = 12.5m;
        public int? OFF_Id { get; set; }
        public int? CUR_Id { get; set; }
    }

    /// <summary>
    /// Lines holds a counted Pallet row of 2 and an uncounted Crate row of 5, and Returns holds one
    /// Box row of 1.
    /// </summary>
    public class Consignment
    {
        public List<Line> Lines { get; set; } = [new() { Item = "Pallet", Qty = 2 }, new() { Item = "Crate", Qty = 5, Counted = false }];
        public List<Line> Returns { get; set; } = [new() { Item = "Box", Qty = 1 }];
    }

    /// <summary>Answers interface calls by member name; any interface the answer returns is faked the same way.</summary>
    public class Fake : DispatchProxy
    {
        /// <summary>
        /// Answers null to every call until Of replaces it.
        /// </summary>
        private Func<string, object?[]?, object?> _answer = (_, _) => null;

        /// <summary>
        /// DispatchProxy.Create builds a type that implements the given interface and derives from
        /// Fake, so the cast succeeds and the answer is stored on that proxy.
        /// </summary>
        public static object Of(Type type, Func<string, object?[]?, object?> answer)
        {
            var fake = (Fake)DispatchProxy.Create(type, typeof(Fake));
            fake._answer = answer;
            return fake;
        }

        /// <summary>
        /// Only the member name and the arguments reach the answer, so overloads share one answer,
        /// and a property read arrives as "get_" followed by the property name.
        /// </summary>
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
        // Registered as ICache, which is the static type that CacheWith returns.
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
        // The template XML goes into REP_Data, and the cache fake returns it whatever ids the
        // report asks for.
        var services = Services(new CachedReport(new Model.Cache.Report { REP_Data = xml }));
        var report = services.GetRequiredService<IReportFactory>().Create();
        // The report has to report success here before a test can render it.
        Assert.True(report.CreateReport(1, 2, data, true));
        return (report, services);
    }

    [Fact]
    public void GetPDFReport_FillsTheFieldAndDrawsTheBarcode()
    {
        // A static item, then a header whose source is the data object: Customer is printed as
        // text and OrderNo is drawn as a barcode.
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

        // The item at column 3 gets two leading spaces before ABC, and every line ends with
        // Environment.NewLine.
        Assert.Equal($"  ABC{Environment.NewLine}   ORD4711{Environment.NewLine}", report.GetTextDataReport());
    }

    [Fact]
    public void GetTextDataReport_QueryRowsStackByTheirOwnHeight()
    {
        var (report, _) = CreateReport("""
            <template textreport="true"><query command="Lines" x="1" y="1">
              <data name="Item" x="1" y="1" width="10" height="1"/>
              <data name="Qty" x="1" y="1" width="10" height="1" positionbelow="true"/>
            </query></template>
            """, new Consignment());

        // Each row takes two lines because Qty is placed below Item: Pallet and 2, then Crate and
        // 5, and the final newline gives the empty last element. Crate appears because no
        // condition here reads Counted.
        Assert.Equal(string.Join(Environment.NewLine, "Pallet", "2", "Crate", "5", ""), report.GetTextDataReport());
    }

    [Fact]
    public void GetTextDataReport_FillCharacterPadsTheText()
    {
        var (report, _) = CreateReport("""<template textreport="true"><item name="ABC" x="1" y="1" width="6" height="1" fillchar="."/></template>""", new Order());

        // A width of 6 minus the three letters of ABC leaves three fill characters.
        Assert.Equal($"ABC...{Environment.NewLine}", report.GetTextDataReport());
    }

    // The data items of a data set over the consignment's lines, laid out as a PDF.
    [Theory]
    // A line whose condition hides its quantity leaves it out of the item's total.
    [InlineData("""<dataitem command="Lines"><data name="Item,' ',Qty" condition="Counted,Counted,Counted" x="0" y="0" width="80" height="8"/><dataitemsummary><data name="'Total ',@Qty" x="0" y="0" width="80" height="8"/></dataitemsummary></dataitem>""", "Pallet 2 Total 2")]
    [InlineData("""<dataitem command="Lines"><barcode name="Item,Qty" condition="Counted,Counted" symbology="128" internetbaseuri="http://localhost" x="0" y="0" width="60" height="15"/><dataitemsummary><data name="'Total ',@Qty" x="0" y="0" width="80" height="8"/></dataitemsummary></dataitem>""", "Total 2")]
    // A calculation left with one operand prints that operand.
    [InlineData("""<dataitem command="Returns"><data name="Qty+" x="0" y="0" width="80" height="8"/></dataitem>""", "1")]
    // A price whose office and currency are not set prints nothing.
    [InlineData("""<dataitem command="Returns"><data name="Item,Price" format="'','pricestring'" office="OFF_Id" currency="CUR_Id" x="0" y="0" width="80" height="8"/></dataitem>""", "Box")]
    // An item that starts on a new page still closes the previous item with its total.
    [InlineData("""<dataitem command="Lines"><data name="Qty" x="0" y="0" width="80" height="8"/><dataitemsummary><data name="'Total ',@Qty" x="0" y="0" width="80" height="8"/></dataitemsummary></dataitem><dataitem command="Returns" newpage="true"><data name="Item" x="0" y="0" width="80" height="8"/></dataitem>""", "2 5 Total 7 Box")]
    public void GetPDFReport_DataItems(string dataItems, string expectedWords)
    {
        // Each case's data items sit in one data set at 10, 10 that is 180 wide and 250 high.
        var (report, services) = CreateReport($"""<template><dataset x="10" y="10" width="180" height="250">{dataItems}</dataset></template>""", new Consignment());

        var pdf = services.GetRequiredService<ICreatePdfReportFactory>().Create(report).GetPDFReport(DocumentGeneratorBase.Targets.PDF);

        using var document = PdfDocument.Open(pdf);
        // The words of all pages are joined with single spaces, so a page break leaves no mark. In
        // the last case, 2 and 5 and the total 2 + 5 = 7 come on one page and Box on the next,
        // which gives "2 5 Total 7 Box".
        Assert.Equal(expectedWords, string.Join(" ", document.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text)));
    }

    [Fact]
    public void GetPDFReport_QueryRowsStackByTheirTallestItem()
    {
        // Item is 20 high and Qty is 8, so each row has to advance by the taller 20.
        var (report, services) = CreateReport("""
            <template><query command="Lines">
              <data name="Item" x="20" y="0" width="60" height="20"/>
              <data name="Qty" x="90" y="0" width="20" height="8"/>
            </query></template>
            """, new Consignment());

        var pdf = services.GetRequiredService<ICreatePdfReportFactory>().Create(report).GetPDFReport(DocumentGeneratorBase.Targets.PDF);

        using var document = PdfDocument.Open(pdf);
        // Maps each word to the baseline of its first letter. PDF y grows upward, so the earlier
        // Pallet row has the larger value.
        var baseline = document.GetPage(1).GetWords().ToDictionary(w => w.Text, w => w.Letters[0].StartBaseLine.Y);
        // 20 mm is 20 × 72 / 25.4 ≈ 56.7 points.
        Assert.Equal(20 * 72 / 25.4, baseline["Pallet"] - baseline["Crate"], 1); // the second row starts 20 mm lower
    }

    [Fact]
    public void GetPDFReport_TextTakesTheAlignmentOfItsBlock()
    {
        var (report, services) = CreateReport("""
            <template><block textalignment="right" x="20" y="20" width="80" height="8">
              <item name="Freight bill" x="0" y="0" width="80" height="8"/>
            </block></template>
            """, new Order());

        var pdf = services.GetRequiredService<ICreatePdfReportFactory>().Create(report).GetPDFReport(DocumentGeneratorBase.Targets.PDF);

        using var document = PdfDocument.Open(pdf);
        // Words come in reading order, so the last one is the second word of the item.
        var bill = document.GetPage(1).GetWords().Last(); // "bill"
        // The block runs from 20 mm to 20 + 80 = 100 mm, about 283.5 points, and precision 0
        // compares whole points.
        Assert.Equal(100 * 72 / 25.4, bill.BoundingBox.Right, 0); // it ends at the right edge, 100 mm in
    }

    [Theory]
    [InlineData("""style="bold" """, ",Bold")]
    [InlineData("""bold="true" fontitalic="true" """, ",BoldItalic")]
    public void GetPDFReport_TextTakesTheWeightAndSlantOfItsStyle(string style, string expectedFontEnd)
    {
        // Each style string ends in a space, which keeps it apart from the x attribute that
        // follows it in the template.
        var (report, services) = CreateReport($"""<template><item name="Freight" font="DejaVu Sans" {style}x="20" y="20" width="80" height="8"/></template>""", new Order());

        var pdf = services.GetRequiredService<ICreatePdfReportFactory>().Create(report).GetPDFReport(DocumentGeneratorBase.Targets.PDF);

        using var document = PdfDocument.Open(pdf);
        // The font name PdfPig reports for the first letter carries the weight and slant after a
        // comma, as in the expected endings.
        Assert.EndsWith(expectedFontEnd, document.GetPage(1).GetWords().Single().Letters[0].FontName);
    }

    [Fact]
    public void CreateReport_MultilineTextNarrowerThanOneCharacterEnds()
    {
        // A width of 1 is too narrow for any character. The run goes on a task that the test waits
        // on for only 10 seconds, so a line-breaking loop that never ends fails the test instead
        // of hanging it.
        var run = Task.Run(() => CreateReport("""<template><item name="Freight bill" x="20" y="20" width="1" multiline="true"/></template>""", new Order()));

        Assert.True(run.Wait(TimeSpan.FromSeconds(10)));
    }

    [Fact]
    public void TextReport_FromRows_FillsLinkParametersAndConditionsFromTheRow()
    {
        // One row with OrderNo ORD4711 and Qty 3; it is the only source of values for DoParse.
        var table = new System.Data.DataTable();
        table.Columns.Add("OrderNo");
        table.Columns.Add("Qty", typeof(int));
        table.Rows.Add("ORD4711", 3);
        var rows = new System.Data.DataSet();
        rows.Tables.Add(table);
        // The cached template stays empty because the markup goes to DoParse directly.
        var template = new CachedReport(new Model.Cache.Report());

        var mail = Services(template).GetRequiredService<ITextReportFactory>().Create()
            .DoParse("""<item name="OrderNo" shortlink="http://localhost/track,no:OrderNo"/> for <item name="OrderNo" condition="Qty>1"/>""", null, rows);

        Assert.Equal("http://localhost/track?no=ORD4711 for ORD4711", mail!.Body);
    }

    [Fact]
    public void TextReport_FromRows_FillsALinkFieldWithoutAName()
    {
        var table = new System.Data.DataTable();
        table.Columns.Add("OrderNo");
        table.Rows.Add("ORD4711");
        var rows = new System.Data.DataSet();
        rows.Tables.Add(table);
        var template = new CachedReport(new Model.Cache.Report());

        // With no name, the item prints only its link.
        var mail = Services(template).GetRequiredService<ITextReportFactory>().Create()
            .DoParse("""<item shortlink="http://localhost/track,no:OrderNo"/>""", null, rows);

        Assert.Equal("http://localhost/track?no=ORD4711", mail!.Body);
    }

    [Theory]
    [InlineData(RET_ReportType.Script, "Order @Model.OrderNo", "<p>Dear @Model.Customer</p>", "Order ORD4711", "<p>Dear Fjordline Haulage</p>")]
    [InlineData((RET_ReportType)0, null, "<header>Order <item name=\"OrderNo\"/> delivered</header>Dear <item name=\"Customer\"/>.", "Order ORD4711 delivered", "Dear Fjordline Haulage.")]
    public void TextReport_FillsSubjectAndBody(RET_ReportType type, string? subject, string data, string expectedSubject, string expectedBody)
    {
        // For the Script type, subject and body use @Model placeholders. For type 0, the header
        // element of the data becomes the subject and the rest becomes the body, as the second
        // case expects.
        var template = new CachedReport(new Model.Cache.Report { Id = 5, REP_RET_Id = (int)type, REP_Subject = subject, REP_Data = data });

        var mail = Services(template).GetRequiredService<ITextReportFactory>().Create().DoParse(template, new Order());

        // Header carries the subject.
        Assert.Equal(expectedSubject, mail!.Header);
        Assert.Equal(expectedBody, mail.Body);
    }
}
