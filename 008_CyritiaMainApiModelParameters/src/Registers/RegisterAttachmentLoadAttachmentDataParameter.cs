/*
 * Holds an OFF_Id and a REA_Id, both of which read 0 until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class RegisterAttachmentLoadAttachmentDataParameter
    {
        public int OFF_Id { get; set; }

        public int REA_Id { get; set; }
    }
}
