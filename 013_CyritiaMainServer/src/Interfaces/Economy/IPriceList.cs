/*
 * Contract for PriceList records per OFF_Id, adding drag-and-drop ordering and copying of a single
 * PriceCollectionCalculation into another list.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface IPriceList
    {
        PriceList GetNew(int OFF_Id);
        bool SetActive(int OFF_Id, int PLI_Id, bool PLI_Active);
        bool CheckDelete(int OFF_Id, int PLI_Id);
        bool Delete(int OFF_Id, int PLI_Id);
        bool ChangeOrder(int OFF_Id, int PLI_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<PriceList> Search(int OFF_Id, bool activeOnly);
        PriceList GetSingle(int OFF_Id, int PLI_Id);
        /// <summary>
        /// Save returns a Dictionary of int to int instead of nothing.
        /// </summary>
        Dictionary<int,int> Save(PriceList mod);
        bool CopySinglePriceCollectionCalculation(int OFF_Id, int PCC_Id, int PLI_Id_New);
        void SetDefault(int OFF_Id, int PLI_Id);
        /// <summary>
        /// Takes the PLI_Id to move and a target PLI_Id.
        /// </summary>
        bool ChangeOrderDragDrop(int OFF_Id, int PLI_Id_Move, int PLI_Id_Target);
    }
}
