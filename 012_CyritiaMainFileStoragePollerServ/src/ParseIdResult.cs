namespace Cyritia.Main.FileStorage.PollerService
{
    public class ParseIdResult
    {
        /// <summary>
        /// Not set or read in the code shown; the result is built in a part of the class not shown
        /// here.
        /// </summary>
        public int DEL_Id { get; set; }
        public string FreightBill { get; set; }
        public string AssignmentListId { get; set; }
    }
}
