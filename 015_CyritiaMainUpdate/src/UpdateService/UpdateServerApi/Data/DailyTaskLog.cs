/*
 * Holds one record of a daily task step: whether it was performed, its boolean result, any error
 * text, and optional start and end times.
 */
namespace Cyritia.Main.Update.UpdateService.UpdateServerApi.Data
{
    public class DailyTaskLog
    {
        public int Step { get; set; }
        public System.DateTime Created { get; set; }
        public bool Performed { get; set; }
        public bool Result { get; set; }
        public string ErrorMessage { get; set; }
        public System.Nullable<System.DateTime> StartTime { get; set; }
        public System.Nullable<System.DateTime> EndTime { get; set; }
    }
}
