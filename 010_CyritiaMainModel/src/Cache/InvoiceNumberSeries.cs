/*
 * Maps a number series row. Besides the inherited identity, order, default and active members, it
 * keeps a description and a start and an end number. LoadAsSearchResult reads them all, and Load
 * and the row constructor call it.
 */
namespace Cyritia.Main.Model.Cache;

using System.Data;

using Cyritia.Main.Utility;

public class InvoiceNumberSeries : CacheItemModelBase
{
    #region Properties
    public string INS_Descr { get; set; }
    public int INS_StartNo { get; set; }
    public int INS_EndNo { get; set; }
    #endregion

    #region Methods
    public InvoiceNumberSeries() { }
    public InvoiceNumberSeries(DataRow dr)
    {
        this.Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["INS_Id"];
        this.Order = (int)dr["INS_Order"];
        this.Name = (string)dr["INS_Name"];
        this.INS_Descr = (string)dr["INS_Descr"];
        // Both bounds are cast directly as int and copied as stored, with no ordering check
        // between them; neither column may be null.
        this.INS_StartNo = (int)dr["INS_StartNo"];
        this.INS_EndNo = (int)dr["INS_EndNo"];
        this.IsDefault = (bool)dr["INS_Default"];
        this.IsActive = (bool)dr["INS_Active"];
    }

    public void Load(DataRow dr)
    {
        this.LoadAsSearchResult(dr);
    }
    #endregion
}
