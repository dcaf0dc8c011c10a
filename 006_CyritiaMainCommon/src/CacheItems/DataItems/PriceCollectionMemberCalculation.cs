/*
 * Maps one price collection member calculation row onto a cached data item, keeping its id, parent
 * id and active flag in the inherited Id, ParentId and Active members and its third key in a
 * private field. All three fetch overrides call the same cache query, passing no filter, a
 * parent-key id list or a one-id list. Load copies a row into the properties, whose setters notify
 * only on change.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
  public class PriceCollectionMemberCalculation : DataItem
  {
    private int _PCM_PCC_Id;
    public int PCM_Id {
      get { return Id;}
      private set { if(Id != value) {Id = value; OnPropertyChanged("PCM_Id");} } }
    public int PCM_PCO_Id {
      get { return ParentId;}
      private set { if(ParentId != value) {ParentId = value; OnPropertyChanged("PCM_PCO_Id");} } }
    public int PCM_PCC_Id {
      get { return _PCM_PCC_Id;}
      private set { if(_PCM_PCC_Id != value) {_PCM_PCC_Id = value; OnPropertyChanged("PCM_PCC_Id");} } }
    public bool PCM_Active {
      get { return Active;}
      private set { if(Active != value) {Active = value; OnPropertyChanged("PCM_Active");} } }

    public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource,
      int OFF_Id) => cacheDataSource.GetPriceCollectionMemberCalculations(
         OFF_Id, null , null);
    /// <summary>
    /// The parent key becomes the second, parent-filter argument.
    /// </summary>
    public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource,
      int OFF_Id, string parentKey) => cacheDataSource.GetPriceCollectionMemberCalculations(
        OFF_Id, Util.GetIdListFromKey(parentKey), null);
    public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource,
      int OFF_Id, int id) => cacheDataSource.GetPriceCollectionMemberCalculations(
        OFF_Id, null, Util.GetIdListFromId(id));
    /// <summary>
    /// The direct casts throw InvalidCastException on DBNull or differently typed columns.
    /// </summary>
    public override void Load(DataRow dr) {
      OFF_Id = (int)dr["OFF_Id"];
      PCM_Id = (int)dr["PCM_Id"];
      PCM_PCO_Id = (int)dr["PCM_PCO_Id"];
      PCM_PCC_Id = (int)dr["PCM_PCC_Id"];
      PCM_Active = (bool)dr["PCM_Active"];
    }
  }
}
