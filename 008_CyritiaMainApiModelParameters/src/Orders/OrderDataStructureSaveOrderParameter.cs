/*
 * Wraps a whole Delivery in del together with settings: USR_Id, several flags, a message type,
 * EDT_Id, an optional Guid and a calling-source string.
 */
using System;
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureSaveOrderParameter
    {
        public Delivery del { get; set; }
        public int USR_Id { get; set; }
        /// <summary>
        /// Nullable, so a caller can leave validation unspecified as null instead of choosing true
        /// or false.
        /// </summary>
        public bool? validateNewOrder { get; set; }
        public int externalChangeSource { get; set; }
        public bool clearValidation { get; set; }
        public string messageType { get; set; }
        public int EDT_Id { get; set; }
        public bool reply { get; set; }
        /// <summary>
        /// Nullable Guid, so it can be left out as null rather than carrying Guid.Empty.
        /// </summary>
        public Guid? partnerGuid_EdiImport { get; set; }
        public bool savePrices { get; set; }
        public bool failIfNewerChangeExists { get; set; }
        public string callingSource { get; set; }
    }
}
