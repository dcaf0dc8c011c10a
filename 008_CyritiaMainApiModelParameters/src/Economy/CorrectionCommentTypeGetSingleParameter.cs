/*
 * Pairs OFF_Id with CCT_Id; unset ints keep their zero default.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class CorrectionCommentTypeGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int CCT_Id { get; set; }
    }
}
