/*
 * Carries OFF_Id, CCT_Id and a CCT_Active value that defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class CorrectionCommentTypeSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int CCT_Id { get; set; }
        public bool CCT_Active { get; set; }
    }
}
