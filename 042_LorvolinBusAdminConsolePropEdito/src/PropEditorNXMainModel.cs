/*
 * Backs the property editor with a shared word table, a DBMemAccess database filled from two
 * script files, and a set of validators over RecProperties values. Construction loads the word
 * table into SharedInstance only when none exists yet, then builds the database and a
 * PropEditorCameraData. Most check methods pass a text value and a fixed property ID to
 * RecProperties.CheckValue or CheckValueEx and treat any nonzero result as failure;
 * CheckRecProperties does this for each row of a PageDataDS and reports the first failing item.
 * Other methods read a channel's model value and look it up through CamData, either to test the
 * camera's Bestshot and resolution data or to rewrite that channel's settings. The last two
 * methods pick a recording camera limit of 64 or 128, store it in Define.RecCamNum and write it
 * back into RecProperties.
 */
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.dbAccess;
using System;
using System.Linq;
using System.IO;

namespace Lorvolin.Bus.AdminConsole.PropEditorNX
{
    /// <summary>
    /// Model for PropEditorNX
    /// </summary>
    public partial class PropEditorNXMainModel
    {
        #region Filed
        // Workers
        private WordingCtrl WordCtrl { get { return SharedInstance.Wording; } }

        /// <summary>
        /// Created once in the constructor as a DBMemAccess and exposed only through the read-only
        /// ObjDB property, so every caller shares this one object.
        /// </summary>
        private DBAccess _objDB = null;

        /// <summary>
        /// Camera lookup table used by the best-shot, face-mode and UniS methods to turn a
        /// channel's model value into a CameraData record.
        /// </summary>
        private PropEditorCameraData _camData = null;

        private bool _subStreamSetPropriety = true;
        #endregion

        #region Property
        /// <summary>Asynchronous database processing object.  </summary>
        /// <value>Database access class object. </value>
        public DBAccess ObjDB
        {
            // There is no setter, so this always returns the object built in the constructor,
            // after both script files have been run against it.
            get{ return _objDB; }
        }

