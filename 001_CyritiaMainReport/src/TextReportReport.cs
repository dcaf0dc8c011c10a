/*
 * One rendered text report: a header, a body, and whether the body is HTML.
 */
namespace Cyritia.Main.Report
{
    public class TextReportReport
    {
        public TextReportReport(string header, string body, bool isHtml)
        {
            Header = header;
            Body = body;
            IsHtml = isHtml;
        }

        public bool IsHtml { get; set; }
        public string Header;
        public string Body;
    }
}
