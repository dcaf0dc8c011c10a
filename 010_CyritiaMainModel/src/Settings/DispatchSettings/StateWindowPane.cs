/*
 * Holds one pane of a state window group and the pane's list of windows, filled from a DataRow.
 * Load calls LoadAsSearchResult for the list columns and then reads the group link. Copy builds a
 * duplicate that carries copies of the windows. PostCopy then prepares an instance to be saved as
 * a new record.
 */
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model.Settings.DispatchSettings;

public class StateWindowPane : ModelBase
{
    public List<StateWindowWindow> Windows { get; set; }
    public int SWP_Id { get; set; }
    public int SWP_SWG_Id { get; set; }
    public int SWP_Order { get; set; }
    public string SWP_Name { get; set; }
    public bool SWP_Active
    {
        get => IsActive;
        set => IsActive = value;
    }

    public StateWindowPane()
    {
        SWP_Name = string.Empty;
        Windows = [];
    }

    public StateWindowPane(DataRow dr) : this()
    {
        Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        SWP_Id = (int)dr["SWP_Id"];
        SWP_Name = (string)dr["SWP_Name"];
        SWP_Order = (int)dr["SWP_Order"];
        SWP_Active = (bool)dr["SWP_Active"];
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);

        SWP_SWG_Id = (int)dr["SWP_SWG_Id"];
        SWP_Order = (int)dr["SWP_Order"];
    }

    public StateWindowPane Copy()
    {
        var c = this.Clone<StateWindowPane>();

        // Each window is duplicated with its own Copy and appended to the clone's Windows list.
        foreach (var w in Windows)
        {
            c.Windows.Add(w.Copy());
        }

        return c;
    }

    /// <summary>
    /// Changes the instance it is called on, so call it on the result of Copy and not on the source
    /// pane. It zeroes the pane id and each window's link back to the pane, then runs each window's
    /// own post-copy step.
    /// </summary>
    public void PostCopy()
    {
        SaveAction = SaveActions.Save;
        SWP_Id = 0;

        foreach (var c in Windows)
        {
            c.SWW_SWP_Id = 0;
            c.PostCopy();
        }
    }
}
