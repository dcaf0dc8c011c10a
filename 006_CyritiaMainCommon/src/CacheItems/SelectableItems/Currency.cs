using System.Collections.Generic;
using NodaTime;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Currency entry for one office, backed by the cached currency model, which its column
/// properties read and write through.
/// </summary>
public class Currency : CacheItem<Model.Cache.Currency>
{
    protected readonly ICache _cache;

    public int CUR_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("CUR_Id");
            }
        }
    }

    public string CUR_Code
    {
        get => Code;
        private set
        {
            if (Code != value)
            {
                Code = value;
                OnPropertyChanged("CUR_Code");
            }
        }
    }

    public string CUR_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("CUR_Name");
            }
        }
    }

    public int CUR_NumberOfDecimalsPrice
    {
        get => _model.CUR_NumberOfDecimalsPrice;
        private set
        {
            if (_model.CUR_NumberOfDecimalsPrice != value)
            {
                _model.CUR_NumberOfDecimalsPrice = value;
                OnPropertyChanged("CUR_NumberOfDecimalsPrice");
            }
        }
    }

    public int CUR_Subunit
    {
        get => _model.CUR_Subunit;
        private set
        {
            if (_model.CUR_Subunit != value)
            {
                _model.CUR_Subunit = value;
                OnPropertyChanged("CUR_Subunit");
            }
        }
    }

    public string CUR_Symbol
    {
        get => _model.CUR_Symbol;
        private set
        {
            if (_model.CUR_Symbol != value)
            {
                _model.CUR_Symbol = value;
                OnPropertyChanged("CUR_Symbol");
            }
        }
    }

    public bool CUR_SymbolBeforeValue
    {
        get => _model.CUR_SymbolBeforeValue;
        private set
        {
            if (_model.CUR_SymbolBeforeValue != value)
            {
                _model.CUR_SymbolBeforeValue = value;
                OnPropertyChanged("CUR_SymbolBeforeValue");
            }
        }
    }

    public decimal CUR_LowestUnitPrice
    {
        get => _model.CUR_LowestUnitPrice;
        private set
        {
            if (_model.CUR_LowestUnitPrice != value)
            {
                _model.CUR_LowestUnitPrice = value;
                OnPropertyChanged("CUR_LowestUnitPrice");
            }
        }
    }

    /// <summary>
    /// Fetches the cached currency rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetCurrencies(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.Currency model)
    {
        OFF_Id = model.OFF_Id;
        CUR_Id = model.Id;
        CUR_Code = model.Code;
        CUR_Name = model.Name;
        CUR_NumberOfDecimalsPrice = model.CUR_NumberOfDecimalsPrice;
        CUR_Subunit = model.CUR_Subunit;
        CUR_Symbol = model.CUR_Symbol;
        CUR_SymbolBeforeValue = model.CUR_SymbolBeforeValue;
        CUR_LowestUnitPrice = model.CUR_LowestUnitPrice;
    }

    public Currency()
    {
    }

    public Currency(ICache cache) : base()
    {
        _cache = cache;
    }

    /// <summary>
    /// The amount with the currency's number of price decimals and its symbol on the side the
    /// currency sets.
    /// </summary>
    public string GetPriceString(decimal amount) => WithSymbol(amount.ToString("N" + CUR_NumberOfDecimalsPrice));

    /// <summary>
    /// As GetPriceString, with the currency's number of tax decimals.
    /// </summary>
    public string GetPriceTaxString(decimal amount) => WithSymbol(amount.ToString("N" + _model.CUR_NumberOfDecimalsTax));

    /// <summary>
    /// The factor that turns an amount in this currency into one in CUR_Id_To: the cached rate
    /// to that currency with the latest CRA_Date on or before date, per unit. 1 for the same
    /// currency, 0 when no rate applies (callers then leave the amounts as they are).
    /// </summary>
    public decimal GetCurrencyRate(int CUR_Id_To, LocalDate date)
    {
        if (CUR_Id_To == CUR_Id)
        {
            return 1m;
        }
        var rate = _cache.CurrencyRates.GetAll(OFF_Id, CUR_Id).Where(x => x.CRA_CUR_Id_To == CUR_Id_To && x.CRA_Date <= date).MaxBy(x => x.CRA_Date);
        return rate == null ? 0m : rate.CRA_Rate / rate.CRA_Unit;
    }

    private string WithSymbol(string value) => CUR_SymbolBeforeValue ? CUR_Symbol + " " + value : value + " " + CUR_Symbol;
}