        /// <summary>Camera information held internally.</summary>
        public PropEditorCameraData CamData
        {
            get{ return _camData; }
        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public PropEditorNXMainModel()
        {
            // Setting word table
            if (WordCtrl == null)
            {
                // WordCtrl reads the shared SharedInstance.Wording, so a table already loaded
                // elsewhere is reused as it is; only when none exists is one loaded here, with
                // language ID 0.
                SetupWordEnvironment(0);
            }

            // DB
            _objDB = new DBMemAccess();
            ((DBMemAccess)_objDB).ExecFromFile(Path.Combine(SharedInstance.DataPath, Define.DBCreate));
            ((DBMemAccess)_objDB).ExecFromFile(Path.Combine(SharedInstance.DataPath, Define.DBInsert));

            // camera information
            _camData = new PropEditorCameraData();
        }

        /// <summary>
        /// to GetWord(int wordID)Method
        /// </summary>
        /// <param name="wordID">Language specification ID</param>
        /// <returns>Translation pair.</returns>
        public string GetWord(int wordID)
        {
            // Delegates to the shared table, so if the constructor found one already set, words
            // come from that table and its language rather than from language 0.
            return WordCtrl.GetWord(wordID);
        }

        /// <summary>
        /// Word table preparation
        /// </summary>
        /// <param name="nLangID"></param>
        /// <remarks></remarks>
        public void SetupWordEnvironment(int nLangID)
        {
            // The new WordingCtrl must be stored in SharedInstance before LoadFile, because
            // WordCtrl below reads it back from there; from this point every holder of
            // SharedInstance.Wording sees the new table and its language.
            SharedInstance.Wording = new WordingCtrl();

            // All three CSV files are passed to one LoadFile call together with the chosen
            // language ID.
            string [] pSrcs = { Path.Combine(SharedInstance.DataPath, "words_Common.csv")
                              , Path.Combine(SharedInstance.DataPath, "words_prop_editor.csv")
                              , Path.Combine(SharedInstance.DataPath, "words_PSICT.csv")
                            };

            // Load mapping file.
            WordCtrl.LoadFile(nLangID, pSrcs);

            // Word 6200020 supplies the font face name as plain text; word 6200021 supplies the
            // font size, which has to convert to a float.
            SharedInstance.StdFontFaceName = WordCtrl.GetWord(6200020);        // Standard Font
            // Any exception thrown by the lookup or the conversion, for example a size word that
            // is not a number, leaves the size at 13; both catch blocks assign the same value, so
            // the InvalidCastException branch behaves exactly like the general one.
            try
            {
                SharedInstance.StdFontSize = Convert.ToSingle(WordCtrl.GetWord(6200021));
            }
            catch (InvalidCastException)
            {
                SharedInstance.StdFontSize = 13f;
            }
            catch (System.Exception)
            {
                SharedInstance.StdFontSize = 13f;
            }
        }

        /// <summary>
        /// CheckRecProperties(Check RecProperties contents)Method
        /// </summary>
        /// <param name="pageDataDS"></param>
        /// <param name="errItemID"></param>
        /// <returns>Check result</returns>
        public bool CheckRecProperties(RecProperties recProp, PageDataDS pageDataDS, ref int errItemID)
        {
            // ret starts true and is only ever set to false, so the method returns true when no
            // row fails, and errItemID keeps whatever value the caller passed in.
            bool ret = true;
            int result;
            string value;
            int pos;
            
            // Compare values ​​individually
            foreach (PageDataDS.PageDataDTRow row in pageDataDS.PageDataDT.Rows)
            {
                // Reset for each row so that a row whose Value is DBNull is checked as an empty
                // string, not with the text left over from the previous row.
                value = String.Empty;

                // Each handled item ID is tied to one property ID: the row value goes as text to
                // CheckValue or CheckValueEx with that ID, and a nonzero result marks the row as
                // failing. Item IDs not listed here pass without any check.
                switch (row.ItemID)
                {
                    // Only this item reads Value as an int and turns it into decimal text before
                    // the check; for example a stored 30 is checked as "30" against property 565.
                    case 215: // 269299:IPCamera/Recorder setting/recording setting/Recording Field Rate Setting/Recordin
                        value = ((int)row.Value).ToString();
                        result = recProp.CheckValue(565, value);
                        if (result != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }
                        break;

                    // No.402 アラームトリガ状態接続確認有無
                    case 402:
                    // No.403 アラームトリガ 1アラーム状態接続確認有無
                    case 403:
                    // No.404 アラームトリガ 2アラーム状態接続確認有無
                    case 404:
                    // No.405 アラームトリガ 3アラーム状態接続確認有無
                    case 405:
                    // No.406 アラームトリガ 4アラーム状態接続確認有無
                    case 406:
                    // No.407 アラームトリガ 5アラーム状態接続確認有無
                    case 407:
                    // No.408 アラームトリガ 6アラーム状態接続確認有無
                    case 408:
                    // No.409 アラームトリガ 7アラーム状態接続確認有無
                    case 409:
                        // Items 402 to 409 share this one body, so all eight are checked with
                        // CheckValueEx against the same property 632.
                        if (!row.Value.Equals(System.DBNull.Value))
                        {
                            value = (string)row.Value;
                        }
                        result = recProp.CheckValueEx(632, value);
                        if (result != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }
                        break;

                    // Items 374, 383 and the four address items use CheckValue, while the other
                    // string items use CheckValueEx; which method each item gets is fixed here.
                    case 374: //273185:IPCamera/Recorder setting/recording setting/system setting/using language
                        if (!row.Value.Equals(System.DBNull.Value))
                        {
                            value = (string)row.Value;
                        }
                        result = recProp.CheckValue(618, value);
                        if (result != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }
                        break;

                    // Items 377, 379, 381 and 382 use CheckValueEx with properties 622, 623, 624
                    // and 625 in that order.
                    case 377:
                        if (!row.Value.Equals(System.DBNull.Value))
                        {
                            value = (string)row.Value;
                        }
                        result = recProp.CheckValueEx(622, value);
                        if (result != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }
                        break;
                    case 379:
                        if (!row.Value.Equals(System.DBNull.Value))
                        {
                            value = (string)row.Value;
                        }
                        result = recProp.CheckValueEx(623, value);
                        if (result != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }
                        break;
                    case 381:
                        if (!row.Value.Equals(System.DBNull.Value))
                        {
                            value = (string)row.Value;
                        }
                        result = recProp.CheckValueEx(624, value);
                        if (result != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }
                        break;
                    case 382:
                        if (!row.Value.Equals(System.DBNull.Value))
                        {
                            value = (string)row.Value;
                        }
                        result = recProp.CheckValueEx(625, value);
                        if (result != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }
                        break;
                    case 383:
                        if (!row.Value.Equals(System.DBNull.Value))
                        {
                            value = (string)row.Value;
                        }
                        result = recProp.CheckValue(626, value);
                        if (result != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }
                        break;
                    // Items 386, 389, 392 and 395 run the same three steps: the CheckValue test on
                    // property 627, then two length limits of 128 characters split at the first
                    // '@'.
                    case 386:
                        if (!row.Value.Equals(System.DBNull.Value))
                        {
                            value = (string)row.Value;
                        }
                        result = recProp.CheckValue(627, value);
                        if (result != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }

                        // メール送信アドレスの@前で最大128バイトを超えるかチェック
                        pos = value.IndexOf("@");
                        // pos is the index of the first '@', which equals the number of characters
                        // before it; for "abc@host" pos is 3, and the second test counts 8 - 3 - 1
                        // = 4 characters after it. With no '@', pos is -1, the first test passes
                        // and the second measures the whole string, since Count() + 1 - 1 is its
                        // length; an empty value gives 0 on both sides.
                        if (128 < pos)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                            // This break only leaves the switch; the loop then stops through the
                            // !ret test below, the same way as when the CheckValue step alone
                            // fails, and errItemID is the same row in every case.
                            break;
                        }

                        // メール送信アドレスの@後で最大128バイトを超えるかチェック
                        if (128 < value.Count()- pos - 1 )
                        {
                            errItemID = row.ItemID;
                            ret = false;
                            break;
                        }
                        break;
                    case 389:
                        if (!row.Value.Equals(System.DBNull.Value))
                        {
                            value = (string)row.Value;
                        }
                        result = recProp.CheckValue(627, value);
                        if (result != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }

                        // メール送信アドレスの@前で最大128バイトを超えるかチェック
                        pos = value.IndexOf("@");
                        if (128 < pos)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                            break;
                        }

                        // メール送信アドレスの@後で最大128バイトを超えるかチェック
                        if (128 < value.Count() - pos - 1)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                            break;
                        }

                        break;
                    case 392:
                        if (!row.Value.Equals(System.DBNull.Value))
                        {
                            value = (string)row.Value;
                        }
                        result = recProp.CheckValue(627, value);
                        if (result != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }

                        // メール送信アドレスの@前で最大128バイトを超えるかチェック
                        pos = value.IndexOf("@");
                        if (128 < pos)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                            break;
                        }

