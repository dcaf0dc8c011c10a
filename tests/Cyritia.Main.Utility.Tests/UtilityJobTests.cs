/*
 * Exercises standalone helpers from the utility library, each in its own test. Every test builds
 * its input in memory, in a temporary file or behind a LocalListener, and checks the helper's
 * output directly. The only shared piece is NewParser, which builds a CSV parser through its
 * factory with a logger that writes to NullLogger.
 */
using System.IO.Compression;
using System.Text;
using ClosedXML.Excel;
using Cyritia.Main.Common.Tests;
using Cyritia.Main.Utility.ExcelExporter.Data;
using Cyritia.Main.Utility.ExcelExporter.Exporters;
using Microsoft.Extensions.Logging.Abstractions;

namespace Cyritia.Main.Utility.Tests;

public class UtilityJobTests
{
    static CSVParser NewParser() =>
        new CSVParserFactory(new CyritiaLoggerImplementation(NullLogger<CyritiaLoggerImplementation>.Instance)).Create();

    [Fact]
    public void CsvParse_GroupsRowsByFirstField_AndStripsQuotes()
    {
        var path = Path.GetTempFileName();
        // Fields are split on semicolons and on commas alike, so A;plain,2 gives A, plain and 2.
        // Rows are grouped by their first field: two A rows and one B row.
        File.WriteAllText(path, "A;\"quoted\";1\n\nA;plain,2\nB;x\n");
        var parser = NewParser();
        parser.PathToFile = path;

        var result = parser.Parse();

        Assert.Equal(2, result["A"].Count);
        Assert.Equal(["A", "quoted", "1"], result["A"][0]);
        Assert.Equal(["A", "plain", "2"], result["A"][1]);
        Assert.Single(result["B"]);
        File.Delete(path);
    }

    [Fact]
    public void CsvParse_MissingFile_GivesNull()
    {
        var parser = NewParser();
        // A fresh GUID name in the temp folder names a file that does not exist; Parse must then
        // return null.
        parser.PathToFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Assert.Null(parser.Parse());
    }

    [Theory]
    [InlineData("Abcdef1!", true)]
    [InlineData("Abcde1!", false)]   // too short
    [InlineData("abcdef1!", false)]  // no upper case
    [InlineData("Abcdefg!", false)]  // no digit
    [InlineData("Abcdefg1+", false)] // + is no special character
    [InlineData("", false)]
    public void PasswordAdvisor_NeedsEveryRule(string password, bool strong)
    {
        // Each failing case breaks one rule: a length of 7 against the passing 8, a missing
        // upper-case letter, a missing digit, or a plus sign as the only symbol; the empty string
        // fails as well.
        Assert.Equal(strong, PasswordAdvisor.IsStrongPassword(password));
    }

    [Fact]
    public void EmlParse_TwoPartMessage_GivesBodyAndOneAttachment()
    {
        // The attachment is base64 of ASCII text, so the decoded bytes can be checked by reading
        // them back as a string.
        var pdf = Convert.ToBase64String(Encoding.ASCII.GetBytes("%PDF-1.4 test"));
        // Top-level headers come first, then two parts separated by the boundary XX: a plain-text
        // part and a base64 PDF attachment. The closing --XX-- ends the message.
        var raw = "From: a@b.fi\r\nSubject: Order\r\nContent-Type: multipart/mixed; boundary=\"XX\"\r\n\r\n" +
                  "--XX\r\nContent-Type: text/plain; charset=utf-8\r\n\r\nPick up two pallets\r\n" +
                  "--XX\r\nContent-Type: application/pdf; name=\"order.pdf\"\r\nContent-Transfer-Encoding: base64\r\n" +
                  "Content-Disposition: attachment; filename=\"order.pdf\"\r\n\r\n" + pdf + "\r\n--XX--\r\n";

        var result = EmlParser.Parse(raw);

        // The parsed body keeps the Subject header line as well as the text of the plain part.
        Assert.Contains("Subject: Order", result.Body);
        Assert.Contains("Pick up two pallets", result.Body);
        var attachment = Assert.Single(result.Attachments);
        Assert.Equal("order.pdf", attachment.FileName);
        Assert.Equal("%PDF-1.4 test", Encoding.ASCII.GetString(attachment.Data));
    }

