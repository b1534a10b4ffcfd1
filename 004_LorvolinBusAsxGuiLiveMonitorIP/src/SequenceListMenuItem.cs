/*
 * Menu item that holds a sequence number and that sequence's collection of camera group models.
 * Both are set once in the constructor and returned unchanged through read-only properties.
 */
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    internal class SequenceListMenuItem : ToolStripMenuItem
    {
        private int _sequenceSeq;
        private Collection<CameraGroupModel> _seqCameraGroupData;
        public SequenceListMenuItem(int sequenceSeq, Collection<CameraGroupModel> seqCameraGroupData)
        {
            _sequenceSeq = sequenceSeq;
            _seqCameraGroupData = seqCameraGroupData;
        }

		public int SequenceSeq { get { return _sequenceSeq; } }
		public Collection<CameraGroupModel> SeqCameraGroupData { get { return _seqCameraGroupData; } }
    }
}
