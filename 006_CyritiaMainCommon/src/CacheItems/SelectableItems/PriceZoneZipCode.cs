/*
 * DataSet-based selectable item for a price zone zip code entry that links a price zone id and a
 * country id with four text values. GetAll and GetSingle fetch a DataSet from the server-side
 * cache, passing 0 or the wanted id. Load copies one row into private backing fields through
 * setters that raise a notification only when a value changes.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class PriceZoneZipCode : SelectableItem
{
    /// <summary>
    /// Backing fields for the columns this class adds; Id and OFF_Id are base members.
    /// </summary>
    private int _PZZ_PZO_Id, _PZZ_COU_Id;
    private string _PZZ_Like, _PZZ_Start, _PZZ_Stop, _PZZ_ZipCity;

    #region Properties

    public int PZZ_Id
    {
        get => Id;
        private set
        {
            if (Id == value)
                return;

            Id = value;
            OnPropertyChanged(nameof(PZZ_Id));
        }
    }

    public int PZZ_PZO_Id
    {
        get => _PZZ_PZO_Id;
        private set
        {
            if (_PZZ_PZO_Id == value)
                return;

            _PZZ_PZO_Id = value;
            OnPropertyChanged(nameof(PZZ_PZO_Id));
        }
    }

    public int PZZ_COU_Id
    {
        get => _PZZ_COU_Id;
        private set
        {
            if (_PZZ_COU_Id == value)
                return;

            _PZZ_COU_Id = value;
            OnPropertyChanged(nameof(PZZ_COU_Id));
        }
    }

    /// <summary>
    /// String equality compares text, so reloading the same values raises no notifications.
    /// </summary>
    public string PZZ_Like
    {
        get => _PZZ_Like;
        private set
        {
            if (_PZZ_Like == value)
                return;

            _PZZ_Like = value;
            OnPropertyChanged(nameof(PZZ_Like));
        }
    }

    public string PZZ_Start
    {
        get => _PZZ_Start;
        private set
        {
            if (_PZZ_Start == value)
                return;

            _PZZ_Start = value;
            OnPropertyChanged(nameof(PZZ_Start));
        }
    }

    public string PZZ_Stop
    {
        get => _PZZ_Stop;
        private set
        {
            if (_PZZ_Stop == value)
                return;

            _PZZ_Stop = value;
            OnPropertyChanged(nameof(PZZ_Stop));
        }
    }

    public string PZZ_ZipCity
    {
        get => _PZZ_ZipCity;
        private set
        {
            if (_PZZ_ZipCity == value)
                return;

            _PZZ_ZipCity = value;
            OnPropertyChanged(nameof(PZZ_ZipCity));
        }
    }

    #endregion

    public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id) => cacheDataSource.GetPriceZoneZipCodes(OFF_Id, 0);

    public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id) => cacheDataSource.GetPriceZoneZipCodes(OFF_Id, id);

    /// <summary>
    /// The int columns are unboxed directly and must be non-null, or an InvalidCastException is
    /// thrown; the text columns are passed through Util.CheckForNullableString instead of being
    /// cast.
    /// </summary>
    public override void Load(DataRow dr)
    {
        // Unlike PriceWeightDimension, this row also carries the office id, and it is read before
        // the other columns.
        OFF_Id = (int)dr["OFF_Id"];
        PZZ_Id = (int)dr["PZZ_Id"];
        PZZ_PZO_Id = (int)dr["PZZ_PZO_Id"];
        PZZ_COU_Id = (int)dr["PZZ_COU_Id"];
        PZZ_Like = Util.CheckForNullableString(dr["PZZ_Like"]);
        PZZ_Start = Util.CheckForNullableString(dr["PZZ_Start"]);
        PZZ_Stop = Util.CheckForNullableString(dr["PZZ_Stop"]);
        PZZ_ZipCity = Util.CheckForNullableString(dr["PZZ_ZipCity"]);
    }
}
