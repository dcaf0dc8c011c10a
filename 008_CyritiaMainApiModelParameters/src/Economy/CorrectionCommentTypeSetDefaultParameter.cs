/*
 * Pairs OFF_Id with CCT_Id in one settable parameter object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class CorrectionCommentTypeSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int CCT_Id { get; set; }
    }
}
