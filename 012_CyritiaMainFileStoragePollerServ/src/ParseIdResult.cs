namespace Cyritia.Main.FileStorage.PollerService
{
    public class ParseIdResult
    {
        /// <summary>
        /// The order id from the file name, or else from the freight bill lookup; 0 when neither
        /// gives one, and always 0 for an assignment list.
        /// </summary>
        public int DEL_Id { get; set; }
        public string FreightBill { get; set; }
        public string AssignmentListId { get; set; }
    }
}
