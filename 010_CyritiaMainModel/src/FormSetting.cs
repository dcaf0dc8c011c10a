/*
 * Maps a form-setting row onto an object. Load and LoadAsSearchResult read the same columns, and
 * FormUserControls starts as an empty list that neither loader fills.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model.Settings.OrderSettings;

namespace Cyritia.Main.Model;

public class FormSetting : ModelBase
{
    public int FOS_Id { get; set; }
    public int FOS_FOR_Id { get; set; }
    public string FOS_Name { get; set; }
    public List<FormUserControl> FormUserControls { get; set; }

    public FormSetting()
    {
        FOS_Name = string.Empty;
        FormUserControls = new List<FormUserControl>();
    }
    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        FOS_Id = (int)dr["FOS_Id"];
        // Read from a column named FOR_Id, not FOS_FOR_Id, so the query must expose it under that
        // name.
        FOS_FOR_Id = (int)dr["FOR_Id"];
        // ToString turns a DBNull name into an empty string instead of throwing.
        FOS_Name = dr["FOS_Name"].ToString();
    }
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
