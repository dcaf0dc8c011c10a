/*
 * Wraps one ConsignmentGroup model in mod, null until assigned, and has no OFF_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class ConsignmentGroupSaveParameter
    {
        public Cyritia.Main.Model.ConsignmentGroup mod { get; set; }
    }
}
