/*
 * Records one allowed follow-on status for a delivery status. It carries a lock flag, flags for
 * which kinds of assignment are allowed, and flags for what the step requires. Load reads every
 * column and marks the instance as checked.
 */
using System.Data;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model.Settings.LifeCycle;

public class DeliveryValidNext : ModelBase
{
    public int DVN_Id { get; set; }
    public int DVN_DSI_Id { get; set; }
    public int DVN_STS_Id { get; set; }
    public bool DVN_Locked { get; set; }

    /// <summary>
    /// Condition Never makes System.Text.Json write this property even under options that skip
    /// default values. The constructor sets it true, so an omitted false would come back as true
    /// when the object is rebuilt through the parameterless constructor.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public bool DVN_AllowsDriver { get; set; }

    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public bool DVN_AllowsSubcontractor { get; set; }

    public bool DVN_AllowsRoute { get; set; }
    public bool DVN_RequiresResource { get; set; }

    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public bool DVN_RequiresRoute { get; set; }

    public bool DVN_RequiresPod { get; set; }
    public bool DVN_Checked { get; set; }

    /// <summary>
    /// The three flags marked JsonIgnore(Never) start true, and every other flag starts false. Load
    /// overwrites all of them.
    /// </summary>
    public DeliveryValidNext()
    {
        DVN_RequiresRoute = true;
        DVN_AllowsDriver = true;
        DVN_AllowsSubcontractor = true;
    }

    public DeliveryValidNext(DataRow dr) : this()
    {
        Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        DVN_Id = (int)dr["DVN_Id"];
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);

        DVN_Checked=true;
        DVN_DSI_Id = (int)dr["DVN_DSI_Id"];
        DVN_STS_Id = (int)dr["DVN_STS_Id"];
        DVN_Locked = (bool)dr["DVN_Locked"];
        DVN_AllowsDriver = (bool)dr["DVN_AllowsDriver"];
        DVN_AllowsSubcontractor = (bool)dr["DVN_AllowsSubcontractor"];
        DVN_AllowsRoute = (bool)dr["DVN_AllowsRoute"];
        DVN_RequiresResource = (bool)dr["DVN_RequiresResource"];
        DVN_RequiresRoute = (bool)dr["DVN_RequiresRoute"];
        DVN_RequiresPod = (bool)dr["DVN_RequiresPod"];
    }
}
