/*
 * Holds one tax total of a supplier bill for a tax id, in _Standard and _Customer form, with a
 * flag that marks sales tax.
 */
using System.Data;

namespace Cyritia.Main.Model.Accounting;

public class SupplierBillTax : ModelBase
{
    #region Properties

    public int TAX_Id { get; set; }

    public decimal Tax_Standard { get; set; }
    public decimal Tax_Customer { get; set; }

    public bool IsSalesTax { get; set; }

    #endregion

    #region Constructors

    public SupplierBillTax()
    {

    }

    //Load
    public SupplierBillTax(DataRow dr)
    {
        Load(dr);
    }

    #endregion

    #region Methods

    //Load
    public void Load(DataRow dr)
    {
        // All four columns are cast directly, so Load throws InvalidCastException if any of them
        // is NULL.
        TAX_Id = (int)dr["TAX_Id"];
        Tax_Standard = (decimal)dr["Tax_Standard"];
        Tax_Customer = (decimal)dr["Tax_Customer"];
        IsSalesTax = (bool)dr["IsSalesTax"];
    }

    #endregion
}
