using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Capacity type entry with optional area, volume, weight and load-meter values per office.
/// </summary>
public class CapacityType : CacheItem<Model.Cache.CapacityType>
{
    /// <summary> Column CAT_Id.</summary>
    public int CAT_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("CAT_Id");
            }
        }
    }

    /// <summary> Column CAT_Name.</summary>
    public string CAT_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("CAT_Name");
            }
        }
    }

    /// <summary>
    /// Column CAT_Area.
    /// <para>Yta.</para>
    /// </summary>
    public decimal? CAT_Area
    {
        get => _model.CAT_Area;
        private set
        {
            // Lifted nullable comparison: null against null counts as equal and raises nothing,
            // while null against a number counts as a change. For example, going from 2.5 to null
            // notifies, and going from null to null does not.
            if (_model.CAT_Area != value)
            {
                // Null is kept as null, which is not the same as zero; the value is never turned
                // into 0.
                _model.CAT_Area = value;
                OnPropertyChanged("CAT_Area");
            }
        }
    }

    /// <summary>
    /// Column CAT_Volume.
    /// Volym.
    /// </summary>
    public decimal? CAT_Volume
    {
        get => _model.CAT_Volume;
        private set
        {
            // Decimal equality ignores trailing zeros, so 2.50 replacing 2.5 counts as equal and
            // does not notify.
            if (_model.CAT_Volume != value)
            {
                _model.CAT_Volume = value;
                OnPropertyChanged("CAT_Volume");
            }
        }
    }

    /// <summary>
    /// Column CAT_Weight.
    /// <para>Vikt.</para>
    /// </summary>
    public decimal? CAT_Weight
    {
        get => _model.CAT_Weight;
        private set
        {
            // Same nullable rule as area: only a change between null and a number, or between two
            // different numbers, notifies.
            if (_model.CAT_Weight != value)
            {
                _model.CAT_Weight = value;
                OnPropertyChanged("CAT_Weight");
            }
        }
    }

    /// <summary>
    /// Column CAT_LoadMeter.
    /// <para>Lastmeter.</para>
    /// </summary>
    public decimal? CAT_LoadMeter
    {
        get => _model.CAT_LoadMeter;
        private set
        {
            // Load meter follows the same nullable rule as the other measures.
            if (_model.CAT_LoadMeter != value)
            {
                _model.CAT_LoadMeter = value;
                OnPropertyChanged("CAT_LoadMeter");
            }
        }
    }

    /// <summary> Column CAT_Default.</summary>
    public bool CAT_Default
    {
        get => Default;
        private set
        {
            // Flags notify only when they flip.
            if (Default != value)
            {
                Default = value;
                OnPropertyChanged("CAT_Default");
            }
        }
    }

    /// <summary>Column CAT_Order.</summary>
    public int CAT_Order
    {
        get => Order;
        private set
        {
            if (Order != value)
            {
                Order = value;
                OnPropertyChanged("CAT_Order");
            }
        }
    }

    /// <summary> Column CAT_Active.</summary>
    public bool CAT_Active
    {
        get => Active;
        private set
        {
            if (Active != value)
            {
                Active = value;
                OnPropertyChanged("CAT_Active");
            }
        }
    }

    /// <summary>
    /// Hämtar data till underliggande modell från cachad data för CapacityType.
    /// </summary>
    /// <param name="cacheDataSource">Datakällan för den cachade datan.</param>
    /// <param name="OFF_Id">Off_Id för kontor som cachad data ska hämtas för.</param>
    /// <param name="parentIds">Id för förälder-raden i cachen som aktuell rad ska hämtas för.</param>
    /// <returns>Model med efterfrågad, cachad, data.</returns>
	public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        // parentIds is ignored; capacity types are looked up by office and ids only.
        return cacheDataSource.GetCapacityTypes(OFF_Id, ids);
    }

    /// <summary>
    /// Laddar item med data från cachad data.
    /// </summary>
    /// <param name="model">Model med cachad data som ska användas för att ladda item.</param>
	public override void Load(Model.Cache.CapacityType model)
    {
        // The office is set before the id and the measures, so change handlers see the owning
        // office.
        OFF_Id = model.OFF_Id;
        CAT_Id = model.Id;
        CAT_Name = model.Name;
        // The four measures are copied as they are, null included; nothing here checks their
        // ranges or signs.
        CAT_Area = model.CAT_Area;
        CAT_Volume = model.CAT_Volume;
        CAT_Weight = model.CAT_Weight;
        CAT_LoadMeter = model.CAT_LoadMeter;
        CAT_Default = model.IsDefault;
        // Order is loaded after Default here, so the notifications fire in that order.
        CAT_Order = model.Order;
        CAT_Active = model.IsActive;
    }
}
