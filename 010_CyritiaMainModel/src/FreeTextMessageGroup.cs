/*
 * Maps a free-text message group row onto an object. Load reads only the id columns and the name
 * and leaves FreeTextMessageGroupResources as the empty list from the constructor.
 */
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model;

public class FreeTextMessageGroup : ModelBase
{
    public int FMG_Id { get; set; }
    public string FMG_Name { get; set; }
    public List<FreeTextMessageGroupResource> FreeTextMessageGroupResources { get; set; }

    public FreeTextMessageGroup()
    {
        FreeTextMessageGroupResources = [];
        FMG_Name="";
    }
    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        FMG_Id = (int)dr["FMG_Id"];
        FMG_Name = (string)dr["FMG_Name"];
    }
}
