/*
 * Cache item holding one numbering piece for a scanned package id. It stores an optional first and
 * last value, a current value, a name, a prefix and suffix, an active flag and a PCA_CDC_Id link.
 * GetData fetches rows by OFF_Id and optional ids, and Load copies a model through private setters
 * that notify only on change. Id, Name and Active sit on the base item; every other value is
 * written into the wrapped model.
 */
namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Package numbering - divide scanned id into pieces - used for data enrichment (autocorrection).
/// </summary>
public class PackageIdCalculation : ImplementationV2.CacheItem<Model.Cache.PackageIdCalculation>
{
    #region Properties

    public int PCA_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged();
            }
        }
    }

    public int PCA_CDC_Id
    {
        get => _model.PCA_CDC_Id;
        private set
        {
            if (_model.PCA_CDC_Id != value)
            {
                _model.PCA_CDC_Id = value;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// First significant part of number (start at).
    /// </summary>
    public int? PCA_First
    {
        get => _model.PCA_First;
        // For int? values, == treats two nulls as equal and a null against a number as different.
        // So a change from 5 to null raises a notification, while null to null does not.
        private set
        {
            if (_model.PCA_First == value)
                return;

            _model.PCA_First = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Last significant part of number.
    /// </summary>
    public int? PCA_Last
    {
        get => _model.PCA_Last;
        private set
        {
            if (_model.PCA_Last == value)
                return;

            _model.PCA_Last = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Never null, unlike PCA_First and PCA_Last. Load copies it from the model without checking it
    /// against that range.
    /// </summary>
    public int PCA_Current
    {
        get => _model.PCA_Current;
        private set
        {
            if (_model.PCA_Current != value)
            {
                _model.PCA_Current = value;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Value of significant part of number.
    /// </summary>
    public string PCA_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Used to add prefix to concatenate number parts when data enrichment is used.
    /// </summary>
    public string PCA_Prefix
    {
        get => _model.PCA_Prefix;
        private set
        {
            if (_model.PCA_Prefix != value)
            {
                _model.PCA_Prefix = value;
                OnPropertyChanged();
            }
        }
    }
    public string PCA_Suffix
    {
        get => _model.PCA_Suffix;
        private set
        {
            if (_model.PCA_Suffix != value)
            {
                _model.PCA_Suffix = value;
                OnPropertyChanged();
            }
        }
    }
    /// <summary>
    /// Maps to the base Active flag, which Load fills from the model's IsActive.
    /// </summary>
    public bool PCA_Active
    {
        get => Active;
        private set
        {
            if (Active != value)
            {
                Active = value;
                OnPropertyChanged();
            }
        }
    }

    #endregion // Properties

    #region Methods

    public override List<Model.Cache.ResultContainer> GetData(
        Server.Interfaces.ICache     cacheDataSource,
        int                          OFF_Id,
        List<int>                    parentIds,
        List<int>?                   ids)
    {
        // parentIds is ignored, so rows are selected by OFF_Id and the optional ids only.
        return cacheDataSource.GetPackageIdCalculations(OFF_Id, ids);
    }

    /// <summary>
    /// Every mapped assignment compares before it writes, so reloading an identical model raises no
    /// property notifications.
    /// </summary>
    public override void Load(Model.Cache.PackageIdCalculation model)
    {
        OFF_Id = model.OFF_Id;

        PCA_Id = model.Id;
        PCA_CDC_Id = model.PCA_CDC_Id;
        PCA_First  = model.PCA_First;
        PCA_Last = model.PCA_Last;
        PCA_Current = model.PCA_Current;
        PCA_Name = model.Name;
        PCA_Prefix = model.PCA_Prefix;
        PCA_Suffix = model.PCA_Suffix;
        PCA_Active      = model.IsActive;
    }
    #endregion // Methods

}
