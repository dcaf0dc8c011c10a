/*
 * Holds the inputs of one price lookup: OFF_Id, PCC_Id and a NodaTime date, then optional keys and
 * two optional unit quantities.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Prices
{
    public class PriceGetGenericPriceParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
        public LocalDate date { get; set; }
        /// <summary>
        /// From, To and Address variants repeat for the PZO, HUB and RDI keys; each is nullable, so
        /// an omitted key is null rather than 0.
        /// </summary>
        public int? PZO_Id_From { get; set; }
        public int? PZO_Id_To { get; set; }
        public int? PZO_Id_Address { get; set; }
        public int? HUB_Id_From { get; set; }
        public int? HUB_Id_To { get; set; }
        public int? HUB_Id_Address { get; set; }
        public int? PVT_Id { get; set; }
        public int? MAS_Id { get; set; }
        public int? RDI_Id_From { get; set; }
        public int? RDI_Id_To { get; set; }
        public int? RDI_Id_Address { get; set; }
        public int? TAR_Id { get; set; }
        public int? PRO_Id { get; set; }
        public int? ADT_Id { get; set; }
        /// <summary>
        /// Nullable decimals numbered 1 and 2, like the MultipleResultsUnit flags below, which are
        /// plain bools and default to false.
        /// </summary>
        public decimal? UnitQuantity1 { get; set; }
        public decimal? UnitQuantity2 { get; set; }
        public bool MultipleResultsUnit1 { get; set; }
        public bool MultipleResultsUnit2 { get; set; }
    }
}
