using System;
using System.Linq;
using Cyritia.Main.Model;

namespace Cyritia.Main.Common.ViewModel
{
    /// <summary>
    /// ViewModels mapping 1:1 with Models
    /// First inheritens from ViewModelBase which inherents from ObservableObject which implements INotifyPropertyChanged, INotifyPropertyChanging
    /// ViewModels may only inherit from classes which inherit directlly or indierctly from ViewModelBase
    /// </summary>
    public abstract class ViewModelBaseWithModel : ViewModelBaseWithoutModel
    {
        /// <summary>
        ///  Action that causes that view model data will be syncronized with the DB. 
        ///  SInce we decided that customer would not have changed his Id than similar approach to the ocean ID lookup is used. 
        ///  If all used properties are used in snychronization then this will be true and there should be no need for any ID neither for new entity (Add action) on client nor for rerefernce update 
        /// </summary>
        public abstract int Id { get; set; }

        public abstract ModelBase Model { get; }

        public abstract void Load(ModelBase model);

        //Displayed and used when only one level or items is available
        public virtual int? Order { get; set; }

        /// <summary>
        /// Setting true on an item with no pending action turns it into Modify; an existing Add or
        /// Delete is kept.
        /// </summary>
        public override bool DataChanged
        {
            get
            {
                return base.DataChanged;
            }
            set
            {
                // The base is updated before the save action so listeners see the flag even when
                // Model is null.
                base.DataChanged = value;

                //If no save action define and user enter data -> modificiration
                if (value == true && Model != null && Model.SaveAction == ModelBase.SaveActions.Nothing)
                {
                    Model.SaveAction = ModelBase.SaveActions.Save;
                }
            }
        }
    }
}
