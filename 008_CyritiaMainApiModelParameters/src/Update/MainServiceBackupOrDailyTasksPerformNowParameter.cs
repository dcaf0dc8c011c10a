/*
 * Holds a single backup flag, false unless set, and has no OFF_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters.Update
{
    public class MainServiceBackupOrDailyTasksPerformNowParameter
    {
        public bool backup { get; set; }
    }
}
