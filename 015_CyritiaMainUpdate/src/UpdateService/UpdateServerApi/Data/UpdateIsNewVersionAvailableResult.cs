/*
 * Holds the answer to a version check: whether and when to update, which steps to run, the Android
 * version, and several feature flags.
 */
namespace Cyritia.Main.Update.UpdateService.UpdateServerApi.Data
{
    public class UpdateIsNewVersionAvailableResult
    {
        public bool UpdateNow { get; set; }
        public System.Nullable<System.DateTime> UpdateTime { get; set; }
        public int[] UpdateSteps { get; set; }
        public int CUU_Id { get; set; }
        public UpdatePdaVersion AndroidVersion { get; set; }
        public bool LastUpdateFailed { get; set; }
        public bool KeepAlive { get; set; }
        public bool MapNGuideEnabled { get; set; }
        public bool MapNGuideMultiRoutingEnabled { get; set; }
    }
}
