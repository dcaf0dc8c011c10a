/*
 * Exposes an economic unit's id, name, code and description, plus its active and default flags,
 * all read-only.
 */
namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public interface IEconomicUnit
    {
        int EU_Id { get; }

        string EU_Name { get; }

        string EU_Code { get; }

        string EU_Descr { get; }

        bool EU_Active { get; }

        bool EU_Default { get; }
    }
}
