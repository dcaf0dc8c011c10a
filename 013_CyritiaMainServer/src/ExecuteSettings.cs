using Microsoft.Data.SqlClient;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server
{
    /// <summary>
    /// Nastavení vykonání operace
    /// </summary>
    [DoNotCopy]
    public class ExecuteSettings
    {
        /// <summary>
        /// jestli má dotaz vykonat v rámci transakce nebo přímo proti databázi
        /// </summary>
        public bool ReadOnly { get; set; }

        /// <summary>
        /// timeout pro přiřazenou operaci, null - použije se defaultní SQL timeout
        /// </summary>
        public int? TimeoutSeconds{ get; set; }

        /// <summary>
        /// přiřazená transakce <see cref="SqlTransaction"/>
        /// </summary>
        public SqlTransaction? Transaction { get; set;}

        /// <summary>
        /// Počet opakování vykonání v případě vypršení času pro vykonání - defaultně 0
        /// </summary>
        public int? NumberOfRetriesOnTimeout { get; set; }

    }
}
