/*
 * Holds OFF_Id and a falling flag, which defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class NotificationTypeChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }
}
