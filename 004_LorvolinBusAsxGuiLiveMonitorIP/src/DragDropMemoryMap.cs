/*
 * Passes the dragged camera and the drag effect between live-monitor processes through one file.
 * WriteMemoryMap serializes an Entry into the file, ReadMemoryMap restores it, and ClearMemoryMap
 * deletes it. Reading does not consume the entry, so it stays readable until it is cleared or
 * overwritten.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// ドラッグ＆ドロップの受け渡し：ライブモニタの各プロセス間で、ドラッグ中のカメラ（機器モデル）と効果を共有する。
    /// </summary>
    public static class DragDropMemoryMap
    {
        // Shared by every live-monitor process of this user: a small file in the temp folder stands for the named memory map.
        private static readonly string MapPath = Path.Combine(Path.GetTempPath(), "Lorvolin.LiveMonitorIP.DragDrop.map");
        /// <summary>
        /// This lock only orders calls within one process. Another process may write while this one
        /// reads; the catch in ReadMemoryMap absorbs that case.
        /// </summary>
        private static readonly object _syncRoot = new object();

        /// <summary>
        /// BinaryFormatter needs this attribute. EquipmentModel and everything it references must
        /// also be serializable, or Serialize throws.
        /// </summary>
        [Serializable]
        private class Entry
        {
            public EquipmentModel Model;
            public DragDropEffects Effect;
        }

        public static void WriteMemoryMap(EquipmentModel model, DragDropEffects effect)
        {
            lock (_syncRoot)
            {
                // File.Create truncates any existing file. I/O and serialization errors propagate
                // to the caller.
                using (FileStream stream = File.Create(MapPath))
                {
                    new BinaryFormatter().Serialize(stream, new Entry { Model = model, Effect = effect });
                }
            }
        }

        public static bool ReadMemoryMap(out EquipmentModel model, out DragDropEffects effect)
        {
            model = null;
            effect = DragDropEffects.None;
            lock (_syncRoot)
            {
                if (!File.Exists(MapPath))
                {
                    return false;
                }
                try
                {
                    using (FileStream stream = File.OpenRead(MapPath))
                    {
                        Entry entry = (Entry)new BinaryFormatter().Deserialize(stream);
                        model = entry.Model;
                        effect = entry.Effect;
                        return true;
                    }
                }
                catch (Exception)
                {
                    // A half-written, unreadable or vanished file reads as nothing being dragged.
                    return false;
                }
            }
        }

        public static void ClearMemoryMap()
        {
            lock (_syncRoot)
            {
                File.Delete(MapPath);
            }
        }
    }
}
