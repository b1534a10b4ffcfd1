/*
 * Copies the option-default block out of the console's config XML into a separate options file in
 * a given folder, and lets callers test for that file or delete it. SaveFile reads the source line
 * by line as UTF-16, gathers the lines between the opening and closing OptionDefaultValue tags,
 * and writes them under an XML declaration inside an xml_data element.
 */
using System;
using System.IO;
using System.Text;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    public class OptionDataClass
    {
        private const string XML_ADMINCONSOLE_FILENAME = "AdminConsoleConfig.xml";
        private const string XML_ADMINOPTION_FILENAME = "AdminConsoleOption.xml";

        /// <summary>
        /// Resolves to UTF-16 little-endian; it is used for both reading and writing, which matches
        /// the UTF-16 declaration written at the top of the output.
        /// </summary>
        private const string XML_ENCODE = "Unicode";

        private const string OPTION_INIT_START = "<OptionDefaultValue>";
        private const string OPTION_INIT_END = "</OptionDefaultValue>";

        private const string OPTION_XML_DATA_START = "<xml_data>";
        private const string OPTION_XML_DATA_END = "</xml_data>";

        private const string OPTION_XML_HEAD = "<?xml version=\"1.0\" encoding=\"UTF-16\"?>";

        public void SaveFile(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            string sLine = string.Empty;        //書き込み用
            string str;            //読み込み用

            //オプションデータをAdminConsoleConfig.xmlから取得する。
            bool flag = false;
            string filePath = AcCommon.SharedInstance.DataPath + "\\" + XML_ADMINCONSOLE_FILENAME;

            //Unicodeで開く。
            using (StreamReader srReader = new StreamReader(filePath, Encoding.GetEncoding(XML_ENCODE)))
            {
                // Tags are matched against the whole trimmed line, so a tag that shares its line
                // with other text is not recognised.
                while ((str = srReader.ReadLine()) != null)
                {
                    //<OptionDefaultValue>"か""かどうかを判定する。
                    if (str.Trim() == OPTION_INIT_START)
                    {
                        flag = true;            //あった場合にtrue
                        // The line after the start tag is consumed here and then tested against
                        // the end tag, so a start tag followed directly by the end tag collects
                        // nothing.
                        str = srReader.ReadLine();//読み飛ばして、次の行から読込を行う。
                    }
                    if (str.Trim() == OPTION_INIT_END)
                    {
                        break;                  //</OptionDefaultValue>"か""かどうかを判定する。あればbreak
                    }
                    if (flag == true)           //フラグが立っている場合、取得データを格納する
                    {
                        // An empty sLine means nothing has been collected yet, so blank lines at
                        // the start of the block are dropped; later lines are joined with CRLF.
                        if (sLine == string.Empty)
                        {
                            sLine = str;
                        }
                        else
                        {
                            sLine = sLine + "\r\n" + str;
                        }
                    }
                }
            }
            // When no option lines were found, the output file is neither created nor overwritten,
            // and any existing options file keeps its old content.
            if (!string.IsNullOrEmpty(sLine))
            {
                String optionsPath = path + "\\" + XML_ADMINOPTION_FILENAME;
                //Unicodeで書き込む。
                using (StreamWriter swWriter = new StreamWriter(optionsPath, false, Encoding.GetEncoding(XML_ENCODE)))
                {
                    swWriter.WriteLine(OPTION_XML_HEAD);
                    swWriter.WriteLine(OPTION_XML_DATA_START);
                    swWriter.WriteLine(sLine);
                    swWriter.WriteLine(OPTION_XML_DATA_END);
                }
            }
        }

        /// <summary>
        /// 指定のパスに管理コンソールオプションファイルが存在するかどうかを判定する
        /// </summary>
        /// <param name="path">ファイルをチェックする場所</param>
        /// <returns>true : 存在する, false : 存在しない</returns>
        public bool ExistFile(string path)
        {
            string filePath = Path.Combine(path, XML_ADMINOPTION_FILENAME);
            bool exists = File.Exists(filePath);
            return exists;
        }

        /// <summary>
        /// 管理コンソールオプションファイルを削除する
        /// </summary>
        /// <param name="path">ファイルが存在するディレクトリパス</param>
        public void DeleteFile(string path)
        {
            string filePath = Path.Combine(path, XML_ADMINOPTION_FILENAME);
            // File.Delete does nothing when the file is absent, but it throws if the directory
            // itself does not exist.
            File.Delete(filePath);
        }
    }
}
