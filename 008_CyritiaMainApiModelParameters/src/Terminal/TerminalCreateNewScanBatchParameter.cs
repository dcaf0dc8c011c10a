/*
 * Holds only an OFF_Id, which reads 0 when left unset.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Terminal
{
	public class TerminalCreateNewScanBatchParameter
    {
        public int OFF_Id { get; set; }
    }
}
