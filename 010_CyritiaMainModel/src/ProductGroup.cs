/*
 * Holds a product group read from a DataRow; LoadAsSearchResult fills the id, name, code and
 * active flag, and Load adds the description after it.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model;

public class ProductGroup : ModelBase
{
    #region Property(s)

    public int PRG_Id { get; set; }
    public string PRG_Name { get; set; }
    public string PRG_Code { get; set; }
    public string PRG_Descr { get; set; }
    /// <summary>
    /// Keeps no value of its own: reads and writes go to the base-class IsActive, so the
    /// constructor's IsActive = true also makes PRG_Active true.
    /// </summary>
    public bool PRG_Active { get { return IsActive; } set { IsActive = value; } }

    #endregion Property(s)

    #region Constructor

    public ProductGroup()
    {
        PRG_Name = string.Empty;
        PRG_Code = string.Empty;
        PRG_Descr = string.Empty;
        IsActive = true;
    }

    #endregion Constructor

    #region Public Method(s)

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        PRG_Id = (int)dr["PRG_Id"];
        PRG_Name = (string)dr["PRG_Name"];
        PRG_Code = (string)dr["PRG_Code"];
        PRG_Active = (bool)dr["PRG_Active"];
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        PRG_Descr = (string)dr["PRG_Descr"];
    }

    #endregion Public Method(s)
}
