/*
 * Pairs OFF_Id with CCT_Id in a plain settable parameter object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class CorrectionCommentTypeDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int CCT_Id { get; set; }
    }
}
