/*
 * Maps a payment condition row: a day count, a flag for counting from the last day of the month,
 * and the inherited order, active and default members. Load and the row constructor run
 * LoadAsSearchResult.
 */
namespace Cyritia.Main.Model.Cache;

using System.Data;

using Cyritia.Main.Utility;

public class InvoicePaymentCondition : CacheItemModelBase
{
    #region Properties
    public int IPC_Days { get; set; }
    public bool IPC_CountFromLastDayOfMonth { get; set; }
    #endregion

    #region Methods
    public InvoicePaymentCondition() { }
    public InvoicePaymentCondition(DataRow dr)
    {
        this.Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["IPC_Id"];
        this.Name = (string)dr["IPC_Name"];
        this.IPC_Days = (int)dr["IPC_Days"];
        this.Order = (int)dr["IPC_Order"];
        this.IPC_CountFromLastDayOfMonth = (bool)dr["IPC_CountFromLastDayOfMonth"];
        this.IsActive = (bool)dr["IPC_Active"];
        // The default flag comes from a column named IsDefault rather than an IPC_ prefixed one,
        // so the query feeding this row must supply that column name.
        this.IsDefault = (bool)dr["IsDefault"];
    }

    public void Load(DataRow dr)
    {
        this.LoadAsSearchResult(dr);
    }
    #endregion
}
