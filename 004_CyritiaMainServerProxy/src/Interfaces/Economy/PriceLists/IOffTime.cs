/*
 * Declares off-time entries within an OTG_Id group: DataSet reads, a Save that returns an int, and
 * the usual delete, order, activity and default calls.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists
{
    public interface IOffTime
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        bool SetName(int OFF_Id, int OTI_Id, string OTI_Name);
        DataSet GetAllSingle(int OFF_Id, int OTI_Id);
        DataSet GetAll(int OFF_Id, int OTG_Id);
        DataSet GetSingle(int OFF_Id, int OTI_Id);
        /// <summary>
        /// The date and the times are NodaTime LocalDate and LocalTime values, which carry no time
        /// zone or offset; OTI_PriceFactor is a required decimal.
        /// </summary>
        int Save(
            int OFF_Id, 
            int OTI_Id, 
            int OTI_OTG_Id, 
            NodaTime.LocalDate OTI_Date, 
            NodaTime.LocalTime OTI_StartTime, 
            NodaTime.LocalTime OTI_EndTime, 
            decimal OTI_PriceFactor, 
            bool OTI_RepeatWeekday, 
            bool OTI_RepeatTime
            );
        bool CheckDelete(int OFF_Id, int OTI_Id);
        bool Delete(int OFF_Id, int OTI_Id);
        bool ChangeOrderAlpha(int OFF_Id, int ItemId);
        bool ChangeOrder(int OFF_Id, int OTI_Id, bool Up);
        bool SetActive(int OFF_Id, int OTI_Id, bool OTI_Active);
        bool SetDefault(int OFF_Id, int OTI_Id);
    }
}
