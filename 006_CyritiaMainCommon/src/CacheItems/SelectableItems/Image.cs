/*
 * Wraps one cached image record as a bindable item. Load copies the id, name, image bytes and
 * dimensions from a Model.Cache.Image into properties whose private setters raise a change
 * notification only when the value differs. Id and Name are stored on base-class members, while
 * data, width and height are written into the base's _model object. GetData forwards the office id
 * and the requested ids to the cache source, and IMG_WidthAndHeight builds a display string from
 * the two dimensions.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server;
using Cyritia.Main.Server.Interfaces;
using System.Collections.Generic;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class Image : CacheItem<Model.Cache.Image>
    {
        public int IMG_Id
        {
            get { return this.Id; }
            private set
            {
                if (this.Id != value)
                {
                    this.Id = value;
                    this.OnPropertyChanged("IMG_Id");
                }
            }
        }
        public string IMG_Name
        {
            get { return this.Name; }
            private set
            {
                if (this.Name != value)
                {
                    this.Name = value;
                    this.OnPropertyChanged("IMG_Name");
                }
            }
        }
        /// <summary>
        /// The inequality check compares array references, so assigning a different array with
        /// identical bytes still counts as a change and raises the notification.
        /// </summary>
        public byte[] IMG_Data
        {
            get { return this._model.IMG_Data; }
            private set
            {
                if (this._model.IMG_Data != value)
                {
                    this._model.IMG_Data = value;
                    this.OnPropertyChanged("IMG_Data");
                }
            }
        }
        public int IMG_Width
        {
            get { return this._model.IMG_Width; }
            private set
            {
                if (this._model.IMG_Width != value)
                {
                    this._model.IMG_Width = value;
                    this.OnPropertyChanged("IMG_Width");
                }
            }
        }
        public int IMG_Height
        {
            get { return this._model.IMG_Height; }
            private set
            {
                if (this._model.IMG_Height != value)
                {
                    this._model.IMG_Height = value;
                    this.OnPropertyChanged("IMG_Height");
                }
            }
        }
        /// <summary>
        /// Only OFF_Id and ids reach GetImages; parentIds plays no part in the lookup.
        /// </summary>
        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetImages(OFF_Id, ids);
        }
        /// <summary>
        /// IMG_Id and IMG_Name go to base Id and Name, the other three values into _model, and each
        /// setter notifies on its own, so one Load can raise up to five notifications.
        /// </summary>
        public override void Load(Model.Cache.Image model)
        {
            this.IMG_Id = model.Id;
            this.IMG_Name = model.Name;
            this.IMG_Data = model.IMG_Data;
            this.IMG_Width = model.IMG_Width;
            this.IMG_Height = model.IMG_Height;
        }
        /// <summary>
        /// Width 640 and height 480 give "640 x 480"; if either dimension is zero or negative, the
        /// result is an empty string.
        /// </summary>
        public string IMG_WidthAndHeight
        {
            get
            {
                if (IMG_Width > 0 && IMG_Height > 0)
                    return IMG_Width.ToString() + " x " + IMG_Height.ToString();

                return "";
            }
        }
    }
}
