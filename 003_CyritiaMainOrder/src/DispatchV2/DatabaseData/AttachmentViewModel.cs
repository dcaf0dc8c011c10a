/*
 * Wraps one Attachment record of a delivery for binding. Each stored field is a property that
 * reads and writes the record directly; when the value differs, it raises a change notification
 * and sets DataChanged. DEA_NoExport and the local Revoked flag notify without setting
 * DataChanged. UpdateData pushes a fresh record through those setters, so only fields that differ
 * raise notifications.
 */
using Cyritia.Main.Model.Dispatch;
using System;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData
{
    public class AttachmentViewModel : SyncChangesViewModel
    {
        /// <summary>
        /// The owning delivery, stored at construction.
        /// </summary>
        private readonly DeliveryViewModel _parent;
        /// <summary>
        /// All stored properties read and write this record rather than keeping their own values.
        /// </summary>
        private readonly Attachment _model;
        /// <summary>
        /// Kept on the wrapper only: it is not part of the record, and UpdateData does not touch
        /// it.
        /// </summary>
        private bool _revoked;

        public AttachmentViewModel(DeliveryViewModel parent, Attachment model)
        {
            _parent = parent;
            _model = model;
        }

        public int OFF_Id
        {
            get { return _model.OFF_Id; }
            set
            {
                if (_model.OFF_Id != value)
                {
                    _model.OFF_Id = value;
                    this.OnPropertyChanged("OFF_Id");
                    DataChanged = true;
                }
            }
        }
        public int DEA_Id
        {
            get { return _model.DEA_Id; }
            set
            {
                if (_model.DEA_Id != value)
                {
                    _model.DEA_Id = value;
                    this.OnPropertyChanged("DEA_Id");
                    DataChanged = true;
                }
            }
        }
        public int DEA_DEL_Id
        {
            get { return _model.DEA_DEL_Id; }
            set
            {
                if (_model.DEA_DEL_Id != value)
                {
                    _model.DEA_DEL_Id = value;
                    this.OnPropertyChanged("DEA_DEL_Id");
                    DataChanged = true;
                }
            }
        }
        public int DEA_FSF_Id
        {
            get { return _model.DEA_FSF_Id; }
            set
            {
                if (_model.DEA_FSF_Id != value)
                {
                    _model.DEA_FSF_Id = value;
                    this.OnPropertyChanged("DEA_FSF_Id");
                    DataChanged = true;
                }
            }
        }
        public int DEA_FFT_Id
        {
            get { return _model.DEA_FFT_Id; }
            set
            {
                if (_model.DEA_FFT_Id != value)
                {
                    _model.DEA_FFT_Id = value;
                    this.OnPropertyChanged("DEA_FFT_Id");
                    DataChanged = true;
                }
            }
        }
        /// <summary>
        /// Read from and written to the record like the DEA_ fields, and copied by UpdateData.
        /// </summary>
        public string FSF_OriginalFileName
        {
            get { return _model.FSF_OriginalFileName; }
            set
            {
                if (_model.FSF_OriginalFileName != value)
                {
                    _model.FSF_OriginalFileName = value;
                    this.OnPropertyChanged("FSF_OriginalFileName");
                    DataChanged = true;
                }
            }
        }
        public string DEA_Comment
        {
            get { return _model.DEA_Comment; }
            set
            {
                if (_model.DEA_Comment != value)
                {
                    _model.DEA_Comment = value;
                    this.OnPropertyChanged("DEA_Comment");
                    DataChanged = true;
                }
            }
        }
        public string DEA_TextData
        {
            get { return _model.DEA_TextData; }
            set
            {
                if (_model.DEA_TextData != value)
                {
                    _model.DEA_TextData = value;
                    this.OnPropertyChanged("DEA_TextData");
                    DataChanged = true;
                }
            }
        }
        /// <summary>
        /// UpdateData does not copy this field, so it keeps its current value across updates.
        /// </summary>
        public string DEA_Guid
        {
            get { return _model.DEA_Guid; }
            set
            {
                if (_model.DEA_Guid != value)
                {
                    _model.DEA_Guid = value;
                    this.OnPropertyChanged("DEA_Guid");
                    DataChanged = true;
                }
            }
        }
        /// <summary>
        /// Nullable comparison: going from a time to null counts as a change and sets DataChanged.
        /// </summary>
        public DateTime? DEA_CreateTime
        {
            get { return _model.DEA_CreateTime; }
            set
            {
                if (_model.DEA_CreateTime != value)
                {
                    _model.DEA_CreateTime = value;
                    this.OnPropertyChanged("DEA_CreateTime");
                    DataChanged = true;
                }
            }
        }
        /// <summary>
        /// Notifies without setting DataChanged, so a change to this flag alone leaves DataChanged
        /// as it was.
        /// </summary>
        public bool DEA_NoExport
        {
            get { return _model.DEA_NoExport; }
            set
            {
                if (_model.DEA_NoExport != value)
                {
                    _model.DEA_NoExport = value;
                    this.OnPropertyChanged("DEA_NoExport");
                }
            }
        }

        /// <summary>
        /// Same as DEA_NoExport: notification only, with DataChanged untouched.
        /// </summary>
        public bool Revoked
        {
            get { return _revoked; }
            set
            {
                if (_revoked != value)
                {
                    _revoked = value;
                    this.OnPropertyChanged("Revoked");
                }
            }
        }
        /// <summary>
        /// Copies the record's fields through the setters, so unchanged fields raise nothing. An
        /// incoming record that differs only in DEA_NoExport raises one notification but leaves
        /// DataChanged as it was.
        /// </summary>
        public void UpdateData(Attachment model)
        {
            OFF_Id = model.OFF_Id;
            DEA_Id = model.DEA_Id;
            DEA_DEL_Id = model.DEA_DEL_Id;
            DEA_FSF_Id = model.DEA_FSF_Id;
            DEA_FFT_Id = model.DEA_FFT_Id;
            DEA_Comment = model.DEA_Comment;
            DEA_TextData = model.DEA_TextData;
            DEA_CreateTime = model.DEA_CreateTime;
            DEA_NoExport = model.DEA_NoExport;
            FSF_OriginalFileName = model.FSF_OriginalFileName;
        }
    }
}
