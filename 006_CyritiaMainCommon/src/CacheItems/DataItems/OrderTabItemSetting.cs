using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    /// <summary>
    /// Width setting of one item of an order form tab. It is built without session data, so the
    /// shared widths are loaded (no user or machine); NewDesign is set by the form that shows it.
    /// </summary>
    public class OrderTabItemSetting : DataItem
    {
        private int _ORS_Width;
        private int _ORS_WidthNew;

        public int ORS_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("ORS_Id"); } } }
        public int ORS_Width { get { return _ORS_Width; } private set { if (_ORS_Width != value) { _ORS_Width = value; OnPropertyChanged("ORS_Width"); } } }
        public int ORS_WidthNew { get { return _ORS_WidthNew; } private set { if (_ORS_WidthNew != value) { _ORS_WidthNew = value; OnPropertyChanged("ORS_WidthNew"); } } }

        public bool NewDesign { get; set; }

        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            ORS_Id = (int)dr["ORS_Id"];
            ORS_Width = (int)dr["ORS_Width"];
            ORS_WidthNew = (int)dr["ORS_WidthNew"];
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetOrderTabItemSettings(OFF_Id, 0, 0, 0, null);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetOrderTabItemSettings(OFF_Id, 0, id, 0, null);
        }
    }
}
