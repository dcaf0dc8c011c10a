// Stands in for the xlsx export of Telerik Document Processing; ClosedXML writes the file.
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx
{
    public class XlsxFormatProvider
    {
        /// <summary>
        /// The timeout is not enforced.
        /// </summary>
        public void Export(Workbook workbook, Stream output, TimeSpan? timeout)
        {
            workbook.XLWorkbook.SaveAs(output);
        }
    }
}
