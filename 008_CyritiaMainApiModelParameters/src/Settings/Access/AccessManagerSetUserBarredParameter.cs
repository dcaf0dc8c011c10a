/*
 * Holds OFF_Id, USR_Id and a USR_Barred flag that defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings.Access
{
    public class AccessManagerSetUserBarredParameter
    {
        public int OFF_Id { get; set; }
        public int USR_Id { get; set; }
        public bool USR_Barred { get; set; }

    }
}
