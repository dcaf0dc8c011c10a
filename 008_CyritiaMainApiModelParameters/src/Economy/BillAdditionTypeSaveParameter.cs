/*
 * Wraps one BillAdditionType instance in mod, null until assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class BillAdditionTypeSaveParameter
    {
        public BillAdditionType mod { get; set; }
    }
}
