/*
 * Reads and writes element text in an XML settings document, using slash-separated paths relative
 * to the root element. XmlDoc remembers the path it loaded from, and XmlCtrl.Save needs that path,
 * so SetXmlText can only save after a successful Load. SetXmlText creates missing elements along
 * the path, sets the text and immediately writes the whole document back.
 */
using System;
using System.IO;
using System.Xml;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// 設定 XML の読み取り。パスはルート要素からの相対（例 "OptionCommon/SeasonEffect"）。
    /// </summary>
    public class XmlDoc : XmlDocument
    {
        /// <summary>読んだファイル</summary>
        public string FilePath { get; private set; }

        /// <summary>ファイルを読む。ない・壊れていれば false。</summary>
        public new bool Load(string filePath)
        {
            try
            {
                // The bool Load hides XmlDocument.Load with new, so it runs only when called
                // through an XmlDoc or XmlCtrl reference.
                base.Load(filePath);
                // Set only after a successful parse, so a failed load keeps the previous path.
                FilePath = filePath;
                return true;
            }
            catch (Exception)
            {
                // Any exception, from a missing file to malformed XML, becomes false.
                return false;
            }
        }

        /// <summary>要素の文字列。要素がなければ false で、text はそのまま。</summary>
        public bool GetText(string path, ref string text)
        {
            // Before a successful load, DocumentElement is null and the lookup is skipped.
            XmlNode node = (null == DocumentElement) ? null : DocumentElement.SelectSingleNode(path);
            if (null == node)
            {
                return false;
            }
            // InnerText joins all descendant text, so an element with children returns their
            // combined text.
            text = node.InnerText;
            return true;
        }
    }

    /// <summary>
    /// ツールの設定 XML（AdminConsoleConfig.xml、オプションファイル）の読み書き。
    /// SetXmlText は値を変えて読んだファイルへすぐ書き戻す。
    /// </summary>
    public class XmlCtrl : XmlDoc
    {
        /// <summary>要素の文字列（GetText と同じ）</summary>
        public bool GetXmlText(string path, ref string text)
        {
            return GetText(path, ref text);
        }

        /// <summary>要素の文字列（GetText と同じ）</summary>
        public bool GetXmlText2(string path, ref string text)
        {
            return GetText(path, ref text);
        }

        /// <summary>要素の値を変えてファイルに保存する。要素がなければ作る。</summary>
        public bool SetXmlText(string path, string text)
        {
            if (null == DocumentElement)
            {
                return false;
            }
            XmlNode node = DocumentElement;
            // Walks one segment at a time: for "OptionCommon/SeasonEffect", a missing OptionCommon
            // is created first, then SeasonEffect is created inside it.
            foreach (string name in path.Split('/'))
            {
                // Each segment is evaluated as an XPath expression against the current node, and
                // only the first match is followed.
                XmlNode child = node.SelectSingleNode(name);
                if (null == child)
                {
                    child = node.AppendChild(CreateElement(name));
                }
                node = child;
            }
            // Setting InnerText replaces any child elements of the target with a single text node.
            node.InnerText = text;
            return Save();
        }

        /// <summary>読んだファイルへ書き戻す</summary>
        public bool Save()
        {
            if (string.IsNullOrEmpty(FilePath))
            {
                return false;
            }
            try
            {
                base.Save(FilePath);
                return true;
            }
            catch (IOException)
            {
                // Only IOException becomes false; other exceptions from the save reach the caller.
                return false;
            }
        }
    }
}
