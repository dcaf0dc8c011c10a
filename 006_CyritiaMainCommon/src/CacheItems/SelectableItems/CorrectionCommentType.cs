using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Correction comment type entry for one office, backed by the cached correction comment type model, which its column
/// properties read and write through.
/// </summary>
public class CorrectionCommentType : CacheItem<Model.Cache.CorrectionCommentType>
{
    public int CCT_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("CCT_Id");
            }
        }
    }

    public string CCT_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("CCT_Name");
            }
        }
    }

    public string CCT_Descr
    {
        get => _model.CCT_Descr;
        private set
        {
            if (_model.CCT_Descr != value)
            {
                _model.CCT_Descr = value;
                OnPropertyChanged("CCT_Descr");
            }
        }
    }

    public bool CCT_PunishResource
    {
        get => _model.CCT_PunishResource;
        private set
        {
            if (_model.CCT_PunishResource != value)
            {
                _model.CCT_PunishResource = value;
                OnPropertyChanged("CCT_PunishResource");
            }
        }
    }

    /// <summary>
    /// Fetches the cached correction comment type rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetCorrectionCommentTypes(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.CorrectionCommentType model)
    {
        OFF_Id = model.OFF_Id;
        CCT_Id = model.Id;
        CCT_Name = model.Name;
        CCT_Descr = model.CCT_Descr;
        CCT_PunishResource = model.CCT_PunishResource;
    }
}
