/*
 * Loads an inter-company code cache item from ICC_ columns of a DataRow, taking OFF_Id, id, code,
 * name, description and active flag, with both the DataRow constructor and Load routing to
 * LoadAsSearchResult.
 */
namespace Cyritia.Main.Model.Cache
{
    using System.Data;

    public class InterCompanyCode : CacheItemModelBase
    {
        public string ICC_Descr { get; set; }

        public InterCompanyCode()
            : base()
        {
        }

        public InterCompanyCode(DataRow dr)
            : base()
        {
            this.Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.Id = (int)dr["ICC_Id"];
            this.Code = (string)dr["ICC_Code"];
            this.Name = (string)dr["ICC_Name"];
            // Cast directly, so a null ICC_Descr throws InvalidCastException and stops the load.
            this.ICC_Descr = (string)dr["ICC_Descr"];
            this.IsActive = (bool)dr["ICC_Active"];
        }

        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
        }
    }
}
