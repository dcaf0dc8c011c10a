/*
 * Models a reminder occasion with its user and region ids, creation time and completion flag, plus
 * a count and a total supplied by the query. It is filled by one Load call from a DataRow.
 */
using System;
using System.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

#nullable enable

public class InvoiceReminderOccasion : ModelBase
{

    #region Public properties

    public int IRO_Id { get; set; }
    public int IRO_USR_Id { get; set; }
    public int IRO_REG_Id { get; set; }

    public DateTime IRO_CreateDate { get; set; }

    public bool IRO_Complete { get; set; }

    /// <summary>
    /// Quantity is cast directly, so the query must always return a non-null count.
    /// </summary>
    public int Quantity { get; set; }

    public decimal TotalRemaining { get; set; }

    #endregion


    #region Public methods

    public void Load(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];

        this.IRO_Id = (int)dr["IRO_Id"];
        this.IRO_USR_Id = (int)dr["IRO_USR_Id"];
        this.IRO_REG_Id = Util.CheckForNullInteger(dr["IRO_REG_Id"]);
        this.IRO_CreateDate = (DateTime)dr["IRO_CreateDate"];
        this.IRO_Complete = (bool)dr["IRO_Complete"];
        this.Quantity = (int)dr["Quantity"];
        // TotalRemaining goes through Util.CheckForNullDecimal instead of a cast.
        this.TotalRemaining = Util.CheckForNullDecimal(dr["TotalRemaining"]);
    }

    #endregion
}

#nullable restore
