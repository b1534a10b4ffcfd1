using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// Model of the parameters for the text display setting screen
    /// </summary>
    [Serializable]
    public class DispTextSettingModel
    {
        /// <summary>
        /// CMON Date and Time display flag
        /// </summary>
        private bool _dispTextFlag;

        /// <summary>
        /// CMON Date and time display font size
        /// </summary>
        private int _dispTextFontSize;

        /// <summary>
        /// CMON Date and time display position
        /// </summary>
        private int _dispTextPosition;

        /// <summary>
        /// PC-MOR display flag
        /// </summary>
        private bool _pcMorTextFlag;

        /// <summary>
        /// PC-MOR display position
        /// </summary>
        private int _pcMorTextPosition;

        /// <summary>
        /// Gets or sets CMON Date and time display flag
        /// </summary>
        public bool DispTextFlag
        {
            get
            {
                // The date and time flag only says whether to show the text; font size and
                // position are kept even when it is false.
                return this._dispTextFlag;
            }

            set
            {
                this._dispTextFlag = value;
            }
        }

        /// <summary>
        /// Gets or sets CMON Date and time display font size
        /// </summary>
        public int DispTextFontSize
        {
            get
            {
                // Font size is a plain int with no range check.
                return this._dispTextFontSize;
            }

            set
            {
                this._dispTextFontSize = value;
            }
        }

        /// <summary>
        /// Gets or sets CMON Date and time display position
        /// </summary>
        public int DispTextPosition
        {
            get
            {
                // Position is held as an int code; no mapping to screen locations is made here.
                return this._dispTextPosition;
            }

            set
            {
                this._dispTextPosition = value;
            }
        }

        /// <summary>
        /// Gets or sets PC-MOR display flag
        /// </summary>
        public bool PcMorDispTextFlag
        {
            get
            {
                // The privacy mask text has its own flag and position, separate from the date and
                // time text.
                return this._pcMorTextFlag;
            }

            set
            {
                this._pcMorTextFlag = value;
            }
        }

        /// <summary>
        /// Gets or sets PC-MOR display position
        /// </summary>
        public int PcMorDispTextPosition
        {
            get
            {
                // Held as an int code independent of the date and time position, so both may hold
                // the same value.
                return this._pcMorTextPosition;
            }

            set
            {
                this._pcMorTextPosition = value;
            }
        }
    }
}
