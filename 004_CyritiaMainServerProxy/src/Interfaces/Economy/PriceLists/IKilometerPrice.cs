/*
 * Declares the reading and saving of kilometre prices per PCC_Id. The price is typed object, so
 * the compiler accepts any value, including null or a boxed decimal.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists
{
    public interface IKilometerPrice
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataSet GetPrices(int OFF_Id, int PCC_Id);

        int Save(int OFF_Id, int PCC_Id, int PVT_Id, object PKP_KilometerPrice);

        bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id);
    }
}
