/*
 * Records the outcome of one route optimization run: its success, exception text, violations,
 * counts, timing and the RoutingModes value used. It has no DataRow loader and no constructor, so
 * Violations and Exception stay null until assigned.
 */
namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class OptimizationReport : ModelBase
{
    /// <summary>
    /// Members take implicit values from 0 upward in declaration order, so inserting or reordering
    /// them changes the number behind any stored or serialized Mode.
    /// </summary>
    public enum RoutingModes
    {
        AutomaticCalculateETA,
        AutomaticCalculateOrder,
        ManualCalculateEta,
        ManualCalculateOrder,
        AutomaticMultipleVehicles,
        ManualMultipleVehicles,
        ShortestTime,
        ShortestDistance,
        Economic,
        PullToFront,
        FuzzyLevel2,
        FuzzyLevel1,
        EtaMode,
        OrderMode,
        ManualEtaMode,
        ManualOrderMode,
        MultiMode,
        ManualMultiMode,
    }

    public int VHC_Id { get; set; }
    public int EMP_Id { get; set; }
    public DateTime TimeStamp { get; set; }
    public string Exception { get; set; }
    public List<string> Violations { get; set; }
    public bool Starting { get; set; }
    public bool Success { get; set; }
    public int ShipmentsRouted { get; set; }
    public DateTime? LastEta { get; set; }
    public int AverageMinutesToSpare { get; set; }
    public RoutingModes Mode { get; set; }
    public long ExecutionTime { get; set; }
}
