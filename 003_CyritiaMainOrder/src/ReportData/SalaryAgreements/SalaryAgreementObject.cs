namespace Cyritia.Main.Order.ReportData.SalaryAgreements {
    public class SalaryAgreementObject {
        /// <summary>
        /// Marks what the owning agreement's SaveToDb does with a child item.
        /// </summary>
        public enum States {
            Unchanged = 1,
            DoSave = 2,
            DoDelete = 3
        }
        /// <summary>
        /// New items start as Unchanged, so they are not saved until State is set to DoSave.
        /// </summary>
        public States State = SalaryAgreementObject.States.Unchanged;

        public int OFF_Id;
        public int SAA_Id;
    }
}
