/*
 * Holds one accounting project read from a DataRow; LoadAsSearchResult forwards to Load, and
 * neither fills AccountingRules, which stays null until assigned.
 */
using System.Data;

namespace Cyritia.Main.Model;


public class AccountingProject : ModelBase
{
    public int APR_Id { get; set; }
    public string APR_Name { get; set; }

    public bool APR_Active { get => IsActive; set => IsActive = value; }
    public AccountingRuleGroup AccountingRules { get; set; }

    public void LoadAsSearchResult(DataRow dr)
    {
        Load(dr);
    }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        APR_Id = (int)dr["APR_Id"];
        APR_Name = (string)dr["APR_Name"];
        APR_Active = (bool)dr["APR_Active"];
    }
}
