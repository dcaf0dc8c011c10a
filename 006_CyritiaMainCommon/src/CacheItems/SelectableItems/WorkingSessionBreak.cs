/*
 * A break inside a working session: its id in the base Id, the owning session's id in the base
 * ParentId, a start time and an optional end time. The three fetch methods call
 * GetWorkingSessionBreaks with office, session id and break id, filling whichever argument the
 * overload has and passing 0 for the others.
 */
using System;
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{

    public class WorkingSessionBreak : SelectableItem
    {        
        private DateTime _WSB_StartBreak;
        private DateTime? _WSB_EndBreak;

        public int WSB_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("WSB_Id"); } } }

        public int WSB_WSE_Id { get { return ParentId; } private set { if (ParentId != value) { ParentId = value; OnPropertyChanged("WSB_WSE_Id"); } } }

        public DateTime WSB_StartBreak { get { return _WSB_StartBreak; } private set { if (_WSB_StartBreak != value) { _WSB_StartBreak = value; OnPropertyChanged("WSB_StartBreak"); } } }

        public DateTime? WSB_EndBreak { get { return _WSB_EndBreak; } private set { if (_WSB_EndBreak != value) { _WSB_EndBreak = value; OnPropertyChanged("WSB_EndBreak"); } } }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
           return cacheDataSource.GetWorkingSessionBreaks(OFF_Id,0,0);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
           // The parent key is decoded to a single session id with Util.GetIdFromKey.
           int WSE_Id = Util.GetIdFromKey(parentKey);
           return cacheDataSource.GetWorkingSessionBreaks(OFF_Id, WSE_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
           return cacheDataSource.GetWorkingSessionBreaks(OFF_Id, 0, id);
        }

        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            WSB_Id = (int)dr["WSB_Id"];
            WSB_WSE_Id = (int)dr["WSB_WSE_Id"];
            WSB_StartBreak = (DateTime)dr["WSB_StartBreak"];
            // The start time is cast directly and throws on DBNull; the end time may be null and
            // is read through the nullable-date helper.
            WSB_EndBreak = Util.CheckForNullableDate(dr["WSB_EndBreak"]);
       }
    }
}
