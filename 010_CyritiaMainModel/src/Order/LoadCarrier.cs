/*
 * Represents a load carrier with a creation date, a reference id, an active flag and a list of
 * packages. Load fills only the scalar values from a DataRow.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model.Order;

public class LoadCarrier : OrderModelBase
{
    public override int Id
    {
        get { return LCA_Id; }
        set { LCA_Id = value; }
    }
    
    public int LCA_Id { get; set; }
    public DateTime LCA_DateCreated { get; set; }
    public string LCA_ReferenceId { get; set; }
    
    /// <summary>
    /// LCA_Active is only a view of the base IsActive, so setting either one changes the same
    /// value.
    /// </summary>
    public bool LCA_Active
    {
        get => IsActive;
        set => IsActive = value;
    }
    
    /// <summary>
    /// Starts empty, and Load does not fill it.
    /// </summary>
    public List<Package> Packages { get; set; } = [];

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        LCA_Id = (int)dr["LCA_Id"];
        // Convert.ToDateTime also accepts a string or any other convertible value, not only a
        // boxed DateTime. ToString on the reference id turns DBNull into an empty string.
        LCA_DateCreated = Convert.ToDateTime(dr["LCA_DateCreated"]);
        LCA_ReferenceId = dr["LCA_ReferenceId"].ToString();
        IsActive = (bool)dr["LCA_Active"];
    }
}
