/*
 * Turns one row linking a price service to a PAT id into a cache data item. PSA_Id lives in the
 * inherited Id and PSA_PST_Id in the inherited ParentId. Its three fetch overloads all call
 * GetPriceServiceAddServices, which takes a parent id and a row id: the plain GetAll passes 0 for
 * both, the keyed GetAll passes only the parent, and GetSingle passes only the row id.
 */
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;

namespace Cyritia.Main.Common.CacheItems.DataItems;



public class PriceServiceAddService : DataItem
{
    public int PSA_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged(nameof(PSA_Id)); } } }
    /// <summary>
    /// The parent id is kept in ParentId rather than a private field, so base-class code that reads
    /// ParentId sees this value.
    /// </summary>
    public int PSA_PST_Id { get { return ParentId; } private set { if (ParentId != value) { ParentId = value; OnPropertyChanged(nameof(PSA_PST_Id)); } } }



    private int _PSA_PAT_Id;
    public int PSA_PAT_Id { get { return _PSA_PAT_Id; } private set { if (_PSA_PAT_Id != value) { _PSA_PAT_Id = value; OnPropertyChanged(nameof(PSA_PAT_Id)); } } }




    public override void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        PSA_Id = (int)dr["PSA_Id"];
        PSA_PST_Id = (int)dr["PSA_PST_Id"];
        PSA_PAT_Id = (int)dr["PSA_PAT_Id"];
    }

    public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
    {
        return cacheDataSource.GetPriceServiceAddServices(OFF_Id, 0, 0);
    }

    public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
    {
        // The string parent key is turned into the integer parent id that the cache call takes as
        // its second argument.
        var PSA_PST_Id = Util.IntegerOrZero(parentKey);
        return cacheDataSource.GetPriceServiceAddServices(OFF_Id, PSA_PST_Id, 0);
    }

    public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
    {
        return cacheDataSource.GetPriceServiceAddServices(OFF_Id, 0, id);
    }


}
