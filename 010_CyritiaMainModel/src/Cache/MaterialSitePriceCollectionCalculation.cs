/*
 * Maps a row pairing MAP_MAS_Id with MAP_PCC_Id, together with the inherited OFF_Id and Id. No
 * name, order or active flag is read. Load and the row constructor run LoadAsSearchResult.
 */
namespace Cyritia.Main.Model.Cache;

using System.Data;

using Cyritia.Main.Utility;

public class MaterialSitePriceCollectionCalculation : CacheItemModelBase
{
    #region Properties
    public int MAP_MAS_Id { get; set; }
    public int MAP_PCC_Id { get; set; }
    #endregion

    #region Methods
    public MaterialSitePriceCollectionCalculation() { }
    public MaterialSitePriceCollectionCalculation(DataRow dr)
    {
        this.Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["MAP_Id"];
        // Both link ids are cast directly, so neither column may be null.
        this.MAP_MAS_Id = (int)dr["MAP_MAS_Id"];
        this.MAP_PCC_Id = (int)dr["MAP_PCC_Id"];
    }

    public void Load(DataRow dr)
    {
        this.LoadAsSearchResult(dr);
    }
    #endregion
}
