/*
 * Declares get, save and delete for a free text message group, each addressed by office id and
 * group id.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Dispatching;

public interface IFreeTextMessageGroup
{
    FreeTextMessageGroup GetSingle(int OFF_Id, int FMG_Id);

    void Save(FreeTextMessageGroup mod);

    void Delete(int OFF_Id, int FMG_Id);
}
