/*
 * Carries OFF_Id, DME_Id and a computerName string that is null when left unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
    public class MobileSetDriverMessageHandledParameter
    {
        public int OFF_Id { get; set; }
        public int DME_Id { get; set; }
        public string computerName { get; set; }
    }
}
