/*
 * Wraps one BankAccount instance in mod, which stays null until assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class BankAccountSaveParameter
    {
        public BankAccount mod { get; set; }
    }
}
