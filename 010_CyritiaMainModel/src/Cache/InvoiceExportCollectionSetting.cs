/*
 * Maps a row onto a named cache item with a description: the row constructor calls Load, which
 * delegates to LoadAsSearchResult.
 */
namespace Cyritia.Main.Model.Cache;

using System.Data;

using Cyritia.Main.Utility;

public class InvoiceExportCollectionSetting : CacheItemModelBase
{
    #region Properties
    public string ICS_Descr { get; set; }
    #endregion

    #region Methods
    public InvoiceExportCollectionSetting() { }
    public InvoiceExportCollectionSetting(DataRow dr)
    {
        this.Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["ICS_Id"];
        this.Name = (string)dr["ICS_Name"];
        // ICS_Descr is cast directly, so a null description throws InvalidCastException.
        this.ICS_Descr = (string)dr["ICS_Descr"];
        this.IsActive = (bool)dr["ICS_Active"];
    }

    public void Load(DataRow dr)
    {
        this.LoadAsSearchResult(dr);
    }
    #endregion
}
