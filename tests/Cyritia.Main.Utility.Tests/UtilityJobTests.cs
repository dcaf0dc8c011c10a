using System.Text;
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
        Assert.Equal(strong, PasswordAdvisor.IsStrongPassword(password));
    }

    [Fact]
    public void EmlParse_TwoPartMessage_GivesBodyAndOneAttachment()
    {
        var pdf = Convert.ToBase64String(Encoding.ASCII.GetBytes("%PDF-1.4 test"));
        var raw = "From: a@b.fi\r\nSubject: Order\r\nContent-Type: multipart/mixed; boundary=\"XX\"\r\n\r\n" +
                  "--XX\r\nContent-Type: text/plain; charset=utf-8\r\n\r\nPick up two pallets\r\n" +
                  "--XX\r\nContent-Type: application/pdf; name=\"order.pdf\"\r\nContent-Transfer-Encoding: base64\r\n" +
                  "Content-Disposition: attachment; filename=\"order.pdf\"\r\n\r\n" + pdf + "\r\n--XX--\r\n";

        var result = EmlParser.Parse(raw);

        Assert.Contains("Subject: Order", result.Body);
        Assert.Contains("Pick up two pallets", result.Body);
        var attachment = Assert.Single(result.Attachments);
        Assert.Equal("order.pdf", attachment.FileName);
        Assert.Equal("%PDF-1.4 test", Encoding.ASCII.GetString(attachment.Data));
    }
}
