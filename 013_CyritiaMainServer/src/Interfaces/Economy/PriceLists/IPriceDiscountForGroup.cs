/*
 * Declares listing PDI_Id records for one PLI_Id and CUC_Id as a DataSet, plus deletion by PDI_Id.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy.PriceLists
{
    public interface IPriceDiscountForGroup
    {
        DataSet GetAll(int OFF_Id, int PLI_Id, int CUC_Id);
        bool Delete(int OFF_Id, int PDI_Id);
    }
}
