/*
 * Declares the operations on records identified by a PCC_Id within an OFF_Id: manual and
 * alphabetical reordering, activation, default selection, renaming, copying, and deletion with a
 * separate pre-check. Reads return untyped DataSets. Implementations also expose their database
 * access and a settable ParentId.
 */
using Cyritia.Main.Server.Interfaces;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy.PriceLists
{
    public interface IPriceCollectionCalculation
    {
        IDatabaseAccess DatabaseAccess { get; }
        int ParentId { get; set; }

        bool ChangeOrderAlpha(int OFF_Id, int x);
        bool ChangeOrder(int OFF_Id, int PCC_Id, bool up);
        bool CheckDelete(int OFF_Id, int PCC_Id);
        bool Delete(int OFF_Id, int PCC_Id);
        DataSet GetAll(int OFF_Id, int PCO_Id);
        DataSet GetAllSingle(int OFF_Id, int PCC_Id);
        bool SetActive(int OFF_Id, int PCC_Id, bool PCC_Active);
        bool SetDefault(int OFF_Id, int PCC_Id);
        bool SetName(int OFF_Id, int PCC_Id, string PCC_Name);
        /// <summary>
        /// Copy sends the record identified by PCC_Id to a PCO_Id target, while Copy2 sends it to a
        /// PLI_Id target.
        /// </summary>
        bool Copy(int OFF_Id, int PCC_Id, int PCO_Id_To);
        bool Copy2(int OFF_Id, int PCC_Id, int PLI_Id_To);
    }
}
