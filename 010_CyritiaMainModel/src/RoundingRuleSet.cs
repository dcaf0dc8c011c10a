namespace Cyritia.Main.Model;

using System;
using System.Data;
using System.Collections.Generic;
using Cyritia.Main.Utility;


/// <summary>
/// Rounding rule set. Its weight rules start as an empty list that Load never fills.
/// </summary>
public class RoundingRuleSet : ModelBase
{
    #region Properties

    public int RRS_Id { get; set; }
    public String RRS_Name { get; set; }
    public String RRS_Descr { get; set; }
    public List<WeightRoundingRule> WeightRoundingRules { get; set; } = new List<WeightRoundingRule>();

    #endregion

    #region Constructor

    public RoundingRuleSet()
    {
        RRS_Name = String.Empty;
        RRS_Descr = String.Empty;
    }

    #endregion

    #region Public methods

    // Summary:
    //     Loads information into an existing rounding rule set object from a data row.
    // Parameters:
    //   dr:
    //     Data row cotaining the information from the database table.
    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        RRS_Id = (int)dr["RRS_Id"];
        // Name and description use direct String casts, so null columns throw.
        RRS_Name = (String)dr["RRS_Name"];
        RRS_Descr = (String)dr["RRS_Descr"];
    }

    // Summary:
    //     Loads information into an existing rounding rule set object from a data row.
    // Parameters:
    //   dr:
    //     Data row cotaining the information from the database table.
    public void Load(DataRow dr)
    {
        // Load reads the same columns as LoadAsSearchResult and no others.
        LoadAsSearchResult(dr);
    }

    #endregion
}
