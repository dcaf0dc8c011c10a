/*
 * Wraps one PaymentImport instance in mod, which stays null until assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class PaymentImportSaveParameter
    {
        public PaymentImport mod { get; set; }
    }
}
