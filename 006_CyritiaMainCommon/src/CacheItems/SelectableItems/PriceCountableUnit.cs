/*
 * Maps one price countable unit row from a DataSet into a SelectableItem for the cache. GetAll and
 * GetSingle both call GetPriceCountableUnits on the given ICache for the office, and Load then
 * copies each DataRow's columns into the properties. Every property setter raises a change
 * notification named after the property, but only when the value actually changes. So loading the
 * same row twice raises nothing the second time.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class PriceCountableUnit : SelectableItem
{
    #region Public properties
    /// <summary>
    /// PCU_Id, PCU_Name and PCU_Active store their values in the base Id, Name and Active members,
    /// so the base member and the PCU_ name always read the same value.
    /// </summary>
    public int PCU_Id
    {
        get { return Id; }
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("PCU_Id");
            }
        }
    }

    public string PCU_Name
    {
        get { return Name; }
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("PCU_Name");
            }
        }
    }

    public bool PCU_Active
    {
        get { return Active; }
        private set
        {
            if (Active != value)
            {
                Active = value;
                OnPropertyChanged("PCU_Active");
            }
        }
    }

    /// <summary>
    /// Holds the price dimension as the PRD_PriceDimension enum rather than as a raw integer; Load
    /// casts the column value into it.
    /// </summary>
    private PRD_PriceDimension _PCU_PRD_Id;
    public PRD_PriceDimension PCU_PRD_Id
    {
        get { return _PCU_PRD_Id; }
        private set
        {
            if (_PCU_PRD_Id != value)
            {
                _PCU_PRD_Id = value;
                OnPropertyChanged("PCU_PRD_Id");
            }
        }
    }

    private PRR_PriceRoundingType _PCU_PRR_Id;
    public PRR_PriceRoundingType PCU_PRR_Id
    {
        get { return _PCU_PRR_Id; }
        private set
        {
            if (_PCU_PRR_Id != value)
            {
                _PCU_PRR_Id = value;
                OnPropertyChanged("PCU_PRR_Id");
            }
        }
    }

    private decimal _PCU_DimensionFactor;
    public decimal PCU_DimensionFactor
    {
        get { return _PCU_DimensionFactor; }
        private set
        {
            if (_PCU_DimensionFactor != value)
            {
                _PCU_DimensionFactor = value;
                OnPropertyChanged("PCU_DimensionFactor");
            }
        }
    }

    private decimal _PCU_LowestUnit;
    public decimal PCU_LowestUnit
    {
        get { return _PCU_LowestUnit; }
        private set
        {
            if (_PCU_LowestUnit != value)
            {
                _PCU_LowestUnit = value;
                OnPropertyChanged("PCU_LowestUnit");
            }
        }
    }

    private int _PCU_Decimals;
    public int PCU_Decimals
    {
        get { return _PCU_Decimals; }
        private set
        {
            if (_PCU_Decimals != value)
            {
                _PCU_Decimals = value;
                OnPropertyChanged("PCU_Decimals");
            }
        }
    }

    private decimal? _PCU_DefaultQuantity;
    public decimal? PCU_DefaultQuantity
    {
        get { return _PCU_DefaultQuantity; }
        private set
        {
            if (_PCU_DefaultQuantity != value)
            {
                _PCU_DefaultQuantity = value;
                OnPropertyChanged("PCU_DefaultQuantity");
            }
        }
    }
    #endregion

    /// <summary>
    /// Passes null for the id list, where GetSingle passes a list built from one id; both go to the
    /// same source method.
    /// </summary>
    public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
    {
        return cacheDataSource.GetPriceCountableUnits(OFF_Id, null);
    }

    public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
    {
        return cacheDataSource.GetPriceCountableUnits(OFF_Id, Util.GetIdListFromId(id));
    }

    /// <summary>
    /// Each direct cast such as (int), (bool) or (decimal) throws InvalidCastException if the
    /// column holds DBNull. Only PCU_PRD_Id, PCU_PRR_Id and PCU_DefaultQuantity go through the Util
    /// helpers instead of a direct cast.
    /// </summary>
    public override void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        PCU_Id = (int)dr["PCU_Id"];
        PCU_Name = (string)dr["PCU_Name"];
        PCU_Active = (bool)dr["PCU_Active"];
        PCU_PRD_Id = (PRD_PriceDimension)Util.CheckForNullInteger(dr["PCU_PRD_Id"]);
        PCU_PRR_Id = (PRR_PriceRoundingType)Util.CheckForNullInteger(dr["PCU_PRR_Id"]);
        PCU_DimensionFactor = (decimal)dr["PCU_DimensionFactor"];
        PCU_LowestUnit = (decimal)dr["PCU_LowestUnit"];
        PCU_Decimals = (int)dr["PCU_Decimals"];
        // PCU_DefaultQuantity is the only nullable property here, so its helper yields a decimal?
        // rather than a plain decimal.
        PCU_DefaultQuantity = Util.CheckForNullableDecimal(dr["PCU_DefaultQuantity"]);
    }

}
