/*
 * Holds OFF_Id plus one NRS_ record: its NRS_Id and five further int NRS_ columns, each 0 when not
 * set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureSaveNotificationRequestSelectionParameter
{
    public int OFF_Id { get; set; }

    // obj structure
    public int NRS_Id { get; set; }
    public int NRS_NOR_Id { get; set; }
    public int NRS_DAT_Id { get; set; }
    public int NRS_POT_Id { get; set; }
    public int NRS_STS_Id { get; set; }
    public int NRS_QUS_Id { get; set; }
}
