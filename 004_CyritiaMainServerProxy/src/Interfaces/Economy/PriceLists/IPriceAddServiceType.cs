/*
 * Declares add-service type maintenance per SEL_Id, including links from each type to allowed
 * PST_Id service types and the copying of one type, or of a whole SEL_Id set, to another SEL_Id.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists
{
    public interface IPriceAddServiceType
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        bool SetName(int OFF_Id, int PAT_Id, string PAT_Name);

        DataSet GetAllSingle(int OFF_Id, int PAT_Id);

        string GetAddServiceTypeDescription(int OFF_Id, int PAT_Id);

        DataSet GetAllServiceTypes(int OFF_Id, int SEL_Id);

        /// <summary>
        /// A single method with an Allow bool serves both granting and withdrawing a PAT_Id and
        /// PST_Id pair.
        /// </summary>
        bool SetAllowedServiceType(int OFF_Id, int PAT_Id, int PST_Id, bool Allow);

        DataSet GetAllowedServiceTypes(int OFF_Id, int PAT_Id);

        DataSet GetAll(int OFF_Id, int SEL_Id);

        DataSet GetSingle(int OFF_Id, int PAT_Id);

        /// <summary>
        /// The three trailing bools are positional and easy to swap, so keep to the declared order
        /// or use named arguments.
        /// </summary>
        int Save(int OFF_Id, int PAT_Id, int PAT_SEL_Id, string PAT_Name, string PAT_Descr, bool PAT_DisplayInMenu, bool PAT_AvailInternet, bool PAT_AvailableInMobileDevice);
        bool CheckDelete(int OFF_Id, int PAT_Id);
        bool Delete(int OFF_Id, int PAT_Id);
        bool ChangeOrderAlpha(int OFF_Id, int ItemId);
        bool ChangeOrder(int OFF_Id, int PAT_Id, bool Up);
        bool SetActive(int OFF_Id, int PAT_Id, bool PAT_Active);
        bool SetDefault(int OFF_Id, int PAT_Id);
        int Copy(int OFF_Id, int PAT_Id, int SEL_Id_To);
        bool CopyRoot(int OFF_Id, int SEL_Id_From, int SEL_Id_To);
        bool ChangeOrderDrag(int OFF_Id, int PAT_Id_Move, int PAT_Id_Target);
    }
}
