/*
 * Read-only view of a resource credit model for invoice reports. Header is its only writable
 * member.
 */
namespace Cyritia.Main.Order.ReportData.Invoices;

public class ResourceCredit
{
    /// <summary>
    /// Left null by the constructor until other code attaches the owning header.
    /// </summary>
    public Header? Header;

    private readonly Cyritia.Main.Model.ReportData.Invoices.ResourceCredit _model;
    public int OFF_Id { get => _model.OFF_Id; }
    public int RCU_DEL_Id { get => _model.RCU_DEL_Id; }
    public int? RCU_SHI_Id { get => _model.RCU_SHI_Id; }
    public int? VHC_Id { get => _model.VHC_Id; }
    public int? EMP_Id { get => _model.EMP_Id; }
    public int? SCO_Id { get => _model.SCO_Id; }
    public decimal? Resource_Price { get => _model.Resource_Price; }

    public ResourceCredit(Cyritia.Main.Model.ReportData.Invoices.ResourceCredit model)
    {
        _model = model;
    }
}
