/*
 * Menu item that carries one camera group's data: parallel arrays of equipment ids, types and
 * names, camera ids, channels and names, plus a group sequence number. All values are fixed at
 * construction and exposed read-only.
 */
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    internal class GroupListMenuItem : ToolStripMenuItem
    {
        private int[] _equipmentId;
        private int[] _equipmentType;
        private string[] _equipmentName;
        private int[] _cameraId;
        private int[] _cameraCh;
        private string[] _cameraName;
        private int _groupSeq;

        /// <summary>
        /// Stores the array references exactly as passed, without copying them or checking that
        /// their lengths match.
        /// </summary>
        public GroupListMenuItem(int[] equipmentId, int[] equipmentType, string[] equipmentName, int[] cameraId, int[] cameraCh, string[] cameraName, int groupSeq)
        {
            this._equipmentId = equipmentId;
            this._equipmentType = equipmentType;
            this._equipmentName = equipmentName;
            this._cameraId = cameraId;
            this._cameraCh = cameraCh;
            this._cameraName = cameraName;
            this._groupSeq = groupSeq;
        }

		public int[] EquipmentId { get { return this._equipmentId; } }
		public int[] EquipmentType { get { return this._equipmentType; } }
		public string[] EquipmentName { get { return this._equipmentName; } }
		public int[] CameraId { get { return this._cameraId; } }
		public int[] CameraCh { get { return this._cameraCh; } }
		public string[] CameraName { get { return this._cameraName; } }
		public int GroupSeq { get { return this._groupSeq; } }
    }
}
