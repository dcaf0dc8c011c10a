/*
 * Bundles OFF_Id, CCT_Id and an Up flag into one parameter object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class CorrectionCommentTypeChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int CCT_Id { get; set; }
        public bool Up { get; set; }
    }
}
