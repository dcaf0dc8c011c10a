/*
 * Text item whose Name is computed on every read. Setting Name stores a pattern, and reading it
 * replaces "@pages" and then "@page" with the page's total and current numbers. For example,
 * "@page of @pages" on page 2 of 5 gives "2 of 5". A null pattern throws on read.
 */
namespace Cyritia.Main.Report.Items
{
    public class ReportItemPageNumber : ReportItemText
    {
        public string PageNumberPattern { get; set; }
        public override string Name
        {
            get
            {
                return GetPageNumberString(PageNumberPattern);
            }
            set
            {
                PageNumberPattern = value;
            }
        }

        private string GetPageNumberString(string str)
        {
            str = str.Replace("@pages", ReportPage.TotalPages.ToString());
            str = str.Replace("@page", ReportPage.PageNumber.ToString());
            return str;
        }

        public ReportItemPageNumber()
        { }
    }
}
