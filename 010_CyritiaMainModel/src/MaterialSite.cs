/*
 * Loads a material site from a data row in two stages. The search load reads the id, name and
 * active state, and Load adds the description, code and change time. MAS_Active forwards to the
 * base IsActive. The price collection list starts empty and AccountingRules starts null, and
 * neither load sets them.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model;

public class MaterialSite : ModelBase
{
    public int MAS_Id { get; set; }
    public string MAS_Name { get; set; }
    public string MAS_Descr { get; set; }
    public string MAS_Code { get; set; }
    public DateTime MAS_Changed { get; set; }

    public bool MAS_Active 
    { 
        get => IsActive; 
        set => IsActive = value; 
    }

    public List<MaterialSitePriceCollectionCalculation> MaterialSitePriceCollectionCalculations { get; set; }
    public AccountingRuleGroup AccountingRules { get; set; }

    public MaterialSite()
    {
        MAS_Name = string.Empty;
        MAS_Descr = string.Empty;
        MAS_Code = string.Empty;
        MAS_Active = true;
        MaterialSitePriceCollectionCalculations = new List<MaterialSitePriceCollectionCalculation>();
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        MAS_Id = (int)dr["MAS_Id"];
        MAS_Name = dr["MAS_Name"].ToString();
        MAS_Active = (bool)dr["MAS_Active"];
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        MAS_Descr = dr["MAS_Descr"].ToString();
        MAS_Code = dr["MAS_Code"].ToString();
        // This is a direct cast, so a DBNull change time throws, whereas the text columns above
        // fall back to empty strings through ToString.
        MAS_Changed = (DateTime)dr["MAS_Changed"];
    }
}
