/*
 * Builds an image cache item from a DataRow: the row supplies id, name, raw bytes and dimensions,
 * while OFF_Id comes from the caller, and both the DataRow constructor and Load end in
 * LoadAsSearchResult.
 */
namespace Cyritia.Main.Model.Cache
{
    using System.Data;

    public class Image : CacheItemModelBase
    {
        public byte[] IMG_Data { get; set; }
        public int IMG_Width { get; set; }
        public int IMG_Height { get; set; }

        public Image()
            : base()
        {
        }

        public Image(DataRow dr, int OFF_Id)
            : base()
        {
            this.Load(dr, OFF_Id);
        }

        /// <summary>
        /// Each column is cast directly, so a DBNull in IMG_Data, IMG_Width or IMG_Height throws
        /// InvalidCastException and stops the load.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr, int OFF_Id)
        {
            this.OFF_Id = OFF_Id;
            this.Id = (int)dr["IMG_Id"];
            this.Name = (string)dr["IMG_Name"];
            this.IMG_Data = (byte[])dr["IMG_Data"];
            this.IMG_Width = (int)dr["IMG_Width"];
            this.IMG_Height = (int)dr["IMG_Height"];
        }

        public void Load(DataRow dr, int OFF_Id)
        {
            this.LoadAsSearchResult(dr, OFF_Id);
        }
    }
}
