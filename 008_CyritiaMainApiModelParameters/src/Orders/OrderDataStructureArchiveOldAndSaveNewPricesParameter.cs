/*
 * Bundles OFF_Id, six more integer ids and a list of Price objects into one settable request
 * object.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using System.Collections.Generic;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureArchiveOldAndSaveNewPricesParameter
    {
        public int OFF_Id { get; set; }

        public int DEL_Id { get; set; }

        public int PAS_Id { get; set; }

        public int PEX_Id { get; set; }

        public int DEX_Id { get; set; }

        public int PIT_Id { get; set; }

        public int DCO_Id { get; set; }

        /// <summary>
        /// There is no initializer, so this stays null unless a caller or deserializer assigns a
        /// list.
        /// </summary>
        public List<Price> prices { get; set; }
    }
}
