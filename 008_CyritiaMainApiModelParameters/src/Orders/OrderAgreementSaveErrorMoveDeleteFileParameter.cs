/*
 * Holds three integer keys, an EDE_Filename string and an IsHandled flag that is false unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementSaveErrorMoveDeleteFileParameter
    {
        public int OFF_Id { get; set; }
        public int EDE_Id { get; set; }
        public int EDE_EDT_Id { get; set; }
        public string EDE_Filename { get; set; }
        public bool IsHandled { get; set; }
    }
}
