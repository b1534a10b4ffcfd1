using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// Model of the sequence parameters
    /// </summary>
    [Serializable]
    public class SequenceSettingInfoModel : GroupSettingModel
    {
        /// <summary>
        /// The sequence order
        /// </summary>
        private int _orderSeq;

        /// <summary>
        /// Gets or sets Sequence order
        /// </summary>
        public int OrderSeq
        {
            get
            {
                // Adds an order value to the inherited group fields so a sequence can list groups
                // in turn.
                return this._orderSeq;
            }

            set
            {
                this._orderSeq = value;
            }
        }
    }

    /// <summary>
    /// Model of the parameters indicating group association
    /// </summary>
    [Serializable]
    public class SequenceSettingModel
    {
        /// <summary>
        /// Collection of sequence setting
        /// </summary>
        private Collection<SequenceSettingInfoModel> _colSequenceSetting = new Collection<SequenceSettingInfoModel>();

        /// <summary>
        /// The sequence seq
        /// </summary>
        private int _sequenceSeq;

        /// <summary>
        /// The sequence name
        /// </summary>
        private string _sequenceName;

        /// <summary>
        /// The sequence detail
        /// </summary>
        private string _sequenceDetail;

        /// <summary>
        /// Gets or sets Sequence seq
        /// </summary>
        public int SequenceSeq
        {
            get
            {
                // The sequence number identifies the sequence; nothing here checks it for
                // uniqueness.
                return this._sequenceSeq;
            }

            set
            {
                this._sequenceSeq = value;
            }
        }

        /// <summary>
        /// Gets or sets Sequence name
        /// </summary>
        public string SequenceName
        {
            get
            {
                return this._sequenceName;
            }

            set
            {
                this._sequenceName = value;
            }
        }

        /// <summary>
        /// Gets or sets Sequence detail
        /// </summary>
        public string SequenceDetail
        {
            get
            {
                return this._sequenceDetail;
            }

            set
            {
                this._sequenceDetail = value;
            }
        }

        /// <summary>
        /// Gets or sets Sequence setting collection
        /// </summary>
        public Collection<SequenceSettingInfoModel> ColSequenceSetting
        {
            get
            {
                // The getter hands out the live collection; list position and OrderSeq both carry
                // ordering and are not kept in step here.
                return this._colSequenceSetting;
            }

            set
            {
                // Stored by reference with no copy, and null replaces the empty default
                // collection.
                this._colSequenceSetting = value;
            }
        }
    }
}
