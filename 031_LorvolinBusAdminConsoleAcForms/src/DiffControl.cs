/*
 * Turns camera setting text, made of lines of "key,value", into tab-separated files with display
 * names. It writes either one file per camera or a single Before/After comparison sheet covering
 * several cameras. The constructor loads a tab-separated mapping table into four dictionaries
 * keyed by setting key: word ID, category text, output marker and a value-to-word-ID choice table.
 * If that load fails, every SaveCGIFile, SaveDiffFile and SaveCGIAndDiffFile overload returns
 * without writing. Each save path parses raw text with MakeSetDataDictionary, maps keys and values
 * to display text with Translation, then writes per-camera files or feeds DiffCheck, whose results
 * in m_diffData are written by SaveDiffFileExec. The CreateSave methods must run first, because
 * they set the directory fields that the writers combine paths from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// DIFFファイルの作成を担当するクラスです。
    /// </summary>
    public class DiffControl
    {
        private enum eErrMsg
        {
            Dummy = 0,
            lblTitleError = 110212002,
            ErrCGIFileSave = 77401005,
            ErrDiffFileSave = 77401006,
            ErrReadWordFile = 77401007,
        }

        /// <summary>
        /// Integer IDs handed to Wording.GetWord; the returned text names the Before and After
        /// subfolders and the comparison file, and fills the Before/After header cells.
        /// </summary>
        private enum eWordIDs
        {
            Dummy = 0,
            BeforDirectoryName = 77401000,
            AfterDirectoryName = 77401001,
            DiffFileName = 77401002,
            BeforWord = 77401003,
            AfterWord = 77401004,
            FontFaceName = 110000010,
            FontSize = 110000001,
        }

        /// <summary>
        /// 変換元のSETDATA情報を保持するファイル名を定数化します。
        /// </summary>
        private const string ASSOCIATE_FILENAME = "SetdataConvertInfo.csv";

        /// <summary>
        /// "SetdataKey"というキーを定数化します。
        /// </summary>
        private const string KEY_SETDATAKEY = "SetdataKey";

        /// <summary>
        /// "WordID"というキーを定数化します。
        /// </summary>
        private const string KEY_WORDID = "WordID";

        /// <summary>
        /// "Category"というキーを定数化します。
        /// </summary>
        private const string KEY_CATEGORY = "Category";

        /// <summary>
        /// "Output"というキーを定数化します。
        /// </summary>
        private const string KEY_OUTPUT = "Output";

        /// <summary>
        /// Key=SetdataKey、Value=WordIDとするDictionaryです。SETDATAKeyからWordIDの取り出しに使用します。
        /// </summary>
        private Dictionary<string, string> m_wordNumberDictionary = null;

        /// <summary>
        /// Key=SetdataKey、Value=カテゴリとするDictionaryです。SETDATAKeyから"カテゴリ"(Wording値)の取り出しに使用します。
        /// </summary>
        private Dictionary<string, string> m_categoryDictionary = null;

        /// <summary>
        /// Keyは、SetdataKey
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> m_choicesCorection = null;

        /// <summary>
        /// Key=SetdataKey、Value=表示指示をしている値とするDictionaryです。
        /// </summary>
        private Dictionary<string, string> m_outputDictionary = null;

        /// <summary>
        /// Diffファイル出力直前にのみ使用するデータです。
        /// 1つ目のストリングにはSetdataKeyを保管します。
        /// Dictionaryの中身は、
        /// keyにはカメラID、valueにはBefore/Afterの値を格納します。
        /// </summary>
        private Dictionary<string, Dictionary<Int32, List<string>>> m_diffData = null;
        /// <summary>
        /// Set by CreateSaveDiffDirctory or CreateSaveSetDataDirctory to the caller's selected
        /// path. It is the folder for the comparison file and for SaveCGIFileExec2 output, and the
        /// parent of the Before/After subfolders.
        /// </summary>
        private string m_directoryBasePath;
        /// <summary>
        /// Only CreateSaveCGIDirctory sets these two paths, by combining m_directoryBasePath with
        /// the word text for the folder name. SaveCGIFileExec callers read them afterwards.
        /// </summary>
        private string m_beforDirectoryPath;
        private string m_afterDirectoryPath;

        /// <summary>
        /// Holds the result of LoadWordingFile from the constructor; when false, the save methods
        /// return at their first line.
        /// </summary>
        private Boolean m_wordFileFlag = true;

        /// <summary>
        /// DiffControlのコンストラクタです。
        /// </summary>
        public DiffControl()
        {
            // 初期化
            m_wordNumberDictionary = new Dictionary<string, string>();
            // The dictionaries must exist before LoadWordingFile adds rows to them. Rows added
            // before a load error stay in them even though the flag then ends up false.
            m_categoryDictionary = new Dictionary<string, string>();
            m_choicesCorection = new Dictionary<string, Dictionary<string, string>>();
            m_outputDictionary = new Dictionary<string, string>();
            if (LoadWordingFile())
            {
                m_wordFileFlag = true;
            }
            else
            {
                m_wordFileFlag = false;
            }
        }


        /// <summary>
        /// 複数台分のSetdataResultのファイル入出力可能なメソッド(試験改良中)
        /// </summary>
        /// <param name="beforIPAdderDic">Befor用のIPAddressDictionary<CameraID、IPAddress></param>
        /// <param name="beforCGIResultDic">Befor用のCGIResultResponseDictionary<CameraID、CGIResultResponse></param>
        /// <param name="afterIPAdderDic">After用のIPAddressDictionary<CameraID、IPAddress></param>
        /// <param name="afterCGIResultDic">After用のCGIResultResponseDictionary<CameraID、CGIResultResponse></param>
        /// <param name="selectedPath">保存先フォルダー名</param>
        public void SaveCGIFile(Dictionary<int, string> beforIPAdderDic, Dictionary<int, string> beforCGIResultDic, Dictionary<int, string> afterIPAdderDic, Dictionary<int, string> afterCGIResultDic, string selectedPath)
        {

            // Without a loaded mapping table nothing is translated or written, not even an error
            // marker.
            if (m_wordFileFlag == false)
            {
                return;
            }

            // Null arguments are replaced by empty dictionaries, so the loop below runs zero times
            // instead of throwing.
            NullArgumentSupport(ref beforIPAdderDic, ref beforCGIResultDic, ref afterIPAdderDic, ref afterCGIResultDic);

            Boolean cgiSaveFlag = true;

            // Creates the base folder plus its Before and After subfolders; if that throws, no
            // camera file is attempted.
            if (!CreateSaveCGIDirctory(selectedPath))
            {
                CheckCGISaveFlag(false);
                return;
            }

            //SetdataResult付き返却値型CGIExecuteResponse専用Dictionaryです。Key=SetdataKey、Value=変換した値とします。
            Dictionary<String, List<string>> beforTranslatedDataDic = new Dictionary<String, List<string>>();
            Dictionary<String, List<string>> afterTranslatedDataDic = new Dictionary<String, List<string>>();

            // Camera order is the Before keys followed by any After-only keys, with duplicates
            // dropped, so each camera is visited once.
            List<Int32> iterator = MakeCameraIDIterator(beforIPAdderDic, afterIPAdderDic);

            foreach (int i in iterator)
            {
                Dictionary<string, string> beforSetdataDic;

                // Each side is handled on its own: a camera with no Before entry or a null Before
                // result still gets its After file if that side has data.
                if (beforCGIResultDic.ContainsKey(i))
                {
                    if (beforCGIResultDic[i] != null)
                    {
                        beforSetdataDic = MakeSetDataDictionary(beforCGIResultDic[i]);
                        beforTranslatedDataDic = Translation(beforSetdataDic);

                        // The file is named after the camera's IP address from the Before address
                        // map plus ".csv", so two cameras with the same address overwrite one
                        // file.
                        if (SaveCGIFileExec(m_beforDirectoryPath, beforIPAdderDic[i], beforTranslatedDataDic))
                        {
                        }
                        else
                        {
                            // One failed write does not stop the loop; the flag only records that
                            // at least one camera failed.
                            cgiSaveFlag = false;
                        }
                    }
                }

                Dictionary<string, string> afterSetdataDic;
                if (afterCGIResultDic.ContainsKey(i))
                {
                    if (afterCGIResultDic[i] != null)
                    {
                        afterSetdataDic = MakeSetDataDictionary(afterCGIResultDic[i]);
                        afterTranslatedDataDic = Translation(afterSetdataDic);

                        if (SaveCGIFileExec(m_afterDirectoryPath, afterIPAdderDic[i], afterTranslatedDataDic))
                        {
                        }
                        else
                        {
                            cgiSaveFlag = false;
                        }
                    }
                }
            }

            // The combined outcome of all writes is passed on once, after every camera has been
            // tried.
            CheckCGISaveFlag(cgiSaveFlag);
        }


        /// <summary>
        /// 1台分はSetdataResultのファイル入出力可能なメソッド(試験改良中)
        /// </summary>
        /// <param name="setdataResult">SetdataResult</param>
        /// <param name="selectedPath"></param>
        /// <param name="saveFileName"></param>
        public void SaveCGIFile(Dictionary<int, string> ipAdderDic, Dictionary<int, string> cgiResultDic, Dictionary<int, string> fileNameDic, string selectedPath)
        {

            // Returns early when the mapping table did not load, as every save overload does.
            if (m_wordFileFlag == false)
            {
                return;
            }

            // Only the address and result maps get null protection here; fileNameDic is handled
            // just below.
            NullArgumentSupport(ref ipAdderDic, ref cgiResultDic);

            // A null name map becomes empty, so any camera reaching the write below needs an entry
            // in it.
            if (fileNameDic == null)
            {
                fileNameDic = new Dictionary<int, string>();
            }

            Boolean cgiSaveFlag = true;

            //SetdataResult付き返却値型CGIExecuteResponse専用Dictionaryです。Key=SetdataKey、Value=変換した値とします。
            Dictionary<string, List<string>> translatedDataDic = new Dictionary<String, List<string>>();

            // Clears comparison data left over from an earlier call, although this path writes no
            // comparison file.
            m_diffData = new Dictionary<string, Dictionary<int, List<string>>>();

            // Only the base folder is created here; the Before/After subfolders are not needed
            // because files go straight into the selected path.
            if (!CreateSaveDiffDirctory(selectedPath))
            {
                CheckCGISaveFlag(false);
                return;
            }

            // Cameras are taken from the address map's keys; results whose ID has no address entry
            // are ignored.
            foreach (int i in ipAdderDic.Keys)
            {
                if (cgiResultDic.ContainsKey(i))
                {
                    Dictionary<string, string> setdataDic;
                    if (cgiResultDic[i] != null)
                    {
                        setdataDic = MakeSetDataDictionary(cgiResultDic[i]);
                        translatedDataDic = Translation(setdataDic);

                        // Writes into the base folder using the caller-supplied name plus ".csv"
                        // rather than the IP address.
                        if (SaveCGIFileExec2(m_directoryBasePath, fileNameDic[i], translatedDataDic))
                        {
  
                        }
                        else
                        {
                            // The loop continues to the next camera after a failed write.
                            cgiSaveFlag = false;
                        }
                    }
                }
            }

            CheckCGISaveFlag(cgiSaveFlag);
        }

        /// <summary>
        /// 複数台分のDiffデータ処理専用のファイル入出力メソッド(試験改良中)
        /// </summary>
        /// <param name="beforIPAdderDic">Before用のIPAddressDictionary<CameraID、IPAddress></param>
        /// <param name="beforCGIResultDic">Before用のCGIResultResponseDictionary<CameraID、CGIResultResponse></param>
        /// <param name="afterIPAdderDic">After用のIPAddressDictionary<CameraID、IPAddress></param>
        /// <param name="afterCGIResultDic">After用のCGIResultResponseDictionary<CameraID、CGIResultResponse></param>
        /// <param name="selectedPath">保存先フォルダー名</param>
        public void SaveDiffFile(Dictionary<int, string> beforIPAdderDic, Dictionary<int, string> beforCGIResultDic, Dictionary<int, string> afterIPAdderDic, Dictionary<int, string> afterCGIResultDic, string selectedPath)
        {

            // Without the mapping table no comparison can be translated, so the method returns at
            // once.
            if (m_wordFileFlag == false)
            {
                return;
            }

            // Null arguments become empty maps, so the camera loop and the file writer below see
            // no cameras instead of throwing.
            NullArgumentSupport(ref beforIPAdderDic, ref beforCGIResultDic, ref afterIPAdderDic, ref afterCGIResultDic);

            // Starts true and is replaced by the writer's return value after the loop.
            Boolean diffSaveFlag = true;

            //SetdataResult付き返却値型CGIExecuteResponse専用Dictionaryです。Key=SetdataKey、Value=変換した値とします。
            Dictionary<String, List<string>> beforTranslatedDataDic = new Dictionary<String, List<string>>();
            // These hold the translated data of the current camera only; each iteration reassigns
            // them before DiffCheck reads them.
            Dictionary<String, List<string>> afterTranslatedDataDic = new Dictionary<String, List<string>>();

            // DiffCheck accumulates into m_diffData across cameras, so it is reset here to keep an
            // earlier call's rows out of this file.
            m_diffData = new Dictionary<string, Dictionary<int, List<string>>>();

            // Lists, in visiting order, the cameras that had both a Before and an After result;
            // this order fixes the column pairs of the comparison file.
            List<int> diffIdList = new List<Int32>();

            // Only the base folder is needed because the comparison file sits directly in it.
            if (!CreateSaveDiffDirctory(selectedPath))
            {
                CheckDiffSaveFlag(false);
                return;
            }

            // Before keys first, then After-only keys, each once; cameras missing on one side are
            // dropped from the comparison below.
            List<int> iterator = MakeCameraIDIterator(beforIPAdderDic, afterIPAdderDic);
            foreach (int i in iterator)
            {
                // 取得で問題が出たらtrue
                bool isErr = false;

                // 取得したかを確認する
                if (beforCGIResultDic.ContainsKey(i))
                {
                    if (beforCGIResultDic[i] != null)
                    {
                        // 取得できた
                        Dictionary<string, string> setdataDic = MakeSetDataDictionary(beforCGIResultDic[i]);
                        // Translation applies the same rules to both sides, so the compared values
                        // are the display values, not the raw ones.
                        beforTranslatedDataDic = Translation(setdataDic);
                    }
                    else
                    {
                        // 取得できていない
                        isErr = true;
                    }
                }
                else
                {
                    // キーがなかった。つまり取ってきていない
                    isErr = true;
                }
                // A camera is checked on the After side even when the Before side already failed,
                // but isErr stays true either way.
                if (afterCGIResultDic.ContainsKey(i))
                {
                    if (afterCGIResultDic[i] != null)
                    {
                        // 取得できた
                        Dictionary<string, string> setdataDic = MakeSetDataDictionary(afterCGIResultDic[i]);
                        afterTranslatedDataDic = Translation(setdataDic);
                    }
                    else
                    {
                        // 取得できていない
                        isErr = true;
                    }
                }
                else
                {
                    // キーがなかった。つまり取ってきていない
                    isErr = true;
                }
                // Only cameras with usable results on both sides are compared and get columns; the
                // others leave no trace in the comparison file.
                if (isErr == false)
                {
                    // ここに来たときはCGIが取得できていて変換も可能だった
                    DiffCheck(beforTranslatedDataDic, afterTranslatedDataDic, i);
                    diffIdList.Add(i);
                }

            }

            // The file is written even when no camera qualified. In that case the two header lines
            // hold a single tab each and there are no data rows.
            diffSaveFlag = SaveDiffFileExec(diffIdList, afterIPAdderDic);

            CheckDiffSaveFlag(diffSaveFlag);
        }

        /// <summary>
        /// cgiとdiffで別々にファイル生成するバージョン
        /// </summary>
        /// <param name="beforIPAdderDic">Before用のIPAddressDictionary<CameraID、IPAddress></param>
        /// <param name="beforCGIResultDic">Before用のCGIResultResponseDictionary<CameraID、CGIResultResponse></param>
        /// <param name="afterIPAdderDic">After用のIPAddressDictionary<CameraID、IPAddress></param>
        /// <param name="afterCGIResultDic">After用のCGIResultResponseDictionary<CameraID、CGIResultResponse></param>
        /// <param name="selectedPath">保存先フォルダー名</param>
        public void SaveCGIAndDiffFile(Dictionary<int, string> beforIPAdderDic, Dictionary<int, string> beforCGIResultDic, Dictionary<int, string> afterIPAdderDic, Dictionary<int, string> afterCGIResultDic, string selectedPath)
        {

            // Returns at once when the mapping table did not load.
            if (m_wordFileFlag == false)
            {
                return;
            }

            // Null arguments become empty maps so the loop below runs zero times.
            NullArgumentSupport(ref beforIPAdderDic, ref beforCGIResultDic, ref afterIPAdderDic, ref afterCGIResultDic);

            // The two flags are tracked apart: per-camera file failures do not affect the
            // comparison file result, and the reverse.
            Boolean cgiSaveFlag = true; 
            Boolean diffSaveFlag = true; 

            //SetdataResult付き返却値型CGIExecuteResponse専用Dictionaryです。Key=SetdataKey、Value=変換した値とします。
            Dictionary<String, List<string>> beforTranslatedDataDic = new Dictionary<String, List<string>>();
            Dictionary<String, List<string>> afterTranslatedDataDic = new Dictionary<String, List<string>>();

            // Reset so that only cameras from this call appear in the comparison file.
            m_diffData = new Dictionary<string, Dictionary<int, List<string>>>();

            // Collects comparable cameras in visiting order to give the column order of the
            // comparison file.
            List<int> diffIdList = new List<Int32>();

            // Creates base, Before and After folders at once. A failure here reports only a
            // per-camera file failure and skips the comparison file too.
            if (!CreateSaveCGIDirctory(selectedPath))
            {
                CheckCGISaveFlag(false);
                return;
            }

            // Same visiting order as SaveDiffFile, so comparison columns line up with the cameras
            // written per side.
            List<int> iterator = MakeCameraIDIterator(beforIPAdderDic, afterIPAdderDic);

            foreach (int i in iterator)
            {
                // 取得で問題が出たらtrue
                bool isErr = false;

                // Each side is parsed and translated once; the result feeds both the per-camera
                // file and DiffCheck.
                Dictionary<string, string> beforSetdataDic;

                // A missing key and a null result both mark the camera as not comparable, while
                // the other side's file may still be written.
                if (beforCGIResultDic.ContainsKey(i))
                {
                    if (beforCGIResultDic[i] != null)
                    {
                        beforSetdataDic = MakeSetDataDictionary(beforCGIResultDic[i]);
                        beforTranslatedDataDic = Translation(beforSetdataDic);

                        // A write failure only clears cgiSaveFlag. The camera still joins the
                        // comparison if both results exist, because isErr tracks data, not files.
                        if (SaveCGIFileExec(m_beforDirectoryPath, beforIPAdderDic[i], beforTranslatedDataDic))
                        {
                        }
                        else
                        {
                            cgiSaveFlag = false;
                        }
                    }
                    else
                    {
                        // 取得できていない
                        isErr = true;
                    }
                }
                else
                {
                    // キーがなかった。つまり取ってきていない
                    isErr = true;
                }

                // Mirrors the Before branch for the After side.
                Dictionary<string, string> afterSetdataDic;
                if (afterCGIResultDic.ContainsKey(i))
                {
                    if (afterCGIResultDic[i] != null)
                    {
                        afterSetdataDic = MakeSetDataDictionary(afterCGIResultDic[i]);
                        afterTranslatedDataDic = Translation(afterSetdataDic);

                        // Writes into the After subfolder under the camera's IP from the After
                        // address map.
                        if (SaveCGIFileExec(m_afterDirectoryPath, afterIPAdderDic[i], afterTranslatedDataDic))
                        {
                        }
                        else
                        {
                            cgiSaveFlag = false;
                        }
                    }
                    else
                    {
                        // 取得できていない
                        isErr = true;
                    }
                }
                else
                {
                    // キーがなかった。つまり取ってきていない
                    isErr = true;
                }

                // Both sides were parsed, so DiffCheck can pair values key by key for this camera.
                if (isErr == false)
                {
                    // ここに来たときはCGIが取得できていて変換も可能だった
                    DiffCheck(beforTranslatedDataDic, afterTranslatedDataDic, i);
                    diffIdList.Add(i);
                }

            }

            // The comparison file is written after the loop, because its columns depend on the
            // full list of comparable cameras.
            diffSaveFlag = SaveDiffFileExec(diffIdList, afterIPAdderDic);

            // Both outcomes are passed on separately, per-camera files first, then the comparison
            // file.
            CheckCGISaveFlag(cgiSaveFlag);
            CheckDiffSaveFlag(diffSaveFlag);
        }

        #region ファイル読み込み処理
        /// <summary>
        /// ファイルを読み込みして、Dictionaryを取得する
        /// Key=SetdataKey、Value=WordIDのDictionaryを取得します。
        /// Key=SetdataKey、Value=カテゴリのDictionaryを取得します。
        /// Key=SetdataKey、Value=表示指示をしている値のDictionaryを取得します。
        /// </summary>
        private Boolean LoadWordingFile()
        {
            // Loads the mapping table: a header row naming columns, then one row per setting key
            // with word ID, category, output marker and optional choice pairs.
            String line;
            String[] elements = new String[0];
            Boolean ret = true;

            // The table is read from the application's data folder under the fixed file name.
            String path = System.IO.Path.Combine(AcCommon.SharedInstance.DataPath, ASSOCIATE_FILENAME);
            System.IO.StreamReader readFile = null;

            try
            {
                // Read as UTF-8 and split on tabs, not commas, despite the .csv extension.
                readFile = new System.IO.StreamReader(path, System.Text.Encoding.UTF8);

                // 1行目はヘッダ項目
                Int32 idxSetdataKey = -1;
                Int32 idxWordID     = -1;
                Int32 idxCategory   = -1;
                Int32 idxOutput     = -1;

                // An empty file makes ReadLine return null, so the Split below throws and the
                // catch turns the load into false.
                line = readFile.ReadLine();
                String[] items = line.Split('\t');
                // Columns are found by exact header text, so their order in the file is free;
                // unknown headers are ignored.
                for (int i = 0; i < items.Length; i++)
                {
                    if (items[i] == KEY_SETDATAKEY)
                    {
                        idxSetdataKey = i;
                    }
                    else if (items[i] == KEY_CATEGORY)
                    {
                        idxCategory = i;
                    }
                    else if (items[i] == KEY_OUTPUT)
                    {
                        idxOutput = i;
                    }
                    else if (items[i] == KEY_WORDID)
                    {
                        idxWordID = i;
                    }
                }
                // Returning here still runs the finally block, so the reader is closed and the
                // object stays unusable through m_wordFileFlag.
                if(idxSetdataKey < 0 ||idxWordID < 0 || idxCategory < 0 || idxOutput < 0)
                {
                    // いずれのキーがなかった
                    return false;
                }

                // 2行目以降の処理
                while ((line = readFile.ReadLine()) != null)
                {
                    // Blank lines, such as one after a final newline, would split into a single
                    // empty cell and fail the column indexing below.
                    if (line == "")
                    {
                        // 末の"\n"は読み飛ばす
                        continue;// 放置していると配列の要素外を参照してしまう
                    }

                    // A row with fewer cells than the highest header index throws
                    // IndexOutOfRangeException, which ends the whole load as false.
                    elements = line.Split('\t');

                    // Rows without a key or a word ID are skipped entirely, so such keys pass
                    // through Translation under their raw names and values.
                    if (elements[idxSetdataKey] == "")
                    {
                        continue;
                    }
                    if (elements[idxWordID] == "")
                    {
                        continue;
                    }

                    // 追加
                    m_wordNumberDictionary.Add(elements[idxSetdataKey], elements[idxWordID]);
                    // An empty category cell is stored as empty text so the writers still find an
                    // entry.
                    if (elements[idxCategory] == "")
                    {
                        m_categoryDictionary.Add(elements[idxSetdataKey], "");
                    }
                    else
                    {
                        try
                        {
                            // The category cell holds a numeric word ID. A non-numeric cell, or
                            // any failure in the lookup, is caught and stored as empty category
                            // text.
                            m_categoryDictionary.Add(elements[idxSetdataKey], AcCommon.SharedInstance.Wording.GetWord(Int32.Parse(elements[idxCategory])));
                        }
                        catch
                        {
                            m_categoryDictionary.Add(elements[idxSetdataKey], "");
                        }
                    }
                    // Stored raw; CheckDisuseItem treats an empty value as "do not output this
                    // key".
                    m_outputDictionary.Add(elements[idxSetdataKey], elements[idxOutput]);

                    // Cells after the Output column hold pairs of raw value and word ID. For
                    // example, cells "ON","1001","OFF","1002" become {"ON":"1001","OFF":"1002"}.
                    Int32 cursor = idxOutput + 1; // 変換元データが"Choices"列なので、次の列からデータが入っているはず
                    if (elements.Length > cursor && elements[cursor] != "")
                    {
                        // Choicesのデータがある場合はそれをまず対応表に入れる
                        Dictionary<String, String> choinceInfo = new Dictionary<string, string>();
                        // IPのように欠損(空データ)が入っているとこの先の対応は不可能なので欠損が入っていないことを確かめる
                        Int32 bitCursor = 0;
                        // Pair reading stops at the first empty value cell, so a gap ends the
                        // choice list at that point.
                        while (elements[cursor + bitCursor] != "")
                        {
                            // 取り扱いやすいように一旦値をDictionary化する
                            choinceInfo.Add(elements[cursor + bitCursor], elements[cursor + bitCursor + 1]);
                            bitCursor += 2;
                            // Stops when the row has no cell left for another pair. A value cell
                            // with no word-ID cell after it makes the index above throw, which
                            // fails the load.
                            if (!(elements.Length > cursor + bitCursor))
                            {
                                break;
                            }
                        }
                        // 値をDictionary化したやつをDictionaryのEntryValueにする
                        m_choicesCorection.Add(elements[idxSetdataKey], choinceInfo);
                    }
                }
            }
            catch (Exception e)
            {
                // ファイル読み込みに失敗
                ret = false;
            }
            finally
            {
                // Closing in finally covers normal completion, the early return for missing
                // headers, and exceptions.
                if (readFile != null)
                {
                    readFile.Close();
                }
            }

            return ret;
        }
        #endregion

        #region ファイル書き込み処理
        /// <summary>
        /// 保存先ディレクトリの作成処理を実施します。
        /// </summary>
        /// <param name="selectedPath">親ディレクトリ名</param>
        private Boolean CreateSaveCGIDirctory(string selectedPath)
        {
            // Sets m_directoryBasePath first, since both subfolder paths are combined from it.
            CreateSaveDiffDirctory(selectedPath);

            // Befor,Afterフォルダー作成　すでにフォルダーがある場合はスキップする
            try
            {

                // The subfolder name is the word text for BeforDirectoryName; an existing folder
                // is reused as is.
                m_beforDirectoryPath = Path.Combine(m_directoryBasePath, AcCommon.SharedInstance.Wording.GetWord((Int32)eWordIDs.BeforDirectoryName));
                if (Directory.Exists(m_beforDirectoryPath))
                {
                    //ディレクトリが存在しているときの処理
                }
                else
                {
                    //ディレクトリが無いのでつくる
                    Directory.CreateDirectory(m_beforDirectoryPath);
                }

                // Same handling for the After subfolder, under the same base path.
                m_afterDirectoryPath = Path.Combine(m_directoryBasePath, AcCommon.SharedInstance.Wording.GetWord((Int32)eWordIDs.AfterDirectoryName));
                if (Directory.Exists(m_afterDirectoryPath))
                {
                    //ディレクトリが存在しているときの処理
                }
                else
                {
                    //ディレクトリが無いのでつくる
                    Directory.CreateDirectory(m_afterDirectoryPath);
                }
            }
            catch
            {
                // Any failure in the name lookup, path combination or folder creation is reported
                // as false.
                return false;
            }
            return true;
        }


        /// <summary>
        /// 保存先ディレクトリの作成処理を実施します。(setdata書き出し用)
        /// </summary>
        /// <param name="selectedPath">親ディレクトリ名</param>
        private Boolean CreateSaveDiffDirctory(string selectedPath)
        {
            // ディレクトリが存在しないなら作成、すでに存在するなら作成しない
            m_directoryBasePath = selectedPath;
            // The field is assigned before the existence check, so it holds the new path even when
            // creation fails.
            if (Directory.Exists(m_directoryBasePath))
            {
                //ディレクトリが存在しているときの処理
            }
            else
            {
                try
                {
                    //ディレクトリが無いのでつくる
                    Directory.CreateDirectory(m_directoryBasePath);
                }
                catch
                {
                    // Folder creation errors become false, and the callers then skip writing.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// ファイル書き出し表示順判定用のイテレーターを作成します。
        /// </summary>
        /// <param name="beforIPAdderDic">Before用のIPAddressDictionary<CameraID、IPAddress></param>
        /// <param name="afterIPAdderDic">After用のIPAddressDictionary<CameraID、IPAddress></param>
        /// <returns>ファイル書き出し表示順判定用のイテレーター</returns>
        private List<int> MakeCameraIDIterator(Dictionary<int, string> beforIPAdderDic, Dictionary<int, string> afterIPAdderDic)
        {
            // Copies the Before keys in their enumeration order, then appends After keys not
            // already listed. For example, Before {3,1} and After {1,5} give [3,1,5].
            int[] keys = new int[beforIPAdderDic.Keys.Count];
            List<int> iterator = new List<int>();

            beforIPAdderDic.Keys.CopyTo(keys, 0);
            iterator.AddRange(keys);

            foreach (int key in afterIPAdderDic.Keys)
            {
                // List.Contains is a linear search, which keeps the result free of duplicates.
                if (iterator.Contains(key))
                {
                    continue;
                }

                iterator.Add(key);
            }
            
            return iterator;
        }


        /// <summary>
        /// CGI返却をもとにKey=Setdataレジスター、Value=SetdataのValueとするDictionaryを生成します。
        /// </summary>
        /// <param name="setdataResult">CGI返却</param>
        /// <returns>Key=Setdataレジスター、Value=SetdataのValueとするDictionary</returns>
        private Dictionary<String, String> MakeSetDataDictionary(String setdataResult)
        {
            // Parses raw setting text such as "KEY,value" lines into a key-to-value map; a later
            // duplicate key replaces the earlier value.
            Dictionary<String, String> setdataDic = new Dictionary<string, string>();

            //setdataResultの改行コードごとに分解する
            string[] temp = setdataResult.Split(new char[] { '\r', '\n' });

            String trimed;
            char[] characters;
            foreach (String str in temp)
            {
                trimed = str.Trim();
                characters = trimed.ToCharArray();
                // Skips blank lines and any line whose first character is U+FEFF. That whole line
                // is dropped, including the key and value after the mark.
                if (trimed.CompareTo("") == 0 || string.IsNullOrEmpty(trimed) || characters.Length != 0 && (Int32)characters[0] == 0xFEFF/*byte-order-mark 2バイト目は見ない*/)
                {
                    //空のデータの場合は無視する
                }
                else
                {
                    //最初の","で分割して最初の文字をキー、後ろはバリューとする
                    String[] keyAndValue = this.separateKeyAndValue(str);

                    // Keeps the last value seen for a repeated key instead of throwing.
                    if (setdataDic.ContainsKey(keyAndValue[0]))
                    {
                        // 念のためのkeyDuplication対応
                        setdataDic[keyAndValue[0]] = keyAndValue[1];
                    }
                    else
                    {
                        setdataDic.Add(keyAndValue[0], keyAndValue[1]);
                    }
                }
            }
            return setdataDic;
        }

        /// <summary>
        /// 正規のSetdata番号と値の行に対して前半のSetdata番号部と後半の値に分解して
        /// ２つの要素からなる配列を返却する
        /// </summary>
        /// <param name="dataString">分割対象のSetdata行</param>
        /// <returns>分割後の配列</returns>
        private String[] separateKeyAndValue(String dataString)
        {
            String[] keyAndValue = new String[2];

            StringBuilder value = new StringBuilder();
            // A line with no comma gives -1 here, and Substring(0, -1) then throws; the exception
            // leaves through the public caller.
            Int32 i = dataString.IndexOf(',');
            // The key is everything before the first comma; later commas stay in the value.
            keyAndValue[0] = dataString.Substring(0, i); // 0からiの位置に""は含まれない
            String tempStr = dataString.Substring(i + 1);

            // One leading and one trailing double quote are removed only when the value has at
            // least two characters. For example, `K,""` yields an empty value, while `K,"` keeps
            // the lone quote.
            if (tempStr.Length >= 2)
            {
                char[] temparr = tempStr.ToCharArray();
                if (temparr[0] == '"')
                {
                    tempStr = tempStr.Remove(0, 1);
                }
                // This test uses the original characters, so the trailing quote is checked against
                // the value as it was before the leading one was removed.
                if (temparr[temparr.Length - 1] == '"')
                {
                    tempStr = tempStr.Remove(tempStr.Length - 1);
                }
            }

            keyAndValue[1] = tempStr;

            return keyAndValue;
        }

        /// <summary>
        /// Key=Setdataレジスター、Value=SetdataのValueとするDictionaryを変換用の人間に分かる名称にしたDictionaryを生成します。
        /// </summary>
        /// <param name="setdataDic">Key=Setdataレジスター、Value=SetdataのValueとするDictionary</param>
        /// <returns>変換用の人間に分かる名称Dictionary</returns>
        private Dictionary<String, List<String>> Translation(Dictionary<String, String> setdataDic)
        {
            // Produces, per kept key, a two-item list [display name, display value]; writers and
            // DiffCheck index items [0] and [1].
            Dictionary<String, List<String>> translatedDataDic = new Dictionary<String, List<String>>();

            List<String> translatedDataBit;

            String translatedKey = "";

            foreach (String setdataKey in setdataDic.Keys)
            {
                // Keys whose table row has an empty Output cell are left out of every file and
                // every comparison.
                if (CheckDisuseItem(setdataKey))
                {
                    // 出力対象外なので、以降の処理は行わない
                    continue;
                }

                translatedDataBit = new List<String>();

                // 変換処理
                if (m_wordNumberDictionary.TryGetValue(setdataKey, out translatedKey))
                {

                    // A non-numeric word-ID cell makes Int32.Parse throw, and nothing here catches
                    // it.
                    String aa = AcCommon.SharedInstance.Wording.GetWord(Int32.Parse(translatedKey));

                    // Blank or whitespace-only word text falls back to the raw key, so the name
                    // column is never blank for mapped keys.
                    if (aa.Trim() == "")
                    {
                        
                        translatedDataBit.Add(setdataKey);
                    }
                    else
                    {
                        
                        translatedDataBit.Add(aa);
                    }

                    String specialValue = "";
                    // たとえば"UNAME"などの特殊処理が必要なもの
                    if (TryUniqueTranslationValue(setdataKey, setdataDic, out specialValue))
                    {
                        translatedDataBit.Add(specialValue);
                    }
                    else
                    {
                        // さらに変換処理を追加 - Value設定テーブルを使ってValueを置き換える
                        translatedDataBit.Add(TranslationValue(setdataKey, setdataDic[setdataKey]));
                    }
                }
                else
                {
                    // 変換できなかった時
                    // つまりSetdataConvertInfo.csvに記載がなかった
                    translatedDataBit.Add(setdataKey);
                    // Without a table row, the raw key and raw value are written unchanged.
                    translatedDataBit.Add(setdataDic[setdataKey]);
                }

                // SetdataKeyと[変換された分かりやすい名称とValue]のペアをTranslateしたDictionaryに入れる
                translatedDataDic.Add(setdataKey, translatedDataBit);
            }

            return translatedDataDic;
        }

        /// <summary>
        /// 変換前のDictionaryの要素一個ずつに対して出力対象外かを判定します
        /// </summary>
        /// <param name="setdataItemName">Key=Setdataレジスター、Value=SetdataのValueとするDictionaryの各要素key</param>
        /// <returns>出力対象外ならtrue</returns>
        private Boolean CheckDisuseItem(String setdataItemName)
        {
            // Returns true only when the key has a table row and that row's Output cell is empty;
            // keys without a row are kept.
            String setdataReadMethod = "";
            // 変換元のDictionaryにkeyが存在したら
            if (m_outputDictionary.TryGetValue(setdataItemName, out setdataReadMethod))
            {
                // 表示指示が空の場合は
                if (setdataReadMethod == "")
                {
                    // trueを返却する。
                    return true;
                }
                else
                {
                    // falseにする
                    return false;
                }
            }
            else
            {
                // keyが存在しない時もfalse
                return false;
            }
        }

        /// <summary>
        /// UNAMEのような唯一処理を必要とする(一個ずつの変換ではない)Setdataを精査し、必要時は処理して返します
        /// </summary>
        /// <param name="setdataItemName">数値</param>
        /// <param name="setdataDic">Setdata情報</param>
        /// <returns>変換した値」</returns>
        private Boolean TryUniqueTranslationValue(String setdataItemName, Dictionary<String, String> setdataDic, out String translatedValue)
        {
            // Returns true when the key needs a combined or reformatted value. The default case
            // returns false so Translation uses TranslationValue instead.
            switch (setdataItemName)
            {
                case "TIMEDATE":
                    {
                        // The raw value must match "yyyy,M,d,H,m,s" exactly, or ParseExact throws
                        // FormatException. A null provider means the current culture.
                        DateTime dateTime = DateTime.ParseExact(setdataDic[setdataItemName], "yyyy,M,d,H,m,s", null);

                        // "F" is the current culture's full date and time pattern; any commas it
                        // contains are removed next.
                        translatedValue = dateTime.ToString("F");
                        if (translatedValue.Contains(","))
                        {
                            translatedValue = translatedValue.Replace(",", "");
                        }
                        return true;;
                    }
                // 開始日時の処理
                case "STIMES_MON":
                    {
                        // Joins five raw entries as "month/week weekday/hour ampm", each passed
                        // through the choice table. All five keys must be present in setdataDic,
                        // or the indexer throws KeyNotFoundException.
                        String translatedMon = TranslationValue(setdataItemName, setdataDic[setdataItemName]);
                        String translatedWeek = TranslationValue("STIMES_WEEK", setdataDic["STIMES_WEEK"])
                                            + " " + TranslationValue("STIMES_DOTW", setdataDic["STIMES_DOTW"]);
                        String translatedTime = TranslationValue("STIMES_HOUR", setdataDic["STIMES_HOUR"])
                                            + " " + TranslationValue("STIMES_AMPM", setdataDic["STIMES_AMPM"]);


                        translatedValue = translatedMon + "/" + translatedWeek + "/" + translatedTime;
                        return true;
                    }
                // 終了日時の処理
                case "STIMEE_MON":
                    {
                        // Same layout as the start-time case, built from the end-time keys.
                        String translatedMon = TranslationValue(setdataItemName, setdataDic[setdataItemName]);
                        String translatedWeek = TranslationValue("STIMEE_WEEK", setdataDic["STIMEE_WEEK"]) 
                                            + " " + TranslationValue("STIMEE_DOTW", setdataDic["STIMEE_DOTW"]);
                        String translatedTime = TranslationValue("STIMEE_HOUR", setdataDic["STIMEE_HOUR"])
                                            + " " + TranslationValue("STIMEE_AMPM", setdataDic["STIMEE_AMPM"]);



                        translatedValue = translatedMon + "/" + translatedWeek + "/" + translatedTime;

                        return true;
                    }
                // ネットワークの処理
                case "PRIP4ADDR1":
                    // An address is rebuilt from four keys joined with dots. A blank first part
                    // yields an empty value instead of something like "...".
                    if (setdataDic[setdataItemName].Trim() == "")
                    {
                        translatedValue = "";
                        return true;
                    }
                    // Parts 2 to 4 are read without checks, so each must be present in setdataDic
                    // when part 1 is not blank.
                    translatedValue = setdataDic[setdataItemName] + "." + setdataDic["PRIP4ADDR2"] + "." + setdataDic["PRIP4ADDR3"] + "." + setdataDic["PRIP4ADDR4"];
                    return true;
                // 2nd ESPプライマリIPのIPアドレス処理
                case "PRIP4ADDR1_2":
                    // Same four-part joining for the secondary set of primary address keys, with
                    // the "_2" suffix on every part.
                    if (setdataDic[setdataItemName].Trim() == "")
                    {
                        translatedValue = "";
                        return true;
                    }
                    translatedValue = setdataDic[setdataItemName] + "." + setdataDic["PRIP4ADDR2_2"] + "." + setdataDic["PRIP4ADDR3_2"] + "." + setdataDic["PRIP4ADDR4_2"];
                    return true;
                // ネットワークの処理
                case "EIP1":
                    // Four-part dotted value from EIP1 to EIP4, empty when the first part is
                    // blank.
                    if (setdataDic[setdataItemName].Trim() == "")
                    {
                        translatedValue = "";
                        return true;
                    }
                    translatedValue = setdataDic[setdataItemName] + "." + setdataDic["EIP2"] + "." + setdataDic["EIP3"] + "." + setdataDic["EIP4"];
                    return true;
                // ネットワークの処理
                case "EMASK1":
                    // Four-part dotted value from EMASK1 to EMASK4, with the same blank rule.
                    if (setdataDic[setdataItemName].Trim() == "")
                    {
                        translatedValue = "";
                        return true;
                    }
                    translatedValue = setdataDic[setdataItemName] + "." + setdataDic["EMASK2"] + "." + setdataDic["EMASK3"] + "." + setdataDic["EMASK4"];
                    return true;
                // ネットワークの処理
                case "EDGW1":
                    // Four-part dotted value from EDGW1 to EDGW4, with the same blank rule.
                    if (setdataDic[setdataItemName].Trim() == "")
                    {
                        translatedValue = "";
                        return true;
                    }
                    translatedValue = setdataDic[setdataItemName] + "." + setdataDic["EDGW2"] + "." + setdataDic["EDGW3"] + "." + setdataDic["EDGW4"];
                    return true;
                // ネットワーク / ESP 静的ネットワーク設定のDNS
                case "PRISRV1":
                    // Four-part dotted value from PRISRV1 to PRISRV4, with the same blank rule.
                    if (setdataDic[setdataItemName].Trim() == "")
                    {
                        translatedValue = "";
                        return true;
                    }
                    translatedValue = setdataDic[setdataItemName] + "." + setdataDic["PRISRV2"] + "." + setdataDic["PRISRV3"] + "." + setdataDic["PRISRV4"];
                    return true;
                // ネットワーク / ESP 静的ネットワーク設定のDNS
                case "SECSRV1":
                    // Four-part dotted value from SECSRV1 to SECSRV4, with the same blank rule.
                    if (setdataDic[setdataItemName].Trim() == "")
                    {
                        translatedValue = "";
                        return true;
                    }
                    translatedValue = setdataDic[setdataItemName] + "." + setdataDic["SECSRV2"] + "." + setdataDic["SECSRV3"] + "." + setdataDic["SECSRV4"];
                    return true;
                // ネットワーク / DDNSの処理
                case "PRISRVIP1":
                    // Four-part dotted value from PRISRVIP1 to PRISRVIP4, with the same blank
                    // rule.
                    if (setdataDic[setdataItemName].Trim() == "")
                    {
                        translatedValue = "";
                        return true;
                    }
                    translatedValue = setdataDic[setdataItemName] + "." + setdataDic["PRISRVIP2"] + "." + setdataDic["PRISRVIP3"] + "." + setdataDic["PRISRVIP4"];
                    return true;
                // ネットワーク / DDNSの処理
                case "SECSRVIP1":
                    // Four-part dotted value from SECSRVIP1 to SECSRVIP4, with the same blank
                    // rule.
                    if (setdataDic[setdataItemName].Trim() == "")
                    {
                        translatedValue = "";
                        return true;
                    }
                    translatedValue = setdataDic[setdataItemName] + "." + setdataDic["SECSRVIP2"] + "." + setdataDic["SECSRVIP3"] + "." + setdataDic["SECSRVIP4"];
                    return true;
                // ユーザアカウント情報の処理 
                case "UNAME":

                    // Splits the account text into items: each quoted run becomes one item, and
                    // each digit outside quotes becomes its own item. Other characters outside
                    // quotes are dropped.
                    String userDataCGIString = setdataDic[setdataItemName];

                    List<String> userAccountInfo = new List<String>();

                    StringBuilder stderBldr = new StringBuilder();

                    Boolean isAppend = false;
                    // Character scan with a single in-quotes flag; an opening quote with no
                    // closing quote means that run is never added.
                    foreach (char c in userDataCGIString)
                    {
                        // ""の中にあるときは文字列として取り込む
                        if (isAppend)
                        {
                            // The closing quote ends the run, and the collected text is stored
                            // without the quotes.
                            if(c == '\"')
                            {
                                userAccountInfo.Add(stderBldr.ToString());
                                isAppend = false;
                            }
                            else
                            {
                                stderBldr.Append(c);
                            }
                        }
                        else
                        {
                            // ""の始まり
                            if (c == '\"')
                            {
                                isAppend = true;
                                stderBldr = new StringBuilder();
                                // The opening quote only switches modes and starts a new builder,
                                // so it is not copied.
                                continue; // 始めの記号をとばす
                            }
                            // ""の外側は数字を取り込む
                            if (Char.IsNumber(c))
                            {
                                // Each digit is stored alone, so "12" outside quotes gives the two
                                // items "1" and "2".
                                userAccountInfo.Add(c.ToString());
                            }
                        }
                    }

                    stderBldr = new StringBuilder();
                    // Items are read as (text, number) pairs. For example, ["adm","1","op","2"]
                    // gives "adm[1] op[2] " before the trailing space is removed.
                    for (int i = 0; i < userAccountInfo.Count; i += 2)
                    {
                        // ""の中から取得したものはそのままのストリング、数値はその後ろの[]に入れる
                        stderBldr.Append(userAccountInfo[i] + "[" + userAccountInfo[i + 1] + "] ");
                    }

                    if (stderBldr.Length > 0)
                    {
                        // The join leaves one trailing space, which is removed; the length test
                        // covers an empty item list.
                        stderBldr.Remove(stderBldr.Length - 1, 1);// 末尾空白文字削除
                    }
                    translatedValue = stderBldr.ToString();

                    return true;

                // 機能登録 / 静止画ポストアラームのプリセットポジション名称の処理
                case "PREPOSINAME":
                    // Comma-separated names are trimmed and joined with "/"; for example, "A, B,C"
                    // becomes "A/B/C".
                    stderBldr = new StringBuilder();
                    String[] nameset = setdataDic[setdataItemName].Split(new char[] { ',' });
                    for (int i = 0; i < nameset.Length; )
                    {
                        stderBldr.Append(nameset[i].Trim() + "/");
                        i++;
                    }
                    // Split always gives at least one item, so at least one "/" exists to remove;
                    // an empty value gives "/" and then "".
                    stderBldr.Remove(stderBldr.Length - 1, 1);// 末尾の区切り文字削除
                    translatedValue = stderBldr.ToString();

                    return true;

                // translatedValue must still be set because it is an out parameter; the false
                // return sends the caller to TranslationValue.
                default:
                    // 何もしない
                    translatedValue = "";
                    return false;
            }
        }


        /// <summary>
        /// Key=Setdataレジスターと対になるValueを見て対応表を見て変更できそうなのがあったら変更するメソッドです。
        /// </summary>
        /// <param name="setdataItemName">Setdataレジスター名</param>
        /// <param name="value">処理前のValue</param>
        /// <returns>対応表にあったら処理後のValue</returns>
        private String TranslationValue(String setdataItemName, String value)
        {
            // Returns display text for a raw value when the key has a choice table containing that
            // value; otherwise the value comes back unchanged.
            String retValue = "";
            // Valueの対応表はKeyが存在するか調べる必要があるので、存在する場合はTryGetValueを使って
            // 対応表を参照して変換する
            if (m_choicesCorection.ContainsKey(setdataItemName))
            {
                // 変換できるか判定
                String output = "";
                // With choices {"ON":"1001"}, value "ON" is looked up as word 1001, while value
                // "OFF" is returned as "OFF".
                if(m_choicesCorection[setdataItemName].TryGetValue(value, out output))
                {

                    try
                    {
                        // 変換できるのでそれをvalueにセット:WordingMessageで表示するために変換します。
                        retValue = AcCommon.SharedInstance.Wording.GetWord(Int32.Parse(output));
                    }
                    catch
                    {
                        // A non-numeric word-ID cell, or a failing lookup, falls back to the raw
                        // value instead of throwing.
                        retValue = value;
                    }

                }
                else
                {
                    // 変換できないのでValueそのまま
                    retValue = value;
                }
            }
            else
            {
                // 変換できないのでValueそのまま
                retValue = value;
            }

            return retValue;
        }


        /// <summary>
        /// Key=Setdataレジスター、Value=変換したValueとするDictionaryをもとにファイル(csv)を作成します。
        /// </summary>
        /// <param name="TranslatedData">Key=Setdataレジスター、Value=変換したValueとするDictionary</param>
        /// <returns>処理が成功したかの判定</returns>
        private Boolean SaveCGIFileExec(String saveFolderPath, String cameraIP, Dictionary<String, List<string>> TranslatedData)
        {
            System.IO.StreamWriter writeFile = null;
            try
            {
                string uniqueFilePath;
                // The output name is the camera address plus ".csv", inside the given Before or
                // After folder.
                uniqueFilePath = System.IO.Path.Combine(saveFolderPath, cameraIP + ".csv");

                //ファイル書き込み用オブジェクトの作成
                //（書き込みファイルパス、UTF-16（BOM付き）での書き込み、ファイルが存在している時は上書きする）
                writeFile = new System.IO.StreamWriter(uniqueFilePath, false, System.Text.Encoding.Unicode);

                // Rows are written in the enumeration order of TranslatedData, one row per kept
                // setting key.
                foreach (String str in TranslatedData.Keys)
                {
                    // 書き出す順序でファイル作成開始

                    String category;
                    // Keys without a table row get an empty first column, so every row keeps three
                    // tab-separated columns.
                    if (m_categoryDictionary.TryGetValue(str, out category))
                    {

                    }
                    else
                    {
                        category = "";
                    }

                    // SetdataResultから変換された結果を取り出して
                    String nameBuilder = TranslatedData[str][0];
                    String valueBuilder = TranslatedData[str][1];

                    // Row layout is category TAB name TAB value, matching SaveCGIFileExec2.
                    String printworkString = category + "\t" + nameBuilder + "\t" + valueBuilder;
                    writeFile.WriteLine(printworkString);
                }
            }
            catch
            {
                // Any failure returns false; the finally block still closes a writer that was
                // opened.
                return false;
            }
            finally
            {
                if (writeFile != null)
                {
                    writeFile.Close();
                }
            }
            return true;
        }


        /// <summary>
        /// SetdataResult付き返却値型CGIExecuteResponseを基にDiffチェックしてdiffdata格納変数に格納するメソッドです
        /// </summary>
        /// <param name="beforTranslatedDataDic">Before用の変換済みDictionary</param>
        /// <param name="afterTranslatedDataDic">After用の変換済みDictionary</param>
        /// <param name="cameraID">カメラID</param>
        private void DiffCheck(Dictionary<String, List<string>> beforTranslatedDataDic, Dictionary<String, List<string>> afterTranslatedDataDic, int cameraID)
        {
            // Only keys from the Before side are compared, so a key present only on the After side
            // never reaches the comparison file.
            foreach (String itemKey in beforTranslatedDataDic.Keys)
            {
                // カメラIDごとに走査することで、diffdata格納変数は最終的にDiffが見つからなくても一台分のカメラ要素が入った状態になるはず
                List<String> diffData = new List<string>();

                // Compares the display values (item [1]) with ordinal string equality, so a blank
                // value against a non-blank one counts as a difference.
                if (beforTranslatedDataDic[itemKey][1] == afterTranslatedDataDic[itemKey][1])
                {
                    //差が無いから空のを入れておく
                    diffData.AddRange(new String[] { "", "" });
                }
                else
                {
                    // 差があるから値を追加する
                    // Before情報を追加
                    diffData.Add(beforTranslatedDataDic[itemKey][1]);
                    // After情報を追加
                    diffData.Add(afterTranslatedDataDic[itemKey][1]);
                }

                // カメラIDの違うDiffdataの情報を入れる
                // diffData = { beforValue, afterValue }
                if (m_diffData.ContainsKey(itemKey))
                {
                    // The camera list has distinct IDs, so each camera is added at most once per
                    // key within one run.
                    m_diffData[itemKey].Add(cameraID, diffData);
                }
                else
                {
                    // 今までこのSetdataレジスターのDiff情報の組は無かったので新たに作成する
                    Dictionary<Int32, List<String>> newIP_Value = new Dictionary<Int32, List<string>>();
                    // The first camera seen for a key creates that key's per-camera map.
                    newIP_Value.Add(cameraID, diffData);
                    m_diffData.Add(itemKey, newIP_Value);
                }
            }
        }


        /// <summary>
        /// Diff専用データのDictionaryを使用したエクセルファイル(csv)保存メソッド
        /// </summary>
        /// <param name="diffIdList">Diff対象のカメラIDリスト</param>
        /// <param name="afterIPAdderDic">After用のIPAddressDictionary<CameraID、IPAddress></param>
        /// <returns>処理が成功したか失敗したかの判定</returns>
        private Boolean SaveDiffFileExec(List<Int32> diffIdList, Dictionary<Int32, String> afterIPAdderDic)
        {
            System.IO.StreamWriter writeFile = null;
            try
            {
                //ファイルの保存先 / ファイル名を生成する
                string uniqueFilePath;
                // The file name comes from the DiffFileName word plus ".csv", in the base folder
                // set by the CreateSave method.
                uniqueFilePath = System.IO.Path.Combine(m_directoryBasePath, AcCommon.SharedInstance.Wording.GetWord((Int32)eWordIDs.DiffFileName) + ".csv");

                //ファイル書き込み用オブジェクトの作成
                //（書き込みファイルパス、UTF-16（BOM付き）での書き込み、ファイルが存在している時は上書きする）
                writeFile = new System.IO.StreamWriter(uniqueFilePath, false, System.Text.Encoding.Unicode);

                //変更点判別用の行頭２行を作成して書き込み、1行目にBefore/After、2行目にカメラ本体のIPを作る

                // 1行目
                StringBuilder lineTop = new StringBuilder("\t\t");
                foreach (int id in diffIdList)
                {
                    Int32 camID = id;
                    lineTop.Append(AcCommon.SharedInstance.Wording.GetWord((Int32)eWordIDs.BeforWord) + "\t" + AcCommon.SharedInstance.Wording.GetWord((Int32)eWordIDs.AfterWord) + "\t");
                }
                // Removes the tab left by the last camera; with no cameras only one of the two
                // leading tabs remains.
                lineTop.Remove(lineTop.Length - 1, 1);
                //ヘッダ作成完了、ここで1行目書き込み
                writeFile.WriteLine(lineTop.ToString());

                // 2行目
                lineTop = new StringBuilder("\t\t");
                foreach (int id in diffIdList)
                {
                    Int32 camID = id;
                    // The second header row repeats each camera's After address under both of its
                    // columns, so each pair is labelled by camera.
                    lineTop.Append(afterIPAdderDic[camID] + "\t" + afterIPAdderDic[camID] + "\t");
                }
                lineTop.Remove(lineTop.Length - 1, 1);
                //ヘッダ作成完了、ここで2行目書き込み
                writeFile.WriteLine(lineTop.ToString());

                // 1,2行目が終わって3行目以降に突入

                foreach (String setKey in m_diffData.Keys)
                {
                    // カメラID分処理を繰り返し、
                    // Diffが無かったら行を作らない

                    // カメラの順位に従って走査する
                    lineTop = new StringBuilder();
                    foreach (int id in diffIdList)
                    {
                        Int32 camID = id;
                        // A camera with no entry for this key gets two empty cells, which keeps
                        // later cameras in their columns.
                        if (m_diffData[setKey].ContainsKey(camID))
                        {
                            // 空白(diffなし)のものは入っていそうだが
                            // 空白(キー自体が無かった)のものは入っていない
                            // だから"キーが無いときは空白にする"
                            lineTop.Append(m_diffData[setKey][camID][0] + "\t");
                            lineTop.Append(m_diffData[setKey][camID][1] + "\t");
                        }
                        else
                        {
                            // 空白にする
                            lineTop.Append("\t\t");
                        }
                    }

                    // replaceしているのは行内の全部文字列が空白の時にその行をとばすため
                    if (lineTop.ToString().Replace("\t", "") == "")
                    {

                        // ここに来たときはData部が空なのでこの行の書き込みはスキップする

                        continue;
                    }

                    // A key without a category entry gets an empty first cell.
                    String category = "";
                    if (m_categoryDictionary.TryGetValue(setKey, out category))
                    {

                    }
                    else
                    {
                        category = "";
                    }


                    String itemName = "";
                    String wordNo = "";
                    if (m_wordNumberDictionary.TryGetValue(setKey, out wordNo))
                    {
                        // Here the name is always the looked-up word text. It does not fall back
                        // to the raw key when that text is blank, unlike Translation.
                        itemName = AcCommon.SharedInstance.Wording.GetWord(Int32.Parse(wordNo));

                    }
                    else
                    {
                        itemName = setKey;
                    }

                    // Inserting the name and then the category at index 0 puts the category first
                    // and the name second.
                    lineTop.Insert(0, itemName + "\t");
                    lineTop.Insert(0, category + "\t");
                    // Removes the tab left after the last camera's After cell.
                    lineTop.Remove(lineTop.Length - 1, 1);


                    //ここで1行ごと書き出し
                    writeFile.WriteLine(lineTop.ToString());
                }
            }

            catch
            {
                // Any failure, including a missing After address for a listed camera, returns
                // false; the finally block closes the writer.
                return false;
            }
            finally
            {
                if (writeFile != null)
                {
                    writeFile.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// CGIintial保存処理に成功したかの判定と保存失敗の表示
        /// </summary>
        /// <param name="cgiSaveFlag"></param>
        private void CheckCGISaveFlag(Boolean cgiSaveFlag)
        {
            if (cgiSaveFlag)
            {
                return;
            }
            else
            {
                return;
            }
        }


        /// <summary>
        /// DIFFファイル保存処理に成功したかの判定　とそのエラー表示
        /// </summary>
        /// <param name="diffSaveFlag"></param>
        private void CheckDiffSaveFlag(Boolean diffSaveFlag)
        {
            if (!diffSaveFlag)
            {

            }
        }
        #endregion

        /// <summary>
        /// null参照できてしまうのを防ぎます
        /// </summary>
        /// <param name="beforIPAdderDic">Before用のIPAddressDictionary<CameraID、IPAddress></param>
        /// <param name="beforCGIResultDic">Before用のCGIResultResponseDictionary<CameraID、CGIResultResponse></param>
        /// <param name="afterIPAdderDic">After用のIPAddressDictionary<CameraID、IPAddress></param>
        /// <param name="afterCGIResultDic">After用のCGIResultResponseDictionary<CameraID、CGIResultResponse></param>
        private void NullArgumentSupport(ref Dictionary<int, string> beforIPAdderDic, ref Dictionary<int, string> beforCGIResultDic, ref Dictionary<int, string> afterIPAdderDic, ref Dictionary<int, string> afterCGIResultDic)
        {
            // The parameters are passed by ref, so the caller's own variables receive the empty
            // dictionaries.
            if (beforIPAdderDic == null)
            {
                beforIPAdderDic = new Dictionary<int, string>();
            }
            if (beforCGIResultDic == null)
            {
                beforCGIResultDic = new Dictionary<int, string>();
            }
            if (afterIPAdderDic == null)
            {
                afterIPAdderDic = new Dictionary<int, string>();
            }
            if (afterCGIResultDic == null)
            {
                afterCGIResultDic = new Dictionary<int, string>();
            }
        }

        /// <summary>
        /// null参照できてしまうのを防ぎます
        /// </summary>
        /// <param name="ipAdderDic">IPAddressDictionary<CameraID、IPAddress></param>
        /// <param name="cgiResultDic">CGIResultResponseDictionary<CameraID、CGIResultResponse></param>
        private void NullArgumentSupport(ref Dictionary<int, string> ipAdderDic, ref Dictionary<int, string> cgiResultDic)
        {
            // Two-map version used by the per-camera overload; its name map is handled by that
            // caller.
            if (ipAdderDic == null)
            {
                ipAdderDic = new Dictionary<int, string>();
            }
            if (cgiResultDic == null)
            {
                cgiResultDic = new Dictionary<int, string>();
            }
        }

        /// <summary>
        /// 単体書き出し用の保存先ディレクトリの作成処理を実施します。
        /// </summary>
        /// <param name="selectedPath">親ディレクトリ名</param>
        private void CreateSaveSetDataDirctory(string selectedPath)
        {

            // ディレクトリが存在しないなら作成、すでに存在するなら作成しない
            m_directoryBasePath = selectedPath;
            // Errors are swallowed here; if the folder cannot be made, the later file write fails
            // and SaveCGIFileExec2 returns false.
            try
            {
                if (Directory.Exists(m_directoryBasePath))
                {
                    //ディレクトリが存在しているときの処理
                }
                else
                {
                    //ディレクトリが無いのでつくる
                    Directory.CreateDirectory(m_directoryBasePath);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 1台分はSetdataResultのファイル入出力可能なメソッド(setdatasaveで使用中)
        /// </summary>
        /// <param name="setdataResult">Setdata値</param>
        /// <param name="selectedPath">保存先のフォルダパス</param>
        /// <param name="saveFileName">保存するファイル名</param>
        public void SaveCGIFile(String cgiResult, String selectedPath, String saveFileName)
        {
            // Returns without writing when the mapping table did not load.
            if (m_wordFileFlag == false)
            {
                return;
            }

            // 引数に空は許されない
            if (String.IsNullOrEmpty(cgiResult))
            {
                return;
            }
            if (String.IsNullOrEmpty(selectedPath) || String.IsNullOrEmpty(saveFileName))
            {
                return;
            }
            Boolean cgiSaveFlag = true;

            //SetdataResult付き返却値型CGIExecuteResponse専用Dictionaryです。Key=SetdataKey、Value=変換した値とします。
            Dictionary<String, List<string>> translatedDataDic = new Dictionary<String, List<string>>();

            // Resets comparison data, although this single-camera path writes no comparison file.
            m_diffData = new Dictionary<string, Dictionary<int, List<string>>>();
            CreateSaveSetDataDirctory(selectedPath);

            // The same parse-then-translate sequence as the other paths, applied to one camera's
            // text.
            Dictionary<String, String> setdataDic = MakeSetDataDictionary(cgiResult);
            translatedDataDic = Translation(setdataDic);
            // Writes saveFileName plus ".csv" into the selected folder.
            if (SaveCGIFileExec2(m_directoryBasePath, saveFileName, translatedDataDic))
            {

            }
            else
            {
                cgiSaveFlag = false;
            }

            CheckCGISaveFlag(cgiSaveFlag);
        }

        /// <summary>
        /// ファイルを保存するためのメソッドです。
        /// </summary>
        /// <param name="saveFolderPath"></param>
        /// <param name="saveFileName"></param>
        /// <param name="TranslatedData"></param>
        /// <returns></returns>
        private Boolean SaveCGIFileExec2(String saveFolderPath, String saveFileName, Dictionary<String, List<string>> TranslatedData)
        {
            System.IO.StreamWriter writeFile = null;
            try
            {
                string uniqueFilePath;
                // Same writer as SaveCGIFileExec, except that the file name is given by the caller
                // instead of being an IP address.
                uniqueFilePath = Path.Combine(saveFolderPath, saveFileName + ".csv");

                //ﾌｧｲﾙ書き込み用ｵﾌﾞｼﾞｪｸﾄの作成
                //(書き込みﾌｧｲﾙﾊﾟｽ、UTF-16(BOM付き)での書き込み、ファイルが存在している時は上書きする)
                writeFile = new System.IO.StreamWriter(uniqueFilePath, false, System.Text.Encoding.Unicode);

                foreach (String str in TranslatedData.Keys)
                {
                    // 書き出す順序でファイル作成開始

                    String category;
                    if (m_categoryDictionary.TryGetValue(str, out category))
                    {

                    }
                    else
                    {
                        category = "";
                    }
                    // SetdataResultから変換された結果を取り出して
                    String nameBuilder = TranslatedData[str][0];
                    String valueBuilder = TranslatedData[str][1];

                    // Row layout is category TAB name TAB value, so both writers produce the same
                    // format.
                    String printworkString = category + "\t" + nameBuilder + "\t" + valueBuilder;
                    //ここで1行ごと書き出し
                    writeFile.WriteLine(printworkString);
                }
            }

            catch
            {
                // Any exception becomes false; the finally block still closes the writer.
                return false;
            }
            finally
            {
                if (writeFile != null)
                {
                    writeFile.Close();
                }
            }
            return true;

        }

        /// <summary>
        /// Before/AfterのSetdataを比較し、値が異なるものをAfterの値で返します
        /// </summary>
        public Dictionary<String, String> MakeSetdataCGIDiffData(String beforSetdataResult, String afterSetdataResult)
        {
            // Compares raw, untranslated values and does not check whether the mapping table
            // loaded.
            Dictionary<String, String> diffdata = new Dictionary<String, string>();

            Dictionary<String, String> befor = MakeSetDataDictionary(beforSetdataResult);
            Dictionary<String, String> after = MakeSetDataDictionary(afterSetdataResult);
            // Only Before keys are checked, and each one must also exist in the After text or the
            // indexer throws KeyNotFoundException.
            foreach (String setdataName in befor.Keys)
            {
                // Ordinal string comparison: for a changed key the After value is returned; keys
                // found only on the After side are not reported.
                if (befor[setdataName] != after[setdataName])
                {
                    diffdata.Add(setdataName, after[setdataName]);
                }
            }

            return diffdata;
        }


    }
}
