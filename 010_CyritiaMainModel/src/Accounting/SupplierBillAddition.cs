/*
 * Holds one addition line of a supplier bill, loaded from a DataRow. It carries a BAT_Id, three
 * optional ids, a tax id and an amount in _Standard and _Customer form.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Accounting;

public class SupplierBillAddition : ModelBase
{
    #region Properties

    public int SBA_Id { get; set; }
    public int BAT_Id { get; set; }
    public int REG_Id { get; set; }
    public int VHC_Id { get; set; }
    public int EMP_Id { get; set; }

    public int TAX_Id { get; set; }

    public decimal SBA_Amount_Standard { get; set; }
    public decimal SBA_Amount_Customer { get; set; }

    #endregion

    #region Constructors

    public SupplierBillAddition()
    {

    }

    //Load
    public SupplierBillAddition(DataRow dr)
    {
        Load(dr);
    }

    #endregion

    #region Methods

    //Load
    public void Load(DataRow dr)
    {
        SBA_Id = (int)dr["SBA_Id"];
        BAT_Id = (int)dr["BAT_Id"];
        // These property names drop the prefix of their columns: REG_Id is read from SBA_REG_Id,
        // and VHC_Id and EMP_Id follow the same pattern.
        REG_Id = Util.CheckForNullInteger(dr["SBA_REG_Id"]);
        VHC_Id = Util.CheckForNullInteger(dr["SBA_VHC_Id"]);
        EMP_Id = Util.CheckForNullInteger(dr["SBA_EMP_Id"]);
        TAX_Id = (int)dr["TAX_Id"];
        // Unlike SBA_Id, BAT_Id and TAX_Id, which are cast directly and must be non-NULL, the
        // amounts go through Util.CheckForNullDecimal.
        SBA_Amount_Standard = Util.CheckForNullDecimal(dr["SBA_Amount_Standard"]);
        SBA_Amount_Customer = Util.CheckForNullDecimal(dr["SBA_Amount_Customer"]);
    }

    #endregion
}
