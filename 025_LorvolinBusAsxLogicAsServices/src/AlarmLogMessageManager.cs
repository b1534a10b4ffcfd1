/*
 * Loads alarm log message texts from an XML file into a lookup table and returns the text for a
 * given category, message ID, reason, MAC address and channel. The singleton loads the file when
 * it is first created. Later Load calls build a new table and swap it in whole, so GetMessage
 * looks up either the old table or the new complete one. Lookups build the same composite string
 * key that loading stored.
 */
using System.Collections.Generic;
using System.Xml;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// アラームログメッセージ管理 (Singleton): aplxml\alarmlogmessage.xml
    /// </summary>
    public class AlarmLogMessageManager
    {
        /// <summary>
        /// Resolved once, when the type is first initialized; a later change to the application XML
        /// path is not picked up.
        /// </summary>
        private static string _fileName = ConstantManager.GetApplicationXmlPath() + @"\alarmlogmessage.xml";

        private static AlarmLogMessageManager _instance;

        private static object _syncRoot = new object();

        /// <summary>キー (カテゴリ/メッセージID/要因/MAC/チャンネル) からメッセージ</summary>
        private Dictionary<string, string> _messages = new Dictionary<string, string>();

        /// <summary>
        /// インスタンス
        /// </summary>
        public static AlarmLogMessageManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        // Checked again inside the lock so that two threads racing on first access
                        // create and load only one instance; the instance is published only after
                        // Load returns, so if Load throws, _instance stays null and the next
                        // access tries again.
                        if (_instance == null)
                        {
                            AlarmLogMessageManager manager = new AlarmLogMessageManager();
                            manager.Load();
                            _instance = manager;
                        }
                    }
                }
                return _instance;
            }
        }

        private static string Key(int category, int msgId, int alarmReason, string macAddress, int channel)
        {
            // Joins the parts with '/', upper-casing the MAC so that its case doesn't matter and
            // treating null as empty: category 1, msgId 20, reason 3, mac "ab-cd", channel 2 gives
            // "1/20/3/AB-CD/2".
            return category + "/" + msgId + "/" + alarmReason + "/" + (macAddress ?? "").ToUpperInvariant() + "/" + channel;
        }

        /// <summary>
        /// メッセージ定義を読み込む
        /// </summary>
        public void Load()
        {
            Dictionary<string, string> messages = new Dictionary<string, string>();
            XmlDocument reader = new XmlDocument();
            reader.Load(_fileName);
            // category, msgid and reason must be integers, or int.Parse throws and the whole load
            // fails before the swap, leaving the previous table in place; a missing channel
            // attribute becomes 0, and a later element with the same key overwrites an earlier
            // one.
            foreach (XmlElement node in reader.GetElementsByTagName("message"))
            {
                string channel = node.GetAttribute("channel");
                messages[Key(int.Parse(node.GetAttribute("category")), int.Parse(node.GetAttribute("msgid")),
                    int.Parse(node.GetAttribute("reason")), node.GetAttribute("mac"),
                    channel.Length == 0 ? 0 : int.Parse(channel))] = node.GetAttribute("text");
            }
            _messages = messages;
        }

        /// <summary>
        /// メッセージを取得する
        /// </summary>
        /// <returns>定義がなければ null</returns>
        public string GetMessage(int category, int msgId, int alarmReason, string macAddress, int channel)
        {
            string message;
            return _messages.TryGetValue(Key(category, msgId, alarmReason, macAddress, channel), out message) ? message : null;
        }
    }
}
