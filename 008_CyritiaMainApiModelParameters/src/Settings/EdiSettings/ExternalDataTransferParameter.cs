/*
 * Request-parameter holders for external data transfers, one class per request shape. Most pair
 * OFF_Id with EDT_Id and at most one flag. The last two wrap a full ExternalDataTransfer in mod
 * instead. The classes hold no logic, so omitted values read as 0 for ints, false for bools and
 * null for mod.
 */
using NodaTime;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings.EdiSettings
{
    public class ExternalDataTransferGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
    public class ExternalDataTransferSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int EDT_Id { get; set; }
        public bool EDT_Active { get; set; }
    }
    public class ExternalDataTransferCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int EDT_Id { get; set; }
    }
    public class ExternalDataTransferDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int EDT_Id { get; set; }
    }
    public class ExternalDataTransferChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int EDT_Id { get; set; }
        /// <summary>
        /// A single bool chooses between two directions. False is also what an omitted field
        /// yields.
        /// </summary>
        public bool Up { get; set; }
    }
    public class ExternalDataTransferChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// Only OFF_Id and a direction flag; no item id is sent, unlike the single-item order
        /// change above.
        /// </summary>
        public bool falling { get; set; }
    }
    public class ExternalDataTransferSearchParameter
    {
        public int OFF_Id { get; set; }
        public bool activeOnly { get; set; }
    }
    public class ExternalDataTransferGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int EDT_Id { get; set; }
    }
    public class ExternalDataTransferSaveParameter
    {
        /// <summary>
        /// Same shape as the example-file class below. Only the type name tells the two apart.
        /// </summary>
        public ExternalDataTransfer mod { get; set; }
    }
    public class ExternalDataTransferSaveExampleFileParameter
    {
        public ExternalDataTransfer mod { get; set; }
    }
}
