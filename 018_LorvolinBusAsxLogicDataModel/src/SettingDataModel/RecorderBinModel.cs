using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// Model of the recorder bin screen elements
    /// </summary>
    public class RecorderBinModel
    {
        /// <summary>
        /// File path for importing the bin file
        /// </summary>
        private string _binFilePath;

        /// <summary>
        /// Decoding information for importing the bin file
        /// </summary>
        private RecProperties _binProperties;

        /// <summary>
        /// Reader for importing the bin file
        /// </summary>
        private DataFileCtrl _binFileReader;

        /// <summary>
        /// Gets or sets File path for importing the bin file
        /// </summary>
        public string BinFilePath
        {
            get
            {
                // Not marked Serializable, unlike the other setting models, because it holds a
                // reader object for the import.
                return this._binFilePath;
            }

            set
            {
                this._binFilePath = value;
            }
        }

        /// <summary>
        /// Gets or sets Decoding information for importing the bin file
        /// </summary>
        public RecProperties BinProperties
        {
            get
            {
                // The decoding information and the reader are stored as given; this model does not
                // create or dispose them.
                return this._binProperties;
            }

            set
            {
                this._binProperties = value;
            }
        }

        /// <summary>
        /// Gets or sets Reader for importing the bin file
        /// </summary>
        public DataFileCtrl BinFileReader
        {
            get
            {
                // The reader reference is shared with whoever set it, so disposing it elsewhere
                // affects this model.
                return this._binFileReader;
            }

            set
            {
                this._binFileReader = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether RecorderMode is SecureMode
        /// </summary>
        public bool IsRecorderSecMode { get; set; }
    }
}
