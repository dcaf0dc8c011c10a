/*
 * Holds a price accounting type's id, order and two consignment preference flags, loaded from a
 * DataRow. All four columns must be present and non-null.
 */
using System.Data;

namespace Cyritia.Main.Model.Accounting;

public class PriceAccountingType : ModelBase
{
    public int PAE_Id { get; set; }
    public bool PAE_ConsignmentsPreferOriginalValues { get; set; }
    public bool PAE_ConsignedPreferConsignmentValues { get; set; }
    public int PAE_Order { get; set; }
    
    public PriceAccountingType() { }
    /// <summary>
    /// Delegates to Load so construction and reloading read the row identically.
    /// </summary>
    public PriceAccountingType(DataRow dr)
    {
        Load(dr);
    }

    public void Load(DataRow dr)
    {
        PAE_Id = (int)dr["PAE_Id"];
        PAE_ConsignmentsPreferOriginalValues = (bool)dr["PAE_ConsignmentsPreferOriginalValues"];
        PAE_ConsignedPreferConsignmentValues = (bool)dr["PAE_ConsignedPreferConsignmentValues"];
        PAE_Order = (int)dr["PAE_Order"];
    }
}
