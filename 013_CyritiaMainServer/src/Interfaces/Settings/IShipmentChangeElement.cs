/*
 * Declares only create new, search with an activeOnly flag, fetch by SCE_Id, and save for
 * ShipmentChangeElement records. There are no activation, deletion or ordering members.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

public interface IShipmentChangeElement
{
    ShipmentChangeElement GetNew(int OFF_Id);



    List<ShipmentChangeElement> Search(int OFF_Id, bool activeOnly);
    ShipmentChangeElement GetSingle(int OFF_Id, int SCE_Id);

    void Save(ShipmentChangeElement mod);
}
