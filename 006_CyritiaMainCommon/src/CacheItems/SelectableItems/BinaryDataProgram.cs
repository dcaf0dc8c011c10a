using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Binary data program entry: a folder, service name and application name stored per program.
/// </summary>
public class BinaryDataProgram : CacheItem<Model.Cache.BinaryDataProgram>
{
    /// <summary> Column BDP_Id. </summary>
    public int BDP_Id
    {
        get => Id;
        private set
        {
            // Setters notify only on change, so loading the same model twice raises nothing the
            // second time.
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("BDP_Id");
            }
        }
    }

    /// <summary> Column BDP_Name. </summary>
    public string BDP_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("BDP_Name");
            }
        }
    }

    /// <summary>
    /// Column BDP_Folder.
    /// <para>Mapp för programmet.</para>
    /// </summary>
    public string BDP_Folder
    {
        get => _model.BDP_Folder;
        private set
        {
            // The folder is kept exactly as cached; no path checks or normalisation happen here.
            if (_model.BDP_Folder != value)
            {
                _model.BDP_Folder = value;
                OnPropertyChanged("BDP_Folder");
            }
        }
    }

    /// <summary>
    /// Column BDP_ServiceName.
    /// <para>Tjänstens namn för programmet.</para>
    /// </summary>
    public string BDP_ServiceName
    {
        get => _model.BDP_ServiceName;
        private set
        {
            // An ordinal string comparison decides the change, so a case-only difference notifies.
            if (_model.BDP_ServiceName != value)
            {
                _model.BDP_ServiceName = value;
                OnPropertyChanged("BDP_ServiceName");
            }
        }
    }

    /// <summary>
    /// Column BDP_ApplicationName.
    /// <para>Applikationens namn för programmet.</para>
    /// </summary>
    public string BDP_ApplicationName
    {
        get => _model.BDP_ApplicationName;
        private set
        {
            if (_model.BDP_ApplicationName != value)
            {
                _model.BDP_ApplicationName = value;
                OnPropertyChanged("BDP_ApplicationName");
            }
        }
    }

    /// <summary> Column BDP_Order. </summary>
    public int BDP_Order
    {
        get => Order;
        private set
        {
            if (Order != value)
            {
                Order = value;
                OnPropertyChanged("BDP_Order");
            }
        }
    }

    /// <summary>
    /// Hämtar data till underliggande modell från cachad data för BinaryDataProgram.
    /// </summary>
    /// <param name="cacheDataSource">Datakällan för den cachade datan.</param>
    /// <param name="OFF_Id">Off_Id för kontor som cachad data ska hämtas för.</param>
    /// <param name="parentIds">Id för förälder-raden i cachen som aktuell rad ska hämtas för.</param>
    /// <returns>Model med efterfrågad, cachad, data.</returns>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds,
        List<int> ids)
    {
        // The office id is passed to the cache, while parentIds is not used.
        return cacheDataSource.GetBinaryDataPrograms(OFF_Id, ids);
    }

    /// <summary>
    /// Laddar item med data från cachad data.
    /// </summary>
    /// <param name="model">Model med cachad data som ska användas för att ladda item.</param>
    public override void Load(Model.Cache.BinaryDataProgram model)
    {
        // Unlike the other entries in this folder, Load assigns no OFF_Id, so the entry keeps
        // whatever office value it already holds.
        BDP_Id = model.Id;
        BDP_Name = model.Name;
        BDP_Folder = model.BDP_Folder;
        BDP_ServiceName = model.BDP_ServiceName;
        BDP_ApplicationName = model.BDP_ApplicationName;
        // Order is loaded last, so a list sorted on it sees the change after the other columns.
        BDP_Order = model.Order;
    }
}
