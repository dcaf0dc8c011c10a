/*
 * Declares the ShipmentType operations for an OFF_Id: toggle active, check and perform deletion,
 * reorder one step or alphabetically, search with an activeOnly flag, save, and fetch one. There
 * is no create-new member.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

public interface IShipmentType
{
    bool SetActive(int OFF_Id, int REG_Id, bool REG_Active);
    bool CheckDelete(int OFF_Id, int REG_Id);
    bool Delete(int OFF_Id, int REG_Id);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);
    bool ChangeOrder(int OFF_Id, int REG_Id, bool up);
    List<ShipmentType> Search(int OFF_Id, bool activeOnly);
    void Save(ShipmentType mod);
    ShipmentType GetSingle(int OFF_Id, int STY_Id);
}
