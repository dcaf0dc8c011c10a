/*
 * Holds a named, ordered group of extra currency rates, loaded from a DataRow; Load and
 * LoadAsSearchResult read the same columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.AdjustedTime;

namespace Cyritia.Main.Model;

public class CurrencyExtraGroup : ModelBase
{
    public int CEG_Id { get; set; }
    public string CEG_Name { get; set; }
    public string CEG_Descr { get; set; }
    public int CEG_Order { get; set; }
    public bool CEG_Active { get => IsActive; set => IsActive = value; }
    /// <summary>
    /// Starts as an empty list, and neither load method fills it.
    /// </summary>
    public List<CurrencyExtraRate> CurrencyExtraRates { get; set; }

    public CurrencyExtraGroup()
    {
        CEG_Name = "";
        CEG_Descr = "";
        CEG_Active = true;
        CurrencyExtraRates = new List<CurrencyExtraRate>();
    }
    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        CEG_Id = (int)dr["CEG_Id"];
        // ToString turns a DBNull name into an empty string, whereas the cast columns throw
        // InvalidCastException on DBNull.
        CEG_Name = dr["CEG_Name"].ToString();
        CEG_Active = (bool)dr["CEG_Active"];
        CEG_Order = (int)dr["CEG_Order"];
        CEG_Descr = (string)dr["CEG_Descr"];
        IsDefault = Convert.ToBoolean(dr["CEG_Default"]);
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
