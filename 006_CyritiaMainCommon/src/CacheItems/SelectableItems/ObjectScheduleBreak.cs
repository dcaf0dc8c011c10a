/*
 * Cache-backed view of one object schedule break: a date span from OSB_FromDate to OSB_UntilDate,
 * linked through the base ParentId. Load copies the model fields through setters that notify only
 * on change. GetData fetches records by OFF_Id, parent ids and ids.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using NodaTime;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Channels;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;
public class ObjectScheduleBreak : CacheItem<Cyritia.Main.Model.Cache.ObjectScheduleBreak>
{
    public int OSB_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged(nameof(OSB_Id));
            }
        }
    }

    /// <summary>
    /// Exposes the base ParentId under this name; Load fills it from the model's ParentId.
    /// </summary>
    public int OSB_OSC_Id
    {
        get => ParentId;
        private set
        {
            if (ParentId != value)
            {
                ParentId = value;
                OnPropertyChanged(nameof(OSB_OSC_Id));
            }
        }
    }

    public LocalDate OSB_FromDate
    {
        get => _model.OSB_FromDate;
        private set
        {
            if (_model.OSB_FromDate != value)
            {
                _model.OSB_FromDate = value;
                OnPropertyChanged(nameof(OSB_FromDate));
            }
        }
    }

    public LocalDate OSB_UntilDate
    {
        get => _model.OSB_UntilDate;
        private set
        {
            if (_model.OSB_UntilDate != value)
            {
                _model.OSB_UntilDate = value;
                OnPropertyChanged(nameof(OSB_UntilDate));
            }
        }
    }

    /// <summary>
    /// Unlike ObjectSchedule.GetData, this forwards parentIds to the data source alongside ids.
    /// </summary>
    public override List<Cyritia.Main.Model.Cache.ResultContainer> GetData(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids) => cacheDataSource.GetObjectScheduleBreaks(OFF_Id, parentIds, ids);

    /// <summary>
    /// No check is made that OSB_FromDate comes before OSB_UntilDate; both dates are copied as
    /// given.
    /// </summary>
    public override void Load(Cyritia.Main.Model.Cache.ObjectScheduleBreak model)
    {
        OFF_Id = model.OFF_Id;
        OSB_Id = model.Id;
        OSB_OSC_Id = model.ParentId;
        OSB_FromDate = model.OSB_FromDate;
        OSB_UntilDate = model.OSB_UntilDate;
    }
}
