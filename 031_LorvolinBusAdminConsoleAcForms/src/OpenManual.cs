/*
 * Picks a language for the user manual and the function list, builds both PDF paths under the data
 * folder's Manual subfolder from wording strings, and opens each one through the shell. The
 * country destination chooses Japanese or English, and for China a flag in the console config XML
 * must also be set to switch to Chinese. A missing file or a launch failure shows a localized
 * error dialog rather than throwing.
 */
using System.IO;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    public class OpenManual
    {
        private const string XML_ADMINCONSOLE_FILENAME = "AdminConsoleConfig.xml";
        /// <summary>
        /// Only the exact text "1" under this node selects the Chinese files; any other value,
        /// empty text or a failed read keeps the English IDs.
        /// </summary>
        private const string XML_PATH_CH_CHECKFLAG = "CountryIsCh";

        /// <summary>
        /// Wording. Combined elements of AC_MANUAL_PDF_NOTIFY and AC_FUNCLIST_PDF_NOTIFY.
        /// </summary>
        protected enum eWordIDs
        {
            /// <summary>
            /// These values are wording IDs, not file names: Wording.GetWord turns each into the
            /// base name, and ".pdf" is appended to it.
            /// </summary>
            defManualPdfFile_ja = 110000070,
            defManualPdfFile_en = 110000071,
            defManualPdfFile_zh = 110000072,
            defFuncListPdfFile_ja = 110000073,
            defFuncListPdfFile_en = 110000074,
            defFuncListPdfFile_zh = 110000075,

            lblStartupError = 140000210,            //エラー　 // グループ名: AcWordDllFormWords_AcCommonWords
            msgErrLaunchApp = 140000212,            //通知画面を起動できませんでした。//

        };

        public static void Open()
        {
            //====================
            // 適切なマニュアルファイルを求める
            //====================
            XmlCtrl xmlCtrl = new XmlCtrl();
            // English is the default, so any destination not matched by the switch below opens the
            // English files.
            int aWordId_File_Manual = (int)eWordIDs.defManualPdfFile_en;
            int aWordId_File_FuncList = (int)eWordIDs.defFuncListPdfFile_en;
            //日本設定
            switch (AcCommon.SharedInstance.CountryDestinationType)
            {
                case AcCommon.SystemAdmin.CountryDestinationTypes.Dest_Japan:
                    aWordId_File_Manual = (int)eWordIDs.defManualPdfFile_ja;
                    aWordId_File_FuncList = (int)eWordIDs.defFuncListPdfFile_ja;
                    break;
                // For China the config file must load; if it does not, the method returns at once,
                // opening no PDF and showing no dialog.
                case AcCommon.SystemAdmin.CountryDestinationTypes.Dest_China:
                    //AdminConsoleConfig.xmlからの情報
                    if (!xmlCtrl.Load(Path.Combine(AcCommon.SharedInstance.DataPath, XML_ADMINCONSOLE_FILENAME)))
                    {
                        //ファイルがない場合
                        return;
                    }
                    string outString = string.Empty;
                    //Info_Configフォルダ配下のAdminConsoleConfig.xmlよりチャイナフラグの設定状態を取得する。
                    if (xmlCtrl.GetXmlText(XML_PATH_CH_CHECKFLAG, ref outString))
                    {
                        if (!string.IsNullOrEmpty(outString))
                        {
                            if (outString == "1")
                            {
                                aWordId_File_Manual = (int)eWordIDs.defManualPdfFile_zh;
                                aWordId_File_FuncList = (int)eWordIDs.defFuncListPdfFile_zh;
                            }
                        }
                    }
                    break;
            }
            //--------------------
            //ロード経路を指定します。名称は日英中の３種類用意されているので、適切な１つを選択し、経路を連結します。
            // <ロードする経路文字列> = AcCommon.SharedInstance.DataPath \ Manual \ PDFファイル
            //--------------------
            string wordStr_ManualPDF = AcCommon.SharedInstance.Wording.GetWord(aWordId_File_Manual) + ".pdf";
            string wordedStr_FuncListPDF = AcCommon.SharedInstance.Wording.GetWord(aWordId_File_FuncList) + ".pdf";
            // Example: if GetWord returns X for the manual ID and DataPath is D, the manual opened
            // is D\Manual\X.pdf.
            string path = Path.Combine(AcCommon.SharedInstance.DataPath, "Manual");
            string targetStr_ManualPDF_adress = Path.Combine(path, wordStr_ManualPDF);
            string targetStr_FuncListPDF_adress = Path.Combine(path, wordedStr_FuncListPDF);

            //--------------------
            //シェル起動
            //--------------------
            try
            {
                // The two files are checked separately, so a missing manual still lets the
                // function list be tried; if both are missing, two identical dialogs appear.
                if (File.Exists(targetStr_ManualPDF_adress))
                {
                    // If Process.Start throws here, control jumps to the catch below and the
                    // function list is never attempted.
                    System.Diagnostics.Process.Start(targetStr_ManualPDF_adress);
                }
                else
                {
                    string title = AcCommon.SharedInstance.Wording.GetWord((int)eWordIDs.lblStartupError);  //"エラー"
                    string message = AcCommon.SharedInstance.Wording.GetWord((int)eWordIDs.msgErrLaunchApp);  //"通知画面を起動できませんでした。"
                    MessageBox.Show(message, title,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                if (File.Exists(targetStr_FuncListPDF_adress))
                {
                    System.Diagnostics.Process.Start(targetStr_FuncListPDF_adress);

                }
                else
                {
                    string title = AcCommon.SharedInstance.Wording.GetWord((int)eWordIDs.lblStartupError);  //"エラー"
                    string message = AcCommon.SharedInstance.Wording.GetWord((int)eWordIDs.msgErrLaunchApp);  //"通知画面を起動できませんでした。"
                    MessageBox.Show(message, title,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            catch
            {
                // A missing file and an exception use the same title and message, so the dialog
                // does not tell the two cases apart.
                string title = AcCommon.SharedInstance.Wording.GetWord((int)eWordIDs.lblStartupError);  //"エラー"
                string message = AcCommon.SharedInstance.Wording.GetWord((int)eWordIDs.msgErrLaunchApp);  //"通知画面を起動できませんでした。"
                MessageBox.Show(message, title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

    }
}
