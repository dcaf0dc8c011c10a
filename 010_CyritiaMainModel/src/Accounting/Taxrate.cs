/*
 * Maps a tax id to the accounts used when booking under that tax. These are the sales and cost tax
 * accounts plus the sales, diff, cost and commission accounts, all read from one DataRow.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Accounting;

public class Taxrate : ModelBase
{
    #region Properties

    public int TAX_Id { get; set; }
    public int TAX_ACC_Id_Tax_Sales { get; set; }
    public int TAX_ACC_Id_Tax_Cost { get; set; }
    public int TAX_ACC_Id_Sales { get; set; }
    public int TAX_ACC_Id_Diff { get; set; }
    public int TAX_ACC_Id_Cost { get; set; }
    public int TAX_ACC_Id_Commission { get; set; }

    #endregion

    #region Constructors

    //Empty constructor
    public Taxrate()
    {

    }

    //Load
    public Taxrate(DataRow dr)
    {
        Load(dr);
    }

    #endregion

    #region Methods

    //Load
    public void Load(DataRow dr)
    {
        TAX_Id = (int) dr["TAX_Id"];
        TAX_ACC_Id_Tax_Sales = (int) dr["TAX_ACC_Id_Tax_Sales"];
        TAX_ACC_Id_Tax_Cost = (int) dr["TAX_ACC_Id_Tax_Cost"];
        TAX_ACC_Id_Sales = (int) dr["TAX_ACC_Id_Sales"];
        TAX_ACC_Id_Diff = (int) dr["TAX_ACC_Id_Diff"];
        TAX_ACC_Id_Cost = (int) dr["TAX_ACC_Id_Cost"];
        // Only the commission account goes through Util.CheckForNullInteger, so it is the one
        // column here that may be NULL. The other six are cast directly and throw if empty.
        TAX_ACC_Id_Commission = Util.CheckForNullInteger(dr["TAX_ACC_Id_Commission"]);
    }

    #endregion
}
