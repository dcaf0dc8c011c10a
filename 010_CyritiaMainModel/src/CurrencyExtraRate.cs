/*
 * Holds one dated extra rate for the group named by CER_CEG_Id, with a list of finer rules, loaded
 * from a DataRow.
 */
using System.Collections.Generic;
using System.Data;
using NodaTime;
using Cyritia.Main.Utility;
using Cyritia.Main.AdjustedTime;

namespace Cyritia.Main.Model;

public class CurrencyExtraRate : ModelBase
{
    public int CER_Id { get; set; }
    public int CER_CEG_Id { get; set; }
    public LocalDate CER_DateFrom { get; set; }
    public decimal CER_Rate { get; set; }
    public List<CurrencyExtraRateRule> CurrencyExtraRateRules { get; set; }

    public CurrencyExtraRate()
    {
        // An unloaded rate starts dated today, per Time.Today; Load overwrites this.
        CER_DateFrom = Time.Today.ToNodaLocalDate();
        // Load leaves this list empty.
        CurrencyExtraRateRules = new List<CurrencyExtraRateRule>();
    }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        CER_Id = (int)dr["CER_Id"];
        CER_CEG_Id = (int)dr["CER_CEG_Id"];
        CER_DateFrom = Util.CheckForNullLocalDate(dr["CER_DateFrom"]);
        CER_Rate = (decimal)dr["CER_Rate"];
    }
}
