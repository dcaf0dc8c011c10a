/*
 * Schedule kinds are numbered 1 to 5 explicitly, so default 0 is none of them.
 */
namespace Cyritia.Main.Model.Orders {
    public class ObjectSchedule {
        #region Nested

        public enum ObjectScheduleTypes {
            Daily = 1,
            Weekly = 2,
            Monthly = 3,
            Instance = 4,
            MonthlyInstance = 5,
        }
        #endregion Nested
    }
}
