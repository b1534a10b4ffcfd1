/*
 * Serializable holder for one equipment number; the EquiipmentId property, spelled as it stands,
 * reads and writes the private _equipmentId field.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>保留機器データ</summary>
    [Serializable()]
    public class HttpDlEquipDataModel
    {
        /// <summary>
        /// 機器番号
        /// </summary>
        private int _equipmentId;

        /// <summary>
        /// 機器番号
        /// </summary>
        public int EquiipmentId
        {
            get { return _equipmentId; }
            set { _equipmentId = value; }
        }
    }
}
