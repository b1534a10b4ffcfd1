/*
 * Lists the streams offered on the mosaic screen; each call builds a new list holding CH1 to CH4
 * in that order.
 */
using System.Collections.Generic;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    public static partial class StreamModeCalculation
    {
        /// <summary>モザイク画面で選べるストリーム</summary>
        public static List<StreamType> GetStreamsAvailableForMosaic()
        {
            return new List<StreamType> { StreamType.CH1, StreamType.CH2, StreamType.CH3, StreamType.CH4 };
        }
    }
}
