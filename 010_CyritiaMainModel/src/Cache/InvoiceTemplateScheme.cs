/*
 * Maps a template scheme row with a report id and a description onto a cache item. Load and the
 * row constructor run LoadAsSearchResult.
 */
namespace Cyritia.Main.Model.Cache;

using System.Data;

using Cyritia.Main.Utility;

public class InvoiceTemplateScheme : CacheItemModelBase
{
    #region Properties
    public int ITS_REP_Id { get; set; }
    public string ITS_Descr { get; set; }
    #endregion

    #region Methods
    public InvoiceTemplateScheme() { }
    public InvoiceTemplateScheme(DataRow dr)
    {
        this.Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["ITS_Id"];
        // ITS_REP_Id is the only column here read through Util.CheckForNullInteger; the others are
        // cast directly.
        this.ITS_REP_Id = Util.CheckForNullInteger(dr["ITS_REP_Id"]);
        this.Order = (int)dr["ITS_Order"];
        this.Name = (string)dr["ITS_Name"];
        this.ITS_Descr = (string)dr["ITS_Descr"];
        this.IsActive = (bool)dr["ITS_Active"];
        // IsDefault is read from an unprefixed IsDefault column, not from an ITS_ one.
        this.IsDefault = (bool)dr["IsDefault"];
    }

    public void Load(DataRow dr)
    {
        this.LoadAsSearchResult(dr);
    }
    #endregion
}
