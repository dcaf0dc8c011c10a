/*
 * Declares a class with no members, so its instances carry no data.
 */
namespace Cyritia.Main.Api.Model.Parameters.Update
{
    public class MainServiceGetDailyTasksTimeAndPerformedTodayParameter
    {
    }
}