    [Theory]
    [InlineData("utf-8", "K=C3=A4se")]
    [InlineData("iso-8859-1", "K=E4se")]
    public void EmlParse_QuotedPrintable_DecodesSubjectBodyAndAttachment(string charset, string cheese)
    {
        // The subject is RFC 2047 Q-encoded UTF-8, where C3 84 is Ä. The text part is
        // quoted-printable in the given charset: ä is C3 A4 in UTF-8 and E4 in ISO-8859-1, so both
        // cases must decode to Käse.
        var raw = "From: a@b.fi\r\nSubject: =?utf-8?Q?=C3=84pfel?= order\r\nContent-Type: multipart/mixed; boundary=\"XX\"\r\n\r\n" +
                  $"--XX\r\nContent-Type: text/plain; charset={charset}\r\nContent-Transfer-Encoding: quoted-printable\r\n\r\n{cheese} 2 kg\r\n" +
                  "--XX\r\nContent-Type: application/octet-stream; name=\"a.bin\"\r\nContent-Transfer-Encoding: quoted-printable\r\n\r\n=FF=E4A=\r\n--XX--\r\n";

        var result = EmlParser.Parse(raw);

        Assert.Contains("Subject: \u00C4pfel order", result.Body);
        Assert.Contains("K\u00E4se 2 kg", result.Body);
        Assert.Equal(new byte[] { 0xFF, 0xE4, 0x41 }, Assert.Single(result.Attachments).Data);
    }

    [Fact]
    public void HashString_SameParametersSameHash_OtherPasswordOtherHash()
    {
        // A new random salt; parameters rebuilt from the same salt, algorithm and iterations must
        // reproduce the hash.
        var p = new HashCreationParameters(Encryption.GenerateNewSalt());
        var hash = Encryption.HashString("Secret1!", p);

        Assert.Equal(hash, Encryption.HashString("Secret1!", new HashCreationParameters(p.Salt, p.Algorithm, p.Iterations)));
        Assert.NotEqual(hash, Encryption.HashString("Secret2!", p));
    }

    [Fact]
    public void Aes_RoundTrip()
    {
        var salt = Encryption.GenerateNewSalt();
        // Decryption needs the same password and salt used to encrypt.
        var cipher = Encryption.EncryptStringAES("pallet 42", "shared", salt);

        Assert.NotEqual("pallet 42", cipher);
        Assert.Equal("pallet 42", Encryption.DecryptStringAES(cipher, "shared", salt));
    }

    [Fact]
    public void ExcelExport_TwoRows_ReadBackAsXlsx()
    {
        // AddCell takes row then column, both 1-based, matching ClosedXML's Cell(row, column) when
        // the file is read back.
        var ws = new Worksheet("Orders");
        ws.AddCell(1, 1, "Order", StylesContainer.Header);
        ws.AddCell(1, 2, "Weight", StylesContainer.Header);
        ws.AddCell(2, 1, "A-1", StylesContainer.Text);
        ws.AddCell(2, 2, 12.5m, StylesContainer.DecimalNumber);
        var wb = new Workbook();
        wb.AddWorksheet(ws);
        var exporter = new AutomationExporterFactory(new CyritiaLoggerImplementation(NullLogger<CyritiaLoggerImplementation>.Instance)).Create();

        using var stream = exporter.GetMemoryStream(wb)!;
        // The stream is rewound so ClosedXML reads the workbook from its start.
        stream.Position = 0;
        using var xlsx = new XLWorkbook(stream);

        var sheet = xlsx.Worksheet("Orders");
        Assert.Equal("Order", sheet.Cell(1, 1).GetString());
        Assert.Equal("A-1", sheet.Cell(2, 1).GetString());
        Assert.Equal(12.5, sheet.Cell(2, 2).GetDouble());
        Assert.True(sheet.Cell(1, 1).Style.Font.Bold);
    }

    public record Line(string Key, string Name);

    [Fact]
    public void GroupBy_AppendJoinsTheGroupsValuesOnly()
    {
        var lines = new[] { new Line("A", "x"), new Line("A", "y"), new Line("B", "z") };

        // Rows are grouped by Key, and APPENDCOMMA(Name) AS Names joins each group's Name values
        // with commas: A gives x,y and B gives z.
        var groups = new ReflectionGroupBy().GroupBy(lines, "Key", "APPENDCOMMA(Name) AS Names").Cast<ReflectionGroupBy.ValueResult>().ToList();

        Assert.Equal("x,y", groups.Single(g => (string)g.GetField("Key") == "A").GetValue("Names"));
        Assert.Equal("z", groups.Single(g => (string)g.GetField("Key") == "B").GetValue("Names"));
    }

