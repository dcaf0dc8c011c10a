/*
 * Text item whose Name is computed from a stored pattern. "@pages" is replaced before "@page" so
 * the longer token stays whole, and "Page @page/@pages" on page 3 of 7 reads "Page 3/7". Reading
 * Name before setting a pattern throws.
 */
namespace Cyritia.Main.Report.Items
{
    public class TextItemPageNumber : TextItemText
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
    }
}
