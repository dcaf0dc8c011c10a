/*
 * Wraps one AccountsReceivableGroup instance in mod, null until assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class AccountsReceivableGroupSaveParameter
    {
        public AccountsReceivableGroup mod { get; set; }
    }
}
