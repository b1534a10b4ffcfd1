/*
 * Reads the list of fixed camera and recorder event ids and names from alarmlinkage.xml once, when
 * the singleton is first requested, and answers name lookups from that list. A load or parse error
 * is logged instead of thrown. Entries read before the error stay in the list, and the rest are
 * lost for the life of the process. GetFaceAlarmName rewrites a name for face matching mode before
 * it is compared.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// アラーム連動で使うカメラ・レコーダー固定イベントの一覧（aplxml\alarmlinkage.xml の AlarmInfo）
    /// </summary>
    public class AlarmLinkageManager
    {
        /// <summary>
        /// The path is built once, when the type is initialised, from the application XML folder.
        /// </summary>
        private static readonly string _fileName = ConstantManager.GetApplicationXmlPath() + @"\alarmlinkage.xml";
        private static object _syncRoot = new object();
        private static AlarmLinkageManager _instance;
        private readonly List<AlarmInfo> _alarms = new List<AlarmInfo>();

        private AlarmLinkageManager()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(_fileName);
                // GetElementsByTagName matches every "alarm" element at any depth, not only
                // children of one parent.
                foreach (XmlElement alarm in doc.GetElementsByTagName("alarm"))
                {
                    // int.Parse throws on a missing or non-numeric id, which ends the loop and
                    // jumps to the catch.
                    _alarms.Add(new AlarmInfo
                    {
                        AlarmID = int.Parse(alarm.GetAttribute("id"), CultureInfo.InvariantCulture),
                        AlarmName = alarm.GetAttribute("name"),
                    });
                }
            }
            catch (Exception ex)
            {
                // The instance is still created after an error, so Alarms may be empty or partial.
                APLog.Print("AlarmLinkageManager", APLog.LogLevel.Error, "alarmlinkage.xml : " + ex.Message);
            }
        }

        public static AlarmLinkageManager Instance
        {
            get
            {
                lock (_syncRoot)
                {
                    if (_instance == null) _instance = new AlarmLinkageManager();
                    return _instance;
                }
            }
        }

        /// <summary>固定イベントの一覧</summary>
        public List<AlarmInfo> Alarms
        {
            // The internal list itself is returned, so a caller that changes it changes it for
            // every user of the singleton.
            get { return _alarms; }
        }

        /// <summary>イベント種別の名称（未定義なら空文字）</summary>
        public string GetAsString(int alarmType)
        {
            // With duplicate ids, Find returns the first one in file order; an unknown id gives
            // "".
            AlarmInfo alarm = _alarms.Find(a => a.AlarmID == alarmType);
            return (alarm == null) ? "" : alarm.AlarmName;
        }

        /// <summary>
        /// 照合に使うアラーム名称：顔照合モード（mode が0以外）では "FACE MATCHING" を "FACE ALARM" と同じに扱う
        /// </summary>
        public string GetFaceAlarmName(string alarmName, int mode)
        {
            if (alarmName == null || mode == 0) return alarmName;
            // Replace is ordinal and case-sensitive; for example, "FACE MATCHING 2" with mode 1
            // becomes "FACE ALARM 2", while with mode 0 it is returned unchanged.
            return alarmName.Replace("FACE MATCHING", "FACE ALARM");
        }
    }
}
