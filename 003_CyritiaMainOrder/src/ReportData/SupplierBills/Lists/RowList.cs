/*
 * List that sets each added row's header to its own header, even when that header is null.
 */
namespace Cyritia.Main.Order.ReportData.SupplierBills.Lists;

public class RowList : ReportList<Row>
{
    private readonly Header _header;
    public RowList(Header hdr)
    {
        _header = hdr;
    }

    public void Add(Row row)
    {
        row.Header = _header;
        base.Add(row);
    }
}
