/*
 * Holds one account row: Load just calls LoadAsSearchResult, so both read the same five columns,
 * and ACC_Active is kept in the base IsActive flag.
 */
using System.Data;
using Cyritia.Main.Utility;
namespace Cyritia.Main.Model;


public class Account : ModelBase
{
    public int ACC_Id { get; set; }
    public string ACC_Name { get; set; }
    public string ACC_Descr { get; set; }
    public bool ACC_Active { get => IsActive; set => IsActive = value; }
    public int SortOrder { get; set; }

    public Account()
    {
        ACC_Name = string.Empty;
        ACC_Descr = string.Empty;

        ACC_Active = true;
    }

    /// <summary>
    /// The int and bool casts throw on a DBNull column, while ToString turns a DBNull name or
    /// description into an empty string.
    /// </summary>
    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        ACC_Id = (int)dr["ACC_Id"];
        ACC_Name = dr["ACC_Name"].ToString();
        ACC_Descr = dr["ACC_Descr"].ToString();
        ACC_Active = (bool)dr["ACC_Active"];
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
