/*
 * Gathers twenty-eight int ids, two decimals and one flag into a flat settable object with no
 * logic. Every id is a non-nullable int, so an id the caller never sets reads 0 and cannot be told
 * apart from an explicit zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class SalesLedgerGetAccountPreviewParameter
    {
        public int OFF_Id { get; set; }
        public int DEL_Id { get; set; }
        public int ASC_Id { get; set; }
        public int CUS_Id { get; set; }
        public int PVT_Id { get; set; }
        public int PAT_Id { get; set; }
        public int PET_Id { get; set; }
        public int MAS_Id { get; set; }
        public int PST_Id { get; set; }
        /// <summary>
        /// A second OFF_Id-named int kept separate from OFF_Id, so the two can carry different
        /// values in one request.
        /// </summary>
        public int OFF_Id_Resource { get; set; }
        public int EMP_Id { get; set; }
        public int VHC_Id { get; set; }
        public int SCO_Id { get; set; }
        public int CON_Id { get; set; }
        public int PLI_Id { get; set; }
        public int PCC_Id { get; set; }
        public int PAE_Id { get; set; }
        public int TAX_Id { get; set; }
        public int PPT_Id { get; set; }
        public int INI_Id { get; set; }
        public int BAT_Id { get; set; }
        public int CPR_Id { get; set; }
        public int APR_Id { get; set; }
        public int REG_Id { get; set; }
        public int ROU_Id { get; set; }
        public int STY_Id { get; set; }
        public int TRA_Id { get; set; }
        public int ACR_Id { get; set; }
        /// <summary>
        /// price and diffprice are separate non-nullable decimals; nothing here derives one from
        /// the other, and either reads 0m when unset.
        /// </summary>
        public decimal price { get; set; }
        public decimal diffprice { get; set; }
        /// <summary>
        /// Defaults to false when the caller leaves it unset.
        /// </summary>
        public bool invoice { get; set; }
    }
}
