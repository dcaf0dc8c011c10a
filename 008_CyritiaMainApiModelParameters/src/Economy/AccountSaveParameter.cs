/*
 * Wraps one Account instance in mod, which stays null until assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class AccountSaveParameter
    {
        public Account mod { get; set; }
    }
}