    [Fact]
    public async Task StsToken_CachedPerClient_AndFetchedAgainOnceExpired()
    {
        var count = 0;
        // The fake STS reads client_id from the form body and returns the token client-n, where n
        // counts every token issued. The client short gets expires_in 0, so its token is stale at
        // once.
        using var sts = new LocalListener(r =>
        {
            var client = r.Body.Split('&').Single(p => p.StartsWith("client_id="))["client_id=".Length..];
            return $$"""{"access_token":"{{client}}-{{++count}}","scope":"ai","expires_in":{{(client == "short" ? 0 : 3600)}}}""";
        });
        var provider = new StsTokenProvider(sts.BaseUrl);

        // Trace: a-1 and b-2 are fetched, a's third call returns the cached a-1 without a request,
        // and short is fetched twice as short-3 and short-4 because its token expired.
        Assert.Equal("a-1", await provider.GetTokenAsync("a", "secret", "ai"));
        Assert.Equal("b-2", await provider.GetTokenAsync("b", "secret", "ai"));
        Assert.Equal("a-1", await provider.GetTokenAsync("a", "secret", "ai"));
        Assert.Equal("short-3", await provider.GetTokenAsync("short", "secret", "ai"));
        Assert.Equal("short-4", await provider.GetTokenAsync("short", "secret", "ai"));
    }

    [Fact]
    public void RateLimiter_RefusesCallPastLimitInWindow()
    {
        // A cancelled token ends the wait at once, so the refused call returns false instead of
        // waiting for the window to pass.
        var limiter = new RateLimiter { RateLimit = 2, RateWindow = TimeSpan.FromMinutes(1), CancellationToken = new CancellationToken(true) };

        // With a limit of 2 in a one-minute window, the first two calls pass and the third is
        // refused.
        Assert.True(limiter.FixedRateLimit());
        Assert.True(limiter.FixedRateLimit());
        Assert.False(limiter.FixedRateLimit());
    }

    [Fact]
    public async Task SlidingRateLimit_WaitsPastLimit()
    {
        var limiter = new RateLimiter { RateLimit = 2, RateWindow = TimeSpan.FromMinutes(1), CancellationToken = new CancellationToken(true) };

        // Two calls fit the limit. The third has to wait, and the cancelled token turns that wait
        // into an OperationCanceledException, while RateLimitReached counts the one time the limit
        // was hit.
        await limiter.SlidingRateLimitAsync();
        await limiter.SlidingRateLimitAsync();
        await Assert.ThrowsAnyAsync<OperationCanceledException>(limiter.SlidingRateLimitAsync);
        Assert.Equal(1, limiter.RateLimitReached);
    }

    // Order's report data and dispatch show times given in minutes this way.
    [Fact]
    public void MinutesToString_NegativeMinutes_OneMinusSignAndTheHour()
    {
        // Minus 30 minutes gives -0:30: a single sign before an hour of 0.
        Assert.Equal("-0:30", Util.MinutesToString(-30));
    }

    // The invoice API senders unzip archives; many archivers list each folder as an entry.
    [Fact]
    public void Unzip_ArchiveWithFolderEntries_ExtractsTheFiles()
    {
        var dir = Directory.CreateTempSubdirectory().FullName;
        var zip = Path.Combine(dir, "a.zip");
        using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create))
        {
            // An explicit folder entry xml/ comes before the file inside it; Unzip must still
            // extract invoice.xml under out/xml.
            archive.CreateEntry("xml/");
            // The writer is disposed at the end of this block, before the archive, so the entry's
            // content is flushed before the zip is closed.
            using var writer = new StreamWriter(archive.CreateEntry("xml/invoice.xml").Open());
            writer.Write("<invoice/>");
        }

        Util.Unzip(zip, Path.Combine(dir, "out"));

        Assert.Equal("<invoice/>", File.ReadAllText(Path.Combine(dir, "out", "xml", "invoice.xml")));
        Directory.Delete(dir, true);
    }
}