                        // メール送信アドレスの@後で最大128バイトを超えるかチェック
                        if (128 < value.Count() - pos - 1)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                            break;
                        }

                        break;
                    case 395:
                        if (!row.Value.Equals(System.DBNull.Value))
                        {
                            value = (string)row.Value;
                        }
                        result = recProp.CheckValue(627, value);
                        if (result != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }

                        // メール送信アドレスの@前で最大128バイトを超えるかチェック
                        pos = value.IndexOf("@");
                        if (128 < pos)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                            break;
                        }

                        // メール送信アドレスの@後で最大128バイトを超えるかチェック
                        if (128 < value.Count() - pos - 1)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                            break;
                        }

                        break;
                    case 412:
                        if (!row.Value.Equals(System.DBNull.Value))
                        {
                            value = (string)row.Value;
                        }
                        result = recProp.CheckValueEx(634, value);
                        if (result != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }
                        break;
                    case 413: //296281
                        if (!row.Value.Equals(System.DBNull.Value))
                        {
                            value = (string)row.Value;
                        }
                        result = recProp.CheckValueEx(635, value);
                        if (result != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }
                        break;
                    case 415:
                        if (!row.Value.Equals(System.DBNull.Value))
                        {
                            value = (string)row.Value;
                        }
                        result = recProp.CheckValueEx(636, value);
                        if (result != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }
                        break;
                    case 416:
                        if (!row.Value.Equals(System.DBNull.Value))
                        {
                            value = (string)row.Value;
                        }
                        result = recProp.CheckValueEx(638, value);
                        if (result != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }
                        break;
                    case 417:
                        if (!row.Value.Equals(System.DBNull.Value))
                        {
                            value = (string)row.Value;
                        }
                        result = recProp.CheckValueEx(639, value);
                        if (result != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }
                        break;
                    case 418: // 296297
                        if (!row.Value.Equals(System.DBNull.Value))
                        {
                            value = (string)row.Value;
                        }
                        result = recProp.CheckValueEx(637, value);
                        if (result != 0)
                        {
                            errItemID = row.ItemID;
                            ret = false;
                        }
                        break;

                    // These item IDs are listed without a body, so they behave like any unlisted
                    // ID and can never fail the check.
                    case 375:
                        break;
                    case 376:
                        break;
                    case 378:
                        break;
                    case 380:
                        break;
                    case 384:
                        break;
                    case 385:
                        break;
                    case 387:
                        break;
                    case 388:
                        break;
                    case 390:
                        break;
                    case 391:
                        break;
                    case 393:
                        break;
                    case 394:
                        break;
                    case 396:
                        break;
                    case 397:
                        break;
                    case 398:
                        break;
                    case 399:
                        break;
                    case 400:
                        break;
                    case 401:
                        break;

                    case 410:
                        break;
                    case 411:
                        break;
                    case 414:
                        break;
                }

                // エラーならここで抜ける
                if (!ret)
                {
                    // Stops at the first failing row, so errItemID names that row and later rows
                    // are not examined; rows are visited in the order of PageDataDT.Rows.
                    break;
                }
            }

            // False exactly when some row failed, in which case errItemID holds that row's ItemID.
            return ret;
        }

        /// <summary>
        /// (Check the contents of RecProperties an IP address of the camera)Method
        /// </summary>
        /// <param name="value">Target value</param> 
        /// <returns>Check result</returns>
        public bool CheckRecProperties_CamIPAddress(RecProperties recProp, string value)
        {
            bool ret = true;
            int result;

            // Each single-value check from here on follows this pattern: one CheckValue call with
            // a fixed property ID and the given text, returning true only when the result is 0.
            result = recProp.CheckValue(489, value);    // IPCamera IP Address
            if (result != 0)
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// CheckRecProperties_CamUserName(Check the contents of RecProperties the user name of the camera)Method
        /// </summary>
        /// <param name="value">Target value</param>
        /// <returns>Check result</returns>
        public bool CheckRecProperties_CamUserName(RecProperties recProp, string value)
        {
            bool ret = true;
            int result;

            result = recProp.CheckValue(492, value); // IPCamera User Name
            if (result != 0)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// CheckRecProperties_CamPassword(Check the contents of RecProperties an IP password of the camera is)Method
        /// </summary>
        /// <param name="value">Target value</param>
        /// <returns>Check result</returns>
        public bool CheckRecProperties_CamPassword(RecProperties recProp, string value)
        {
            bool ret = true;
            int result;

            result = recProp.CheckValue(493, value); // IPCamera Password
            if (result != 0)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// CheckRecProperties_CamPortNo(Check the contents of RecProperties the there port of IP camera)
        /// </summary>
        /// <param name="value">Target value</param>
        /// <returns>Check result</returns>
        public bool CheckRecProperties_CamPortNo(RecProperties recProp, string value)
        {
            bool ret = true;
            int result;

            result = recProp.CheckValue(491, value); // IPCamera Port Number
            if (result != 0)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// CheckRecProperties_HostEntryHostIP(Check the contents of RecProperties IP Camera register)Method
        /// </summary>
        /// <param name="value">Target value</param>
        /// <returns>Check result</returns>
        public bool CheckRecProperties_HostEntryHostIP(RecProperties recProp, string value)
        {
            bool ret = true;
            int result;

            // Same pattern with property 677; the value is checked as given, with no channel.
            result = recProp.CheckValue(677, value);    // Host Entry Host IP Address
            if (result != 0)
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// CheckRecProperties_BestShot_Sxvga(Check the contents of RecProperties PTZ camera SXVGA is possible)Method
        /// </summary>
        /// <param name="ch">ch</param>
        public bool CheckRecProperties_BestShot_Sxvga(RecProperties recProp, int ch)
        {
            CameraData camData = null;
            int modelVal = 0;
            int cmbVal = 0;
            int cmbIndex = 0;

            // GetValue fills modelVal from property 488 for the given channel; a 0 here, including
            // the 0 it starts with, returns false before any lookup.
            recProp.GetValue(488, ch, ref modelVal);    // IPCamera Model Name
            if (modelVal == 0)
            {
                return false;
            }

            // 特殊カメラチェック
            cmbVal = CamData.Convert_NormalCamToFaceCam(modelVal);
            // Convert_NormalCamToFaceCam returns 0 when there is nothing to check; otherwise its
            // result, not the channel's own model value, is the key looked up in CamData.
            if (cmbVal == 0)
            {
                return false;
            }

            // カメラ情報を取得
            camData = CamData.SearchCameraData(cmbVal);
            // A missing record, a Bestshot value of 0, or an unsupported resolution each return
            // false; true is reached only when all of the steps pass.
            if( camData == null )
            {
                return false;
            }

            // カメラバージョンチェック
            if( camData.Bestshot == 0)
            {
                return false;
            }
            // ベストショットチェック
            if (RecordingSettingDataClass.IsSupportedResolution(2, camData.Resolution_5, ref cmbIndex)== false)
            {
                // The camera qualifies only when IsSupportedResolution accepts its Resolution_5
                // data for the first argument 2; cmbIndex is passed by reference for that call.
                return false;
            }
            return true;
        }

        /// <summary>
        /// ベストショットカメラ変更処理
        /// </summary>
        public void ChangeFaceMode(RecProperties recProp, int ch)
        {
            int modelId = 0;
            int camModel = 0;

            // モデルID取得
            recProp.GetValue(488, ch, ref modelId);    // IPCamera Model Name
            // Same first two steps as CheckRecProperties_BestShot_Sxvga: without a nonzero model
            // value and a nonzero converted value, the channel is left as it is.
            if (modelId == 0)
            {
                return;
            }
            // 通常カメラチェック
            camModel = CamData.Convert_NormalCamToFaceCam(modelId);
            if (camModel == 0)
            {
                return;
            }

            CameraData camData = CamData.SearchCameraData(camModel);
            // The channel takes the converted camera's ModelID and ModelName, so a later read of
            // property 488 for this channel returns the converted model value.
            recProp.SetValue(488, ch, camData.ModelID);    // IPCamera Model Name
            recProp.SetValue(487, ch, camData.ModelName);   // IPCamera Model
            // The other properties get fixed values for this channel whatever they held before: 2
            // for 523, 1 for 524, and 500 for 1015, 926 and 927.
            recProp.SetValue(523, ch, 2);  // IPCamera Recording
            recProp.SetValue(1015, ch, 500);  // IPCamera RATE下限
            recProp.SetValue(524, ch, 1);//* IPCamera Live display
            recProp.SetValue(926, ch, 500);
            recProp.SetValue(927, ch, 500);
        }

        /// <summary>
        /// CheckRecProperties_UniS(UNI-Sチェック処理)Method
        /// </summary>
        /// <param name="recProp">プロパティリストデータ</param>
        /// <param name="ch">ch</param>
        public bool CheckRecProperties_UniS(RecProperties recProp, int ch)
        {
            int modelID = 0;

            // モデルNOを取得する。
            recProp.GetValue(488, ch, ref modelID);
            // Unlike the best-shot methods, the channel's own model value is looked up directly,
            // with no conversion step.
            if (modelID == 0)
            {
                return false;
            }
            // カメラ情報を取得
            CameraData camData = CamData.SearchCameraData(modelID);
            if (camData == null)
            {
                return false;
            }

            // Only a Bestshot value of exactly 1 passes; 0 or any other value returns false, while
            // CheckRecProperties_BestShot_Sxvga rejects only 0.
            if (camData.Bestshot != 1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// CheckHostEntryStatus ホストエントリー状態の確認
        /// </summary>
        /// <param name="recProp"></param>
        /// <returns></returns>
        public bool CheckHostEntryStatus(RecProperties recProp)
        {
            // 結果
            bool result = true;

            //カメラ接続台数
            int recordCamCount = 0;

            // Channels 0 to 31 are read; result is overwritten by each GetValue call and serves
            // only as the flag for that channel, so its initial true is not counted.
            for (int ch =0;ch < 32;ch++)
            {
                // ホストエントリーの登録有無を取得
                recProp.GetValue(678, ch, ref result);

                if (result == true)
                {
                    recordCamCount++;
                }
            }

            // True when at least one of the 32 channels reports true for property 678; for example
            // a single true channel gives a count of 1 and returns true.
            if (recordCamCount <= 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// CheckRecProperties_SecurityPcSslPort(Check the contents of RecProperties SSL port)Method
        /// </summary>
        /// <param name="value">Target value</param>
        /// <returns>Check result</returns>
        public bool CheckRecProperties_SecurityPcSslPort(RecProperties recProp, string value)
        {
            bool ret = true;
            int result;

            // Uses property 973, a different ID from the 917 used by
            // CheckRecProperties_SecuritySslPort, so the two ports are checked against separate
            // rules.
            result = recProp.CheckValue(973, value); // Security SecurityPC SSL Port
            if (result != 0)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// SSLポートチェック
        /// (Check the contents of RecProperties SSL port)Method 
        /// </summary>
        /// <param name="value">Target value</param>
        /// <returns>Check result</returns>
        public bool CheckRecProperties_SecuritySslPort(RecProperties recProp, string value)
        {
            bool ret = true;
            int result;

            result = recProp.CheckValue(917, value);    // Security Data SSL Port (917:PropDef.cs)
            if (result != 0)
            {
                ret = false;
            }
            return ret;
        }

		/// <summary>
        /// サブストリーム設定は設定値を確認してスケーリングの値を設定
		/// UniS接続は本処理を通らないため、スケーリングの値を変更しない
        /// </summary>
        public void SubStreamSettingValueCheck(RecProperties recProp)
        {
            // Starts at -1 so the later test sees 1 only if GetValue sets it; this read uses the
            // GetValue overload that takes no channel.
            int subStreamUseValue = -1; //サブストリーム利用
            recProp.GetValue(937, ref subStreamUseValue);  //ServerSetting_DecodingCamNum

            // The limit is recomputed from the current value on every call, so calling this again
            // after property 937 changes keeps Define.RecCamNum and property 853 in step.
            RegistCameraLimitSet(recProp, subStreamUseValue);
        }

        /// <summary>
        /// 録画カメラ最大接続可能台数更新
        /// </summary>
        /// <param name="recProp"></param>
        public void RegistCameraLimitSet(RecProperties recProp, int subStream)
        {
            //メインストリームを設定されている
            if (subStream == 1)
            {
                // Only the value 1 selects 64; any other value, including the -1 start value from
                // SubStreamSettingValueCheck, selects 128.
                Define.RecCamNum = 64;
            }
            else
            {
                //未設定、フルモード
                Define.RecCamNum = 128;
            }

           // Define.RecCamNum is set before this write, so code reading it afterwards sees the
           // same limit that is stored in property 853.
           recProp.SetValue(853, Define.RecCamNum);
        }
    }
}
