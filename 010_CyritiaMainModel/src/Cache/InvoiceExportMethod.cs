/*
 * Maps a row holding only IEM_Id and IEM_Name onto the inherited Id and Name. Load and the row
 * constructor both end in LoadAsSearchResult, and no OFF_Id, order or active flag is read.
 */
namespace Cyritia.Main.Model.Cache;

using System.Data;

using Cyritia.Main.Utility;

public class InvoiceExportMethod : CacheItemModelBase
{

    #region Methods
    public InvoiceExportMethod() { }
    public InvoiceExportMethod(DataRow dr)
    {
        this.Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.Id = (int)dr["IEM_Id"];
        this.Name = (string)dr["IEM_Name"];
    }

    public void Load(DataRow dr)
    {
        this.LoadAsSearchResult(dr);
    }
    #endregion
}
