/*
 * Pairs OFF_Id with CCT_Id; both ints stay zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class CorrectionCommentTypeCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int CCT_Id { get; set; }
    }
}
