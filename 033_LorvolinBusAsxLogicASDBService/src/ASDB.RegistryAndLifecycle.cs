/*
 * Part of the ASDB service class that answers remote msg_ requests and handles service stop,
 * shutdown and disposal. Most handlers create a fresh helper object or use a shared singleton
 * (RegistryFolder.Instance, DBDataTable, ReportTypeManager.Instance), forward their arguments, and
 * pass results back through out or ref parameters or return codes. The registry key helpers let
 * exceptions reach the caller, while the plugin, file and MAC-address helpers catch them and
 * return false or null. The Ivmd user-defined writers rebuild the DBDataTable cache, which reads
 * use whenever it is initialized. Stop and shutdown close que, wait for _logWriterTask to finish,
 * and on shutdown any items left in que are written to the two XML log paths.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Reflection;
using System.ServiceModel;
using System.ServiceProcess;
using System.Text;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using PluginSDK = PelleDex;

namespace Lorvolin.Bus.Asx.Logic.ASDBService
{
    public partial class ASDB : ServiceBase
    {
        // opelog.xml の保存先パスを取得する
        private static string LOG_FILE_PATH = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                                                            @"Lorvolin\ASM300\log" + @"\opelog.xml");
        // opelog.xml の保存先パスを取得する
        private static string LOG_EX_FILE_PATH = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                                                            @"Lorvolin\ASM300\log" + @"\opelogEx.xml");

        /// <summary>
        /// Creates a new HDDRecordingInfo on every call and forwards all arguments unchanged, so a
        /// null startDate or endDate is passed on as null; the result list comes back only through
        /// the out parameter.
        /// </summary>
        private void msg_GetHDDRecordingInfoMatchesTheSearchConditionsRemote(List<int> equipmentIDList, Int32 targetHDD, Nullable<DateTime> startDate, Nullable<DateTime> endDate, out List<HDDRecordingInfoDataModel> hddRecordingInfoDataList)
        {
			HDDRecordingInfo info =  new HDDRecordingInfo();
            info.GetHDDRecordingInfoMatchesTheSearchConditions(equipmentIDList, targetHDD, startDate, endDate, out hddRecordingInfoDataList);
        }


        /// <summary>
        /// 指定のKeyからスレジストリを取得する。
        /// </summary>
        /// <param name="keyName">KeyName</param>
        /// <param name="valueName">ValueName</param>
        /// <returns>レジストリ値</returns>
        /// <remarks>
        /// [機能説明]
        /// 　指定のKeyからスレジストリを取得する。
        /// </remarks>
        string msg_GetStringRegistry(string keyName, string valueName)
        {
            // The key is looked up by name on the shared RegistryFolder.Instance on every call,
            // and any exception from GetKey or GetStringValue reaches the remote caller because
            // the catch rethrows it.
            string registryValue = string.Empty;
            try
            {
                // レジストリから値を取得する
                registryValue = RegistryFolder.Instance.GetKey(keyName).GetStringValue(valueName);
            }
            catch (System.Exception)
            {
                throw;
            }
            return registryValue;
        }

        /// <summary>
        /// 指定のKeyでスレジストリを登録する。
        /// </summary>
        /// <param name="keyName">KeyName</param>
        /// <param name="valueName">ValueName</param>
        /// <param name="value">登録時の値</param>
        /// <remarks>
        /// [機能説明]
        /// 　指定のKeyでスレジストリを登録する。
        /// </remarks>
        void msg_SetStringRegistry(string keyName, string valueName, string value)
        {
            // The value goes to the key object returned by RegistryFolder.Instance; Save on that
            // key is a separate call, made through msg_SaveRegistry.
            string registryValue = string.Empty;
            try
            {
                // レジストリに値を登録する
                RegistryFolder.Instance.GetKey(keyName).SetStringValue(valueName, value);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 指定のKeyからスレジストリを取得する。
        /// </summary>
        /// <param name="keyName">KeyName</param>
        /// <param name="valueName">ValueName</param>
        /// <returns>レジストリ値</returns>
        /// <remarks>
        /// [機能説明]
        /// 　指定のKeyからスレジストリを取得する。
        /// </remarks>
        int msg_GetIntRegistry(string keyName, string valueName)
        {
            // A return of 0 can only come from GetIntValue itself, because a failure rethrows and
            // never falls back to the initial 0.
            int registryValue = 0;
            try
            {
                // レジストリから値を取得する
                registryValue = RegistryFolder.Instance.GetKey(keyName).GetIntValue(valueName);
            }
            catch (System.Exception)
            {
                throw;
            }
            return registryValue;
        }

        /// <summary>
        /// 指定のKeyでスレジストリを登録する。
        /// </summary>
        /// <param name="keyName">KeyName</param>
        /// <param name="valueName">ValueName</param>
        /// <param name="value">登録時の値</param>
        /// <remarks>
        /// [機能説明]
        /// 　指定のKeyでスレジストリを登録する。
        /// </remarks>
        void msg_SetIntRegistry(string keyName, string valueName, int value)
        {
            // Same pattern as the string setter: the value goes to the named key of
            // RegistryFolder.Instance, and any exception propagates to the caller.
            try
            {
                // レジストリに値を登録する
                RegistryFolder.Instance.GetKey(keyName).SetIntValue(valueName, value);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 指定のKeyに保存する
        /// </summary>
        /// <param name="keyName">KeyName</param>
        /// <remarks>
        /// [機能説明]
        /// 　指定のKeyのレジストリを保存する。
        /// </remarks>
        void msg_SaveRegistry(string keyName)
        {
            // Only the key named by keyName is saved; keys changed through the setters under other
            // names are not covered by this call.
            try
            {
                // レジストリを保存する
                RegistryFolder.Instance.GetKey(keyName).Save();
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// レジストリを再読込します。
        /// </summary>
        /// <remarks>
        /// [機能説明]
        /// 　レジストリを再読込する。
        /// </remarks>
        void msg_ReloadRegistry()
        {
            // Reload acts on the whole RegistryFolder.Instance rather than on one key, and its
            // exceptions reach the caller like those of the other registry helpers.
            try
            {
                // レジストリを再読込する
                RegistryFolder.Instance.Reload();
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Plagin情報をレジストリから取得する
        /// 
        /// </summary>
        /// <param name="dicValue">Plagin情報がKeyValuePair に入れて、返す</param>
        /// <returns>取得正常の場合、ture、失敗した場合、false</returns>
        /// <remarks>
        /// [機能説明]
        /// 　Plagin情報をレジストリから取得する
        /// </remarks>
        bool msg_GetPluginRegistry(out Dictionary<string, string> dicValue)
        {
            // dicValue is created before the try so the caller always receives a non-null
            // dictionary; if GetPluginInfo throws, false is returned and dicValue keeps whatever
            // entries were added before the throw, possibly none.
            dicValue = new Dictionary<string, string>();
            try
            {
               RegistryPlugin.GetPluginInfo(ref dicValue);
               return true;
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Plagin情報をレジストリに登録する
        /// 
        /// </summary>
        /// <param name="vendor">ベンダー名</param>
        /// <param name="name">Plagin名</param>
        /// <returns>登録正常の場合、ture、失敗した場合、false</returns>
        /// <remarks>
        /// [機能説明]
        /// 　Plagin情報をレジストリに登録する
        /// </remarks>
        bool msg_SetPluginRegistry(string vendor, string name)
        {
            // Every exception from SetPluginInfo becomes a plain false, so the caller cannot tell
            // which failure occurred.
            try
            {
                RegistryPlugin.SetPluginInfo(vendor, name);
                return true;
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Plagin情報をレジストリから削除する
        /// 
        /// </summary>
        /// <param name="vendor">ベンダー名</param>
        /// <param name="name">Plagin名</param>
        /// <returns>削除正常の場合、ture、失敗した場合、false</returns>
        /// <remarks>
        /// [機能説明]
        /// 　Plagin情報をレジストリから削除する
        /// </remarks>
        bool msg_DelPluginRegistry(string vendor, string name)
        {
            // Mirrors msg_SetPluginRegistry: the same vendor and name pair identifies the entry,
            // and every exception becomes a false return.
            try
            {
                RegistryPlugin.DelPluginInfo(vendor, name);
                return true;
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        bool msg_LoadDataRemote(string userId, ref Lorvolin.Bus.Asx.FW.Account.AccountDataSet _account)
        {
            // Always returns true; a failure inside LoadData propagates as an exception instead.
            // The ref parameter is replaced by the provider's AccountData, so the caller's
            // original object is not filled in.
            LogOnUserInfoProvider account = new LogOnUserInfoProvider();
            account.UserId = userId;
            account.LoadData();
            _account = account.AccountData;
            return true;
        }

        bool msg_GetSystemInfoRemote(ref BasicSettingModel _mBasicInfo)
        {
            // Returns true unconditionally; _mBasicInfo receives whatever GetSystemInfo writes to
            // its out parameter, replacing the caller's value.
            SettingSystemSetting sysset = new SettingSystemSetting();
            sysset.GetSystemInfo(out _mBasicInfo);
            return true;
        }
        bool msg_GetSystemInfoPluginRemote(out PluginSDK.BasicSettingModelSdk basicInfo)
        {
            // Reads the internal BasicSettingModel and converts it to the plugin SDK type through
            // CopyProperty. Only properties whose names and types match in both classes reach the
            // plugin; the rest keep the values the new BasicSettingModelSdk was constructed with.
            basicInfo = new PluginSDK.BasicSettingModelSdk();
            BasicSettingModel smodel;
            SettingSystemSetting sysset = new SettingSystemSetting();
            sysset.GetSystemInfo(out smodel);
            CopyProperty(basicInfo, smodel);
            return true;
        }

        Int32 msg_SetExternalConnectionInfo(Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.ExternalConnInfoSettingModel externalModel)
        {
            // Each of these four external-connection and access-log handlers creates a new setting
            // object and returns its Int32 result unchanged, so the meaning of the code is defined
            // by ExternalConnInfoSetting and ExternalAccessLog.
            ExternalConnInfoSetting externalsetting = new ExternalConnInfoSetting();
            return externalsetting.SetExternalConnectionInfo(externalModel);
        }

        Int32 msg_GetExternalConnectionInfo(ref Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.ExternalConnInfoSettingModel externalModel)
        {
            ExternalConnInfoSetting externalsetting = new ExternalConnInfoSetting();
            return externalsetting.GetExternalConnectionInfo(ref externalModel);
        }

        Int32 msg_SetExternalAccessLog(Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.ExternalAccessLogModel externalModel)
        {
            ExternalAccessLog externalaccesslog = new ExternalAccessLog();
            return externalaccesslog.SetExternalAccessLog(externalModel);
        }

        Int32 msg_GetExternalAccessLog(ref Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.ExternalAccessLogModel externalModel)
        {
            ExternalAccessLog externalaccesslog = new ExternalAccessLog();
            return externalaccesslog.GetExternalAccessLog(ref externalModel);
        }

        /// <summary>
        /// The update runs first and initialize_t_mIvmdUserDefined second, so the table that
        /// msg_GetIvmdUserDefined reads while DBDataTable.Initialized is true is built after the
        /// change.
        /// </summary>
        void msg_UpdateIvmdUserDefined(Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.IvmdUserDefinedModel[] iudModel)
        {
            {
                IvmdUserDefinedSetting ivmdUserDefinedSetting = new IvmdUserDefinedSetting();
                ivmdUserDefinedSetting.UpdateIvmdUserDefinedSetting(iudModel);

                // DataTable為替更新
                DBDataTable.initialize_t_mIvmdUserDefined();
            }
        }

        /// <summary>
        /// IvmdUserDefinedModel一覧を取得する
        /// </summary>
        /// <param name="ivmdUserDefinedList">IvmdUserDefinedModel一覧</param>
        /// <param name="count">
        /// 取得する行数
        /// 有効値：0～末尾
        /// 0でもしくは末尾以上の数を指定した場合は末尾までの行数が取得される
        /// </param>
        void msg_GetIvmdUserDefined(ref List<IvmdUserDefinedModel> ivmdUserDefinedList, int count)
        {
            // DataTableからデータ取得
            if (DBDataTable.Initialized)
            {
                // Cached path, used once DBDataTable has been initialized; count is passed through
                // unchanged, so for example count 10 against 4 stored rows returns those 4.
                DBDataTable.SelectIvmdUserDefinedSetting(ref ivmdUserDefinedList, count);
            }
            else
            {
                // Fallback when the cache is not initialized: a new IvmdUserDefinedSetting reads
                // the rows under the same count rule.
                IvmdUserDefinedSetting ivmdUserDefinedSetting = new IvmdUserDefinedSetting();
                ivmdUserDefinedSetting.SelectIvmdUserDefinedSetting(ref ivmdUserDefinedList, count);
            }
        }

        /// <summary>
        /// IvmdUserDefinedModelを登録する
        /// </summary>
        void msg_AddIvmdUserDefined(IvmdUserDefinedModel iudModel)
        {
            // Insert first, then rebuild the cached table, so the cached read path of
            // msg_GetIvmdUserDefined includes the new row.
            new IvmdUserDefinedSetting().AddIvmdUserDefinedSetting(iudModel);
            DBDataTable.initialize_t_mIvmdUserDefined();
        }

        /// <summary>
        /// IvmdUserDefinedModelを削除する
        /// </summary>
        /// <param name="deleteNo">削除するIvmdUserDefinedId</param>
        void msg_DeleteIvmdUserDefined(int deleteNo)
        {
            // deleteNo is an IvmdUserDefinedId, not a list position; the cache is rebuilt after
            // the delete, as in the other writers.
            new IvmdUserDefinedSetting().DeleteIvmdUserDefinedSetting(deleteNo);
            DBDataTable.initialize_t_mIvmdUserDefined();
        }

        /// <summary>
        /// que is closed to new items first, then _logWriterTask is awaited so it finishes before
        /// que is disposed; the sh close runs after the try block even if stopping the writer
        /// threw.
        /// </summary>
        protected override void OnStop()
        {
            try
            {
                // CompleteAdding runs even when _logWriterTask is null, but que is disposed and
                // set to null only when the task existed.
                que.CompleteAdding();
                if (_logWriterTask != null)
                {
					_logWriterTask.Wait();
                    _logWriterTask.Dispose();
                    _logWriterTask = null;
                    que.Dispose();
                    que = null;
                }
            }
            catch (Exception ex)
            {
                // Failures while stopping the writer are recorded in the event log as warnings and
                // do not prevent the close below.
                this.writeEventLog(ex.ToString(), EventLogEntryType.Warning);
            }
            // Close is called only while State is Opened or Opening.
            if (this.sh.State == CommunicationState.Opened || this.sh.State == CommunicationState.Opening)
            {
                // WCFの待ち受けを終了
                this.sh.Close();
            }
        }


        /// <summary>
        /// シャットダウン時に呼び出されます
        /// </summary>
        protected override void OnShutdown()
        {
            // Unlike OnStop, this sets queFileWriterFlg before waiting for _logWriterTask, and
            // afterwards writes out any items left in que; base.OnShutdown runs last, after any
            // exception has been logged.
            try
            {
                // 処理中のTaskを待ち状態へする 
                que.CompleteAdding();
                // ログ書き込みTaskが開始されている場合、
                // ログ書き込みTaskが終了するまで待機し、Taskを破棄する
                if (_logWriterTask != null)
                {
                    // Set before Wait so the flag is already true while _logWriterTask finishes.
                    queFileWriterFlg = true;
					_logWriterTask.Wait();
                    _logWriterTask.Dispose();
                    _logWriterTask = null;
                    // que.Count is checked only after the writer has finished. opeLogInfo items go
                    // to LOG_FILE_PATH and opeLogInfoEx items go to LOG_EX_FILE_PATH, both under
                    // the common application data folder, and both calls run whenever anything is
                    // left.
                    if (que.Count > 0)
                    {
                        OutputQueInfoToLogFile<opeLogInfo>(LOG_FILE_PATH);
                        OutputQueInfoToLogFile<opeLogInfoEx>(LOG_EX_FILE_PATH);
                    }
                    que.Dispose();
                    que = null;
                }
            }
            catch (Exception ex)
            {
                this.writeEventLog(ex.ToString(), EventLogEntryType.Warning);
            }
            base.OnShutdown();
        }

        /// <summary>
        /// 機能情報ファイルを生成する
        /// （正常に処理すればtrue、そうでなければfalseを戻します。）
        /// <param name="fileName">機能情報ファイルの出力先パス名</param>
        /// <param name="xmlInfoDictionary">機能情報ファイル出力用の機能情報のDictionary</param>
        /// </summary>
        bool msg_WriteCapabilityInfoRemote(string fileName, Dictionary<string, CapabilityInfoItem> xmlInfoDictionary)
        {
            // Returns true only after serialization completes; an empty dictionary is logged as a
            // warning and returns false without touching fileName.
            bool blnRet = false;

            try
            {
                if (xmlInfoDictionary.Count == 0)
                {
                    // 機能情報ファイル出力用の機能情報のDictionaryが空で
                    // あればエラーなので、ログを出して飛ばします。
                    APLog.PrintEx("AsdbService", APLog.LogLevel.Warning, "CapabilityInfo Empty Error.");
                }
                else
                {
                    // CapabilityInfoItem配列を作ります。
                    CapabilityInfoItem[] capabilityInfoItem = new CapabilityInfoItem[xmlInfoDictionary.Count];
                    // Values are copied in the dictionary's enumeration order and the keys are
                    // dropped; for example, three entries give a three-element CapabilityInfoItem
                    // array serialized as one XML document.
                    int index = 0;
                    foreach (KeyValuePair<string, CapabilityInfoItem> kvp in xmlInfoDictionary)
                    {
                        capabilityInfoItem[index++] = kvp.Value;
                    }

                    // ここから実際の処理です。
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(CapabilityInfoItem[]));
                    // FileMode.Create replaces any existing file at fileName with the new XML; an
                    // error anywhere in the try is logged and false is returned.
                    FileStream fs = new FileStream(fileName, FileMode.Create);

                    // Serialization
                    serializer.Serialize(fs, capabilityInfoItem);
                    // ファイルクローズ
                    fs.Close();
                    blnRet = true;
                }
            }
            catch (Exception ex)
            {
                APLog.PrintEx("AsdbService", APLog.LogLevel.Warning, "Write error : " + ex);
            }
            return blnRet;
        }


        /// <summary>
        /// CSVファイルを生成する
        /// （処理結果に応じて、成功した場合true、失敗した場合falseを返す）
        /// </summary>
        private bool WriteCsvFiles(Dictionary<string, string> outputData)
        {
            // Each key is a file name placed directly under
            // ReportTypeManager.Instance.PriorityPath, and each value is that file's full text,
            // encoded as Shift_JIS and overwriting any existing file. An empty dictionary still
            // creates the directory and returns true; a failure on one file stops the loop, leaves
            // earlier files written and returns false.
            bool blnRet = false;

            try
            {
                // CreateDirectory also creates missing parent folders, so a nested PriorityPath
                // works on the first run.
                if (!Directory.Exists(ReportTypeManager.Instance.PriorityPath))
                {
                    Directory.CreateDirectory(ReportTypeManager.Instance.PriorityPath);
                }
                foreach (KeyValuePair<string, string> keyValue in outputData)
                {
                    File.WriteAllText(ReportTypeManager.Instance.PriorityPath + "\\" + keyValue.Key, keyValue.Value, Encoding.GetEncoding("Shift_JIS"));
                }
                blnRet = true;
            }
            catch (Exception ex)
            {
                APLog.PrintEx("AsdbService", APLog.LogLevel.Warning, "Write error : " + ex);
            }
            return blnRet;
        }


        /// <summary>
        /// 画像ファイルや編集情報ファイルなどのファイルを削除する
        /// </summary>
        bool msg_DeleteImageFilesRemote(string fileName, bool bTopDir)
        {
            // Recursive: the files directly in fileName are deleted first, then each subfolder is
            // handled by a call with bTopDir false. Any exception returns false at that level, and
            // whatever was already deleted stays gone.
            try
            {
                //指定したフォルダ以下のすべてのファイル、サブフォルダを削除
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(fileName);

                //フォルダ以下のファイルを削除
                System.IO.FileInfo[] aryFi = di.GetFiles();
                foreach (System.IO.FileInfo fi in aryFi)
                {
                    // Read-only files are reset to Normal first because FileInfo.Delete throws on
                    // a read-only file.
                    if ((fi.Attributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
                    {
                        fi.Attributes = System.IO.FileAttributes.Normal;
                    }
                    fi.Delete();
                }
                //フォルダ以下のディレクトリを削除
                System.IO.DirectoryInfo[] aryDi = di.GetDirectories();
                foreach (System.IO.DirectoryInfo dirInfo in aryDi)
                {
                    msg_DeleteImageFilesRemote(dirInfo.FullName, false);
                }

                //フォルダにReadonly属性がついていたら解除する
                if ((di.Attributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
                {
                    //フォルダの属性を削除
                    di.Attributes = System.IO.FileAttributes.Directory;
                }
                // The top-level call keeps its folder when bTopDir is true, only emptying it;
                // nested calls always pass false, so every subfolder is removed by Delete(true)
                // together with anything still in it.
                if (bTopDir == false)
                {   // フォルダは指定状況による
                    di.Delete(true);     //フォルダを根こそぎ削除
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 指定された画像ファイルを削除する
        /// </summary>
        /// <param name="fileName"></param>
        bool msg_DeleteSingleImageFileRemote(string fileName)
        {
            try
            {
                // File.Delete does not throw when the file is absent, so a missing file still
                // returns true; other failures, such as an invalid path or denied access, return
                // false.
                System.IO.File.Delete(fileName);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 現在のNICをレジストリに書き込む
        /// （正常に処理すればtrue、失敗すればfalseを戻します。）
        /// </summary>
        /// <paramref name="macAddr">レジストリにセットするMAC Address値</paramref>
        bool msg_SetMacAddrToRegisterRemote(string macAddr)
        {
            // Opens the fixed key under HKEY_LOCAL_MACHINE for writing, which needs write access
            // there; a missing key returns false without being created. macAddr is stored as the
            // string value CurrentNic, and the key is closed in finally on every path.
            Microsoft.Win32.RegistryKey regKey = null;
            bool ret = true;

            try
            {
                regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Lorvolin\ASM300", true);
                if (regKey == null)
                {
                    return false;
                }
                regKey.SetValue("CurrentNic", macAddr);
            }
            catch (Exception x)
            {
                ret = false;
            }
            finally
            {
                if (regKey != null)
                {
                    regKey.Close();
                }
            }
            return ret;
        }

        /// <summary>
        /// 現在のNICをレジストリから読み出す
        /// </summary>
        string msg_GetMacAddrFromRegisterRemote()
        {
            // Returns null when the key is missing, when CurrentNic is absent, or when any
            // exception occurs, including a failed cast when CurrentNic holds a non-string value.
            string currentNic = null;
            Microsoft.Win32.RegistryKey regKey = null;

            try
            {
                regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Lorvolin\ASM300");
                if (regKey == null)
                {
                    return currentNic;
                }

                currentNic = (string)regKey.GetValue("CurrentNic");
            }
            catch (Exception x)
            {
            }
            finally
            {
                if (regKey != null)
                {
                    regKey.Close();
                }
            }
            return currentNic;
        }

        /// <summary>
        /// Shallow copy by reflection: for each public instance property of fromObject, the target
        /// property with the same name and exactly the same type receives the source value, and
        /// reference values are shared, not cloned. A property with no match is skipped, for
        /// example an int source against a long target of the same name. A matched target property
        /// with no set accessor makes SetValue throw.
        /// </summary>
        private void CopyProperty(object toObject, object fromObject)
        {
            Type fromType = fromObject.GetType();
            Type toType = toObject.GetType();

            // コピー元、コピー先双方のpropertyを取得します
            PropertyInfo[] fromProperties = fromType.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            PropertyInfo[] toProperties = toType.GetProperties(BindingFlags.Instance | BindingFlags.Public);

            // コピー元のプロパティを順次参照していきます
            foreach (PropertyInfo fromProperty in fromProperties)
            {
                PropertyInfo toProperty = Array.Find<PropertyInfo>(toProperties, to => to.Name.Equals(fromProperty.Name) && to.PropertyType.Equals(fromProperty.PropertyType));
                if (toProperty != null)
                {
                    toProperty.SetValue(toObject, fromProperty.GetValue(fromObject));
                }
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The sh close runs only inside the managed-disposal branch, and only when components
            // is non-null.
            if (disposing && (components != null))
            {
                components.Dispose();
                if (this.sh != null)
                {
                    // WCFの待ち受けを終了
                    this.sh.Close();
                }
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.ServiceName = "ASDB";
        }

        #endregion

        /// <summary>
        /// キューに溜まったログを取り出して書き込む
        /// </summary>
        private void RunLogWriter()
        {
            Deque();
        }
    }
}
