/*
 * Cache item describing one extension rule for a package number. It stores where the significant
 * part starts, an optional end position, an optional total length and a prefix. GetData fetches
 * rows by OFF_Id and optional ids, and Load copies them in through setters that notify only on
 * change. Id and Name sit on the base item; the positions, length and prefix are written into the
 * wrapped model.
 */
namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Definition of number parts - for data enrichment.
/// </summary>
public class PackageIdExtension : ImplementationV2.CacheItem<Model.Cache.PackageIdExtension>
{
    #region Properties

    public int PIE_Id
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

    public string PIE_Name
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
    /// Position of first significant part of number (start at - decreased by 1 for string usage).
    /// </summary>
    public int PIE_FirstSignificantPosition
    {
        get => _model.PIE_FirstSignificantPosition;
        // Never null, unlike the end position and total length. Load copies the stored value
        // unchanged, so any shift by one for string use happens outside this class.
        private set
        {
            if (_model.PIE_FirstSignificantPosition != value)
            {
                _model.PIE_FirstSignificantPosition = value;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Number part stops at this position (end at - as is).
    /// </summary>
    public int? PIE_LastSignificantPosition
    {
        get => _model.PIE_LastSignificantPosition;
        // Nullable: == treats null to null as no change, but null against a number as a change, so
        // clearing the end raises a notification.
        private set
        {
            if (_model.PIE_LastSignificantPosition == value)
                return;

            _model.PIE_LastSignificantPosition = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Extension concatenation total length - prefix + extension.
    /// </summary>
    public int? PIE_TotalLength
    {
        get => _model.PIE_TotalLength;
        // Also nullable and compared with the same == rule. Load copies it without checking it
        // against the positions or the prefix length.
        private set
        {
            if (_model.PIE_TotalLength == value)
                return;

            _model.PIE_TotalLength = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Prefix before concatenated string(s).
    /// </summary>
    public string PIE_Prefix
    {
        get => _model.PIE_Prefix;
        private set
        {
            if (_model.PIE_Prefix != value)
            {
                _model.PIE_Prefix = value;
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
        // parentIds is not used; rows come by OFF_Id and the ids list alone.
        return cacheDataSource.GetPackageIdExtensions(OFF_Id, ids);
    }

    /// <summary>
    /// The positions are loaded independently, so no ordering between first and last is enforced
    /// here.
    /// </summary>
    public override void Load(Model.Cache.PackageIdExtension model)
    {
        OFF_Id = model.OFF_Id;

        PIE_Id = model.Id;
        PIE_Name = model.Name;
        PIE_FirstSignificantPosition = model.PIE_FirstSignificantPosition;
        PIE_LastSignificantPosition = model.PIE_LastSignificantPosition;
        PIE_TotalLength = model.PIE_TotalLength;
        PIE_Prefix = model.PIE_Prefix;
    }
    #endregion // Methods

}
