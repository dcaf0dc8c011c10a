/*
 * Holds a non-nullable OFF_Id and six nullable integer ids (EMP_Id, VHC_Id, SUP_Id, SCO_Id,
 * CUS_Id, HUB_Id), each null until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class RegisterAttachmentGetAllParameter
    {
        public int OFF_Id { get; set; }
        public int? EMP_Id { get; set; }
        public int? VHC_Id { get; set; }
        public int? SUP_Id { get; set; }
        public int? SCO_Id { get; set; }
        public int? CUS_Id { get; set; }
        public int? HUB_Id { get; set; }
    }
}
