/*
 * Wraps one cached form. FOR_Id and FOR_Name use the base Id and Name, and FOS_Id is read from
 * _model. Load copies OFF_Id, the id, the name and FOS_Id from a Model.Cache.Form, with each
 * setter notifying only when its value differs. GetData fetches forms for an OFF_Id and an id
 * list.
 */
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class Form : CacheItem<Model.Cache.Form>
    {
        public int FOR_Id 
        { 
            get => Id;
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged();
                }
            }
        }
        public string FOR_Name 
        { 
            get => Name;
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Unlike the id and name, this is stored in _model rather than on the base.
        /// </summary>
        public int FOS_Id 
        {
            get => _model.FOS_Id;
            private set
            {
                if (_model.FOS_Id != value)
                {
                    _model.FOS_Id = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// parentIds is not forwarded.
        /// </summary>
        public override List<Model.Cache.ResultContainer> GetData(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetForms(OFF_Id, ids);
        }

        public override void Load(Model.Cache.Form model)
        {
            OFF_Id = model.OFF_Id;
            FOR_Id = model.Id;
            FOR_Name = model.Name;
            FOS_Id = model.FOS_Id;
        }
    }
}
