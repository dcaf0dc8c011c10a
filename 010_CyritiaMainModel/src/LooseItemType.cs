/*
 * Loads a loose item type from a data row. LIT_Active forwards to the base IsActive, so both names
 * read and write one value.
 */
using System.Data;

namespace Cyritia.Main.Model;

public class LooseItemType : ModelBase
{
    public int LIT_Id { get; set; }
    public string LIT_Name { get; set; }
    public string LIT_Descr { get; set; }

    public bool LIT_Active
    {
        get => IsActive;
        set => IsActive = value;
    }
    public int SortOrder { get; set; }

    public LooseItemType()
    {
        LIT_Name = string.Empty;
        LIT_Descr = string.Empty;
        LIT_Active = true;
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        LIT_Id = (int)dr["LIT_Id"];
        // ToString maps a DBNull name or description to an empty string. Neither load reads
        // SortOrder.
        LIT_Name = dr["LIT_Name"].ToString();
        LIT_Active = (bool)dr["LIT_Active"];
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        LIT_Descr = dr["LIT_Descr"].ToString();
    }
}
