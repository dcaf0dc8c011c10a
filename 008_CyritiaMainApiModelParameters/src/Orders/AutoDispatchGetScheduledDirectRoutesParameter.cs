/*
 * Holds OFF_Id and the same _From and _To address groups as AutoDispatchGetDirectRoutesParameter,
 * but has no ROU_Date or instanceDays.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class AutoDispatchGetScheduledDirectRoutesParameter
    {
        public int OFF_Id { get; set; }

        public int COU_Id_From { get; set; }

        public string ZipCode_From { get; set; }

        public string City_From { get; set; }

        public string Street_From { get; set; }

        /// <summary>
        /// The _To members mirror the _From members one for one.
        /// </summary>
        public int COU_Id_To { get; set; }

        public string ZipCode_To { get; set; }

        public string City_To { get; set; }

        public string Street_To { get; set; }
    }
}
