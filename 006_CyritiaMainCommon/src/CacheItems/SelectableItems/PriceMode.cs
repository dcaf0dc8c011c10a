/*
 * Maps a price mode row to a SelectableItem and then overrides its active flag for a fixed set of
 * price modes. GetAll and GetSingle query GetPriceModes for the office, and Load copies the five
 * columns before applying the override switch.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class PriceMode : SelectableItem
{
    #region Public properties
    public int PMO_Id
    {
        get { return Id; }
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("PMO_Id");
            }
        }
    }

    public string PMO_Name
    {
        get { return Name; }
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("PMO_Name");
            }
        }
    }

    /// <summary>
    /// Reads the base Active member, so the override in Load shows up here even though it bypasses
    /// this setter.
    /// </summary>
    public bool PMO_Active
    {
        get { return Active; }
        private set
        {
            if (Active != value)
            {
                Active = value;
                OnPropertyChanged("PMO_Active");
            }
        }
    }

    public bool PMO_Default
    {
        get { return Default; }
        private set
        {
            if (Default != value)
            {
                Default = value;
                OnPropertyChanged("PMO_Default");
            }
        }
    }

    public int PMO_Order
    {
        get { return Order; }
        private set
        {
            if (Order != value)
            {
                Order = value;
                OnPropertyChanged("PMO_Order");
            }
        }
    }
    #endregion

    /// <summary>
    /// Passes null for the id list, versus a one-id list from Util.GetIdListFromId in GetSingle.
    /// </summary>
    public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
    {
        return cacheDataSource.GetPriceModes(OFF_Id, null);
    }

    public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
    {
        return cacheDataSource.GetPriceModes(OFF_Id, Util.GetIdListFromId(id));
    }

    public override void Load(DataRow dr)
    {
        PMO_Id = (int)dr["PMO_Id"];
        PMO_Name = (string)dr["PMO_Name"];
        PMO_Active = (bool)dr["PMO_Active"];
        PMO_Default = (bool)dr["PMO_Default"];
        PMO_Order = (int)dr["PMO_Order"];

        // Disable some pricemodes until they are in use / are implemented
        switch (PMO_Id)
        {
            case (int)PMO_PriceMode.Zonprisprogram:
            case (int)PMO_PriceMode.Gormanprogram:
            case (int)PMO_PriceMode.Startpakkeprogram:
            case (int)PMO_PriceMode.ObviMexProsent:
            case (int)PMO_PriceMode.Quataza1000:
            case (int)PMO_PriceMode.Galtarel:
            case (int)PMO_PriceMode.ByraPrisniva:
            case (int)PMO_PriceMode.Renravex:
            case (int)PMO_PriceMode.Moving:
            case (int)PMO_PriceMode.Evvovia:
            case (int)PMO_PriceMode.Oblario:
            case (int)PMO_PriceMode.Bratetra:
                // Active is written directly rather than through PMO_Active, so the PMO_Active
                // setter's notification is not raised for this change. For example, a row whose
                // PMO_Active column is true for one of these modes ends with PMO_Active reading
                // false.
                Active = false;
                return;
            // These two modes are also forced inactive. Break and return both end Load here, since
            // nothing follows the switch.
            case (int)PMO_PriceMode.Mirovio:
            case (int)PMO_PriceMode.Sommarbud:
                Active = false;
                break;
            case (int)PMO_PriceMode.Prirabex:
            // Prirabex and any mode not listed keep the PMO_Active column value, read a second
            // time from the row.
            default:
                Active = (bool)dr["PMO_Active"];
                break;
        }
    }

}
