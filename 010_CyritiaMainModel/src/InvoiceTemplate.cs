/*
 * Models an invoice template that links ids of other records and a flag for printing freight
 * bills. It is filled in one Load call from a DataRow.
 */
using System.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

#nullable enable

public class InvoiceTemplate : ModelBase
{

    #region Public properties

    public int ITE_Id { get; set; }

    /// <summary>
    /// ITE_ITS_Id and ITE_IPT_Id are cast directly in Load and must be non-null. The four ids after
    /// them go through the null-checking helper.
    /// </summary>
    public int ITE_ITS_Id { get; set; }
    public int ITE_IPT_Id { get; set; }
    public int ITE_IRT_Id { get; set; }
    public int ITE_REP_Id { get; set; }
    public int ITE_REP_Id_Specification { get; set; }
    public int ITE_IAM_Id { get; set; }

    public bool ITE_PrintFreightBills { get; set; }

    #endregion


    #region Constructor methods

    public InvoiceTemplate() : base()
    {
    }

    public void Load(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];

        //
        // Database
        //
        this.ITE_Id = (int)dr["ITE_Id"];
        this.ITE_ITS_Id = (int)dr["ITE_ITS_Id"];
        this.ITE_IPT_Id = (int)dr["ITE_IPT_Id"];
        // The helper is used here instead of a cast, which would throw on DBNull.
        this.ITE_IRT_Id = Util.CheckForNullInteger(dr["ITE_IRT_Id"]);
        this.ITE_REP_Id = Util.CheckForNullInteger(dr["ITE_REP_Id"]);
        this.ITE_REP_Id_Specification = Util.CheckForNullInteger(dr["ITE_REP_Id_Specification"]);
        this.ITE_IAM_Id = Util.CheckForNullInteger(dr["ITE_IAM_Id"]);
        this.ITE_PrintFreightBills = (bool)dr["ITE_PrintFreightBills"];
    }

    #endregion
}

#nullable restore
