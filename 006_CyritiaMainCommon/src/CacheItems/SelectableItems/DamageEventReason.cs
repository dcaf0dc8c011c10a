/*
 * Represents one link row between a damage event id and a damage reason id, loaded from DataSets
 * rather than typed models. GetAll and GetSingle both call GetDamageEventReasons and differ only
 * in the id passed: 0 for GetAll, the caller's id for GetSingle. Load reads a DataRow by column
 * name into the fields, and each setter notifies only on change.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.Logging;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class DamageEventReason : SelectableItem
{
    /// <summary>
    /// Backing fields for the two link ids and the change time; only the id comes from the base Id
    /// member.
    /// </summary>
    private int _DER_DAE_Id;
    private int _DER_DAR_Id;
    private DateTime _DER_Changed;

    public int DER_Id
    {
        get { return Id; }
        private set { if (Id != value) { Id = value; OnPropertyChanged("DER_Id"); } }
    }

    public int DER_DAE_Id
    {
        get { return _DER_DAE_Id; }
        private set { if (_DER_DAE_Id != value) { _DER_DAE_Id = value; OnPropertyChanged("DER_DAE_Id"); } }
    }

    public int DER_DAR_Id
    {
        get { return _DER_DAR_Id; }
        private set { if (_DER_DAR_Id != value) { _DER_DAR_Id = value; OnPropertyChanged("DER_DAR_Id"); } }
    }

    public DateTime DER_Changed
    {
        get { return _DER_Changed; }
        private set { if (_DER_Changed != value) { _DER_Changed = value; OnPropertyChanged("DER_Changed"); } }
    }

    public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
    {
        return cacheDataSource.GetDamageEventReasons(OFF_Id, 0);
    }

    public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
    {
        return cacheDataSource.GetDamageEventReasons(OFF_Id, id);
    }

    public override void Load(DataRow dr)
    {
        // Each value is unboxed with a direct cast, so the column must exist and hold exactly an
        // int or a DateTime; a DBNull value throws InvalidCastException.
        OFF_Id = (int)dr["OFF_Id"];
        DER_Id = (int)dr["DER_Id"];
        DER_DAE_Id = (int)dr["DER_DAE_Id"];
        DER_DAR_Id = (int)dr["DER_DAR_Id"];
        DER_Changed = (DateTime)dr["DER_Changed"];
    }
}
