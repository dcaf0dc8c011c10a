/*
 * One page of a report, holding its item list, paper size, page number and total pages. The
 * constructor links the new item list back to both the report and this page, and swapping
 * ReportItems later drops those links.
 */
using Cyritia.Main.Report.Parsers;

namespace Cyritia.Main.Report.Items
{
    public class ReportPage
    {
        public ReportPage(Report report)
        {
            ReportItems = new ReportItemList();
            Report = report;
            ReportItems.Report = report;
            ReportItems.ReportPage = this;
        }
        public Report Report { get; set; }
        public int PageNumber { get; set; }
        public int TotalPages { get; set; }
        public bool NewPageNumbersFromThisPage { get; set; }
        public ReportItemList ReportItems { get; set; }
        public int PaperWidth { get; set; }
        public int PaperHeight { get; set; }
    }
}
