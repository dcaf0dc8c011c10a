/*
 * Contract for PriceCollectionCalculation records, which are created and listed within a PLI_Id
 * and otherwise addressed by PCC_Id.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface IPriceCollectionCalculation
    {
        /// <summary>
        /// GetNew and Search both take a PLI_Id, while GetSingle and the other calls need only
        /// PCC_Id.
        /// </summary>
        PriceCollectionCalculation GetNew(int OFF_Id, int PLI_Id);
        bool SetActive(int OFF_Id, int PCC_Id, bool PCC_Active);
        bool ChangeOrder(int OFF_Id, int PCC_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool CheckDelete(int OFF_Id, int PCC_Id);
        bool Delete(int OFF_Id, int PCC_Id);
        List<PriceCollectionCalculation> Search(int OFF_Id, int PLI_Id, bool activeOnly);
        PriceCollectionCalculation GetSingle(int OFF_Id, int PCC_Id);
        void Save(PriceCollectionCalculation mod);
    }
}
