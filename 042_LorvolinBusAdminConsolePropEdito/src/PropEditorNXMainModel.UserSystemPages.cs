/*
 * Builds the data sets behind the static-route, user, administrator and system-management property
 * pages from one RecProperties record. Each public method creates a fresh PageDataDS and appends
 * one PageDataDTRow per screen item in a fixed order. Each row gets an ItemID, usually a localized
 * Title from GetWord, and, where needed, a Value read from recProp directly or through
 * MakeComboData, MakeByteArray or MakeTextProp. Many blocks use workRow as a scratch slot: a
 * helper fills it, the code reads back workRow.Value, and the block then replaces Value with a
 * list or array gathered over every index. Some rows are added only when a feature check such as
 * IsDisp_CamPartition or IsSupportedHddPowerSavingMode returns true, so the rows produced can
 * differ between records.
 */
using System.Collections.Generic;
using System.Data;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.PropEditorNX
{
    /// <summary>
    /// プロパティエディタのメインモデルクラス
    /// </summary>
    public partial class PropEditorNXMainModel
    {
        #region ■ [スタティックルート] 画面の設定結果修正 ■
        /// <summary>
        /// [スタティックルート] 画面の設定結果修正
        /// </summary>
        /// <param name="recProp">レコードプロパティ情報</param>
        /// <returns>画面ページの設定結果を返す</returns>
        public PageDataDS GetPageData_PageNetworkStaticRouteView(RecProperties recProp)
        {
            // A new PageDataDS is built on every call, so repeated calls never share or accumulate
            // rows; rows appear in the same order as the items below.
            PageDataDS pageData = new PageDataDS();
            PageDataDS.PageDataDTRow workRow;
            // Holds one combo result per static-route slot; after the loop it becomes the Value of
            // the No. row, replacing the single value MakeComboData left there.
            List<int> targetCombo = new List<int>();
            List<string> targetIps = null;

            // No.
            {
                // The same workRow object receives all StaticrootNum MakeComboData calls below, so
                // each result must be read back before the next index overwrites it.
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 363;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_STATICROUTE_NUM);
                {
                    // Runs for slots 0 through Define.StaticrootNum - 1; the index ii is passed to
                    // MakeComboData so each call reads that slot's StaticrootNum option.
                    for (int ii = 0; ii < Define.StaticrootNum; ii++)
                    {
                        MakeComboData((int)Define.PROP_RecordOption.StaticrootNum, workRow, recProp, false, false, ii, -1);
                        // Unboxes whatever MakeComboData stored in Value as an int; any other type
                        // there makes this cast throw InvalidCastException. With three slots
                        // yielding 1, 0 and 2, targetCombo ends as [1, 0, 2].
                        targetCombo.Add((int)workRow.Value);
                    }
                }
                // From here on the row's Value is a List<int> with one entry per slot in slot
                // order, not the int left by the last MakeComboData call.
                workRow.Value = targetCombo;
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // サブネットマスク
            {
                // Row 325 carries only an ItemID and a title; no value is read from recProp for
                // it.
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 325;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_SYSTEM_PORT_IP_SUBNETMASK);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 送信先IP
            {
                // The destination, destination-subnet and next-hop rows share one pattern: read a
                // byte array per slot, format it as dotted text and store the list of strings.
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 365;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_DESIP_ADDRESS);
                // targetIps is reassigned to a fresh list for each of the three address rows;
                // reusing one list would mix addresses of different kinds in a single row.
                targetIps = new List<string>();
                {
                    for (int ii = 0; ii < Define.StaticrootNum; ii++)
                    {
                        // MakeByteArray puts the byte array for slot ii of StaticrootDesIp into
                        // workRow.Value, replacing the array of the previous slot.
                        MakeByteArray((int)Define.PROP_RecordOption.StaticrootDesIp, workRow, recProp, ii);

                        // The cast expects a byte array in Value; a different type throws
                        // InvalidCastException, and a null Value makes the indexing below throw
                        // NullReferenceException.
                        byte[] target = (byte[])workRow.Value;
                        targetIps.Add(string.Format("{0}.{1}.{2}.{3}", target[0], target[1], target[2], target[3]));
                    }
                }
                // The row ends with one formatted address per slot, so entry k of the list belongs
                // to the same slot as entry k of the No. row's list.
                workRow.Value = targetIps;
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 送信先 : サブネット
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 366;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_DESIP_SUBNETMASK);
                // Fresh list again, this time filled from StaticrootSubIp with the same per-slot
                // read, cast and four-byte formatting.
                targetIps = new List<string>();
                {
                    for (int ii = 0; ii < Define.StaticrootNum; ii++)
                    {
                        // Reads slot ii's destination subnet array into workRow.Value, overwriting
                        // the previous slot's array before it is formatted.
                        MakeByteArray((int)Define.PROP_RecordOption.StaticrootSubIp, workRow, recProp, ii);

                        byte[] target = (byte[])workRow.Value;
                        targetIps.Add(string.Format("{0}.{1}.{2}.{3}", target[0], target[1], target[2], target[3]));
                    }
                }
                workRow.Value = targetIps;
                pageData.PageDataDT.Rows.Add(workRow);
            }

            // ネクストーホップIP
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 367;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_NEXTHOP_ADDRESS);
                // Fresh list for the next-hop addresses, read from StaticrootNextIp per slot and
                // formatted like the destination address.
                targetIps = new List<string>();
                {
                    for (int ii = 0; ii < Define.StaticrootNum; ii++)
                    {
                        // Reads slot ii's next-hop array into workRow.Value; the same four-byte
                        // minimum applies as for the other two address rows.
                        MakeByteArray((int)Define.PROP_RecordOption.StaticrootNextIp, workRow, recProp, ii);

                        byte[] target = (byte[])workRow.Value;
                        targetIps.Add(string.Format("{0}.{1}.{2}.{3}", target[0], target[1], target[2], target[3]));
                    }
                }
                workRow.Value = targetIps;
                pageData.PageDataDT.Rows.Add(workRow);
            }

            // メトリック値
            {
                // Row 368 is title-only, like the subnet-mask row; the method always returns
                // exactly six rows.
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 368;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_METRIC);
                pageData.PageDataDT.Rows.Add(workRow);
            }

            return pageData;
        }
        #endregion

        #region ■ [ユーザベース] 画面の設定結果修正 ■
        /// <summary>
        /// [ユーザベース] 画面の設定結果修正
        /// </summary>
        /// <param name="recProp">レコードプロパティ情報</param>
        /// <returns>画面ページの設定結果を返す</returns>
        public PageDataDS GetPageData_PageUserBaseView(RecProperties recProp)
        {
            // Builds the user-base page: title rows, combo rows, a name list, and several
            // per-index flag arrays.
            PageDataDS pageData = new PageDataDS();
            PageDataDS.PageDataDTRow workRow;
            // wkString and wkBool receive the ref outputs of recProp.GetValue and are reused by
            // every read, so each value is copied out right after it is read.
            string wkString = string.Empty;
            bool wkBool = false;



            // 入力/出力 : 設定
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 429;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USER_IO);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 入力/出力 : ユーザ
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 430;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USER);
                // The combo for DiUser is built with both index arguments at -1, the same
                // arguments used by the other combo rows on this page.
                MakeComboData((int)Define.PROP_AdminOption.DiUser, workRow, recProp, true, false, -1, -1);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 入力/出力 : ユーザ名一覧
            {
                // Builds the selectable name list: the administrator name first, then the names of
                // enabled user slots.
                List<string> value = new List<string>();
                value.Clear();

                // 管理者名
                recProp.GetValue((int)Define.PROP_AdminOption.LiveRetUser, 0, ref wkString);
                // The administrator name comes from LiveRetUser at index 0 and is added only when
                // it is non-empty, so the list may begin directly with user names.
                if (!string.IsNullOrEmpty(wkString))
                {
                    value.Add(wkString);
                }

                // 有効なユーザ名
                for (int ii = 0; ii < 32; ii++)
                {
                    // Covers the 32 user slots; a slot adds its UserLinkName only when its
                    // UserLatch flag is true and the name is non-empty. Example: administrator
                    // "ADM", slots 0 and 3 latched with names "U1" and "U3", slot 5 named but
                    // unlatched gives ["ADM", "U1", "U3"].
                    recProp.GetValue((int)Define.PROP_AdminOption.UserLatch, ii, ref wkBool);
                    if (wkBool)
                    {
                        // The name is read only for latched slots, so an unlatched slot's name is
                        // never looked at.
                        recProp.GetValue((int)Define.PROP_AdminOption.UserLinkName, ii, ref wkString);
                        if (!string.IsNullOrEmpty(wkString))
                        {
                            value.Add(wkString);
                        }
                    }
                }

                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 428;
                // Row 428 has no Title; it carries only the name list built above, which may be
                // empty if no name qualifies.
                workRow.Value = value;
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 入力/出力 : DF検出ユーザ
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 431;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USER_DF);

                // UserDfAlarm is read with the overload that takes no index, so this is one value
                // for the whole record, stored as read without any emptiness check.
                recProp.GetValue((int)Define.PROP_AdminOption.UserDfAlarm, ref wkString);
                workRow.Value = wkString;

                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 入力/出力 : メモリ管理レベル
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 432;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_MEMORY_MANAGEMENT_LEVEL);
                // The memory-level combo is built from UserMemoryLevel with the same flag and
                // index arguments as the user combo above.
                MakeComboData((int)Define.PROP_AdminOption.UserMemoryLevel, workRow, recProp, true, false, -1, -1);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 入力/出力 : 履歴出力セット
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 433;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USER_OUTCMD);
                // The history-output combo passes false as its first flag, unlike the user,
                // memory-level and relay combos on this page, which pass true.
                MakeComboData((int)Define.PROP_AdminOption.UserOutCmd, workRow, recProp, false, false, -1, -1);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 入力/出力 : ホスト
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 434;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_HOST);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 入力/出力 : パトランリレー選択
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 435;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_RELAY);
                // The two relay rows, 435 and 436, are built from separate properties,
                // UserFocusHost and UserFocusHost2, but with identical call arguments.
                MakeComboData((int)Define.PROP_AdminOption.UserFocusHost, workRow, recProp, true, false, -1, -1);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 入力/出力 : パトランリレー選択
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 436;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_RELAY2);
                MakeComboData((int)Define.PROP_AdminOption.UserFocusHost2, workRow, recProp, true, false, -1, -1);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 入力/出力 : 入力
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 437;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USER_IN);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 入力/出力 : 出力
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 438;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USER_OUT);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 入力/出力 : 解除
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 439;
                // The title joins two localized words with CRLF, so this label is two lines of
                // text rather than one.
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_PATLAN) + "\r\n" + GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USER_EMERGENCY);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 入力/出力 : インサート
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 440;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USER_INSERT);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 入力/出力 : ユーザ/ホスト
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 441;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USER_HOST);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 入力/出力 : 警報解除
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 442;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_BUZZER_RELEASE);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 入力/出力 : 画面モードラッチ
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 443;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_IOITEM_GMENULATCH);
                // Each of the seven latch and selection rows that follow holds a bool[4] with one
                // flag per index 0 to 3 of its property, stored in index order.
                bool[] value = new bool[4];
                {
                    for (int index = 0; index < 4; index++)
                    {
                        // The flag is copied into the array at once because the next GetValue call
                        // overwrites wkBool.
                        recProp.GetValue((int)Define.PROP_AdminOption.GuideMenuLatch, index, ref wkBool);
                        value[index] = wkBool;
                    }
                }
                workRow.Value = value;
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 入力/出力 : 音声切替えラッチ
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 444;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_IOITEM_AUDIOSELATCH);
                bool[] value = new bool[4];
                {
                    for (int index = 0; index < 4; index++)
                    {
                        // Same four-index read as the guide-menu latch, taken from AudioSelLatch.
                        recProp.GetValue((int)Define.PROP_AdminOption.AudioSelLatch, index, ref wkBool);
                        value[index] = wkBool;
                    }
                }
                workRow.Value = value;
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 入力/出力 : 全/指定OFF検出ラッチ
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 445;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_IOITEM_ALLCAMLATCH);
                bool[] value = new bool[4];
                {
                    for (int index = 0; index < 4; index++)
                    {
                        // Same four-index read, taken from AllCamLatch.
                        recProp.GetValue((int)Define.PROP_AdminOption.AllCamLatch, index, ref wkBool);
                        value[index] = wkBool;
                    }
                }
                workRow.Value = value;
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 入力/出力 : DAY/NIGHT切替えラッチ
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 446;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_IOITEM_DAYNIGHTLATCH);
                bool[] value = new bool[4];
                {
                    for (int index = 0; index < 4; index++)
                    {
                        // Same four-index read, taken from Daynightlatch.
                        recProp.GetValue((int)Define.PROP_AdminOption.Daynightlatch, index, ref wkBool);
                        value[index] = wkBool;
                    }
                }
                workRow.Value = value;
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 入力/出力 : 外部制御ラッチ
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 447;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_IOITEM_EXINLATCH);
                bool[] value = new bool[4];
                {
                    for (int index = 0; index < 4; index++)
                    {
                        // Same four-index read, taken from ExinLatch.
                        recProp.GetValue((int)Define.PROP_AdminOption.ExinLatch, index, ref wkBool);
                        value[index] = wkBool;
                    }
                }
                workRow.Value = value;
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 入力/出力 : インターバル切替
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 448;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_IO_INTERVAL_LATCH);
                bool[] value = new bool[4];
                {
                    for (int index = 0; index < 4; index++)
                    {
                        // Same four-index read, taken from IntervalLatch.
                        recProp.GetValue((int)Define.PROP_AdminOption.IntervalLatch, index, ref wkBool);
                        value[index] = wkBool;
                    }
                }
                workRow.Value = value;
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 入力/出力 : マルチ種別選択
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 449;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USER_MULTISEL);
                bool[] value = new bool[4];
                {
                    for (int index = 0; index < 4; index++)
                    {
                        // Same four-index read, taken from UserMultiKind, even though this row is
                        // labelled as a selection rather than a latch.
                        recProp.GetValue((int)Define.PROP_AdminOption.UserMultiKind, index, ref wkBool);
                        value[index] = wkBool;
                    }
                }
                workRow.Value = value;
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 入力/出力 : 音声選択
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 450;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_CONFIG_AUDIO);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 入力/出力 : Audio音声モニタカメラ
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 451;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_AUDIO_VOICE);

                // A two-dimensional array: the first index runs 0 to 3 and the second over every
                // camera up to Define.RecCamNum, so value[i, j] is the UserAudioMon flag for index
                // i and camera j.
                bool[,] value = new bool[4, Define.RecCamNum];
                {
                    for (int index = 0; index < 4; index++)
                    {
                        for (int jj = 0; jj < Define.RecCamNum; jj++)
                        {
                            // Uses the GetValue overload with two indices; with four indices and,
                            // say, 16 cameras this reads 64 flags.
                            recProp.GetValue((int)Define.PROP_AdminOption.UserAudioMon, index, jj, ref wkBool);
                            value[index, jj] = wkBool;
                        }
                    }
                }

                workRow.Value = value;
                pageData.PageDataDT.Rows.Add(workRow);
            }

            return pageData;
        }
        #endregion

        #region ■ [ユーザエントリ] 画面の設定結果修正 ■
        /// <summary>
        /// [ユーザエントリ] 画面の設定結果修正
        /// </summary>
        /// <param name="recProp">レコードプロパティ情報</param>
        /// <returns>画面ページの設定結果を返す</returns>
        public PageDataDS GetPageData_PageUserEntryView(RecProperties recProp)
        {
            // Builds the user-entry page; the lists declared here collect per-user values for the
            // slots 0 to 31 read below.
            PageDataDS pageData = new PageDataDS();
            PageDataDS.PageDataDTRow workRow;
            // passValue is filled by the user-name block and read again by the default-user block,
            // so those two blocks must stay in that order.
            List<string> passValue = new List<string>();
            List<string> guideValue = new List<string>();
            List<int> gmenuLanguages = new List<int>();
            List<int> screenLanguages = new List<int>();
            // cpPassOutNo holds the per-user CameraLanguageSwitch values and is filled only when
            // the camera-partition rows are built.
            List<int> cpPassOutNo = new List<int>();
            List<bool> userGroup = new List<bool>();
            string workString = string.Empty;
            string defaultUser = string.Empty;
            int wkInt = 0;
            bool wkBool = false;


            // パスワード/ガイド設定
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 453;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USERENT_PASSWORD);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // パスワード保持時間
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 454;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USER_PASSWORDKEEP);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // ガイド表示保持時間
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 455;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USER_GUIDEKEEP);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // ガイドメニュー言語
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 456;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_GMENU_LANGUAGE);
                // The combo for GmenuLanguage passes true as its second flag and no indices; the
                // per-user values of the same property are read separately further down.
                MakeComboData((int)Define.PROP_AdminOption.GmenuLanguage, workRow, recProp, false, true, -1, -1);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // TAG+21031 接続先機種判定
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 466;
                // Row 466 has no title and carries RecType itself, the same value that row 482
                // carries on the administrator page.
                workRow.Value = RecType;
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 画面設定言語
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 457;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_SCREEN_LANGUAGE);
                MakeComboData((int)Define.PROP_AdminOption.ScreenLanguage, workRow, recProp, false, true, -1, -1);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // デフォルトユーザ
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 462;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USER_DEFAULTUSER);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // ユーザ有効状態
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 452;
                // Reads the 32 UserLatch flags in slot order, so userGroup[k] tells whether user
                // slot k is enabled.
                for (int index = 0; index < 32; index++)
                {
                    recProp.GetValue((int)Define.PROP_AdminOption.UserLatch, index, ref wkBool);
                    userGroup.Add(wkBool);
                }

                workRow.Value = userGroup;
                pageData.PageDataDT.Rows.Add(workRow);
            }


            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                // Row 477 reuses the ItemID of the administrator row on the administrator page and
                // carries the same LiveRetUser value at index 0.
                workRow.ItemID = 477;

                // workString is overwritten by the name reads below, so the administrator name
                // survives only in this row's Value.
                recProp.GetValue((int)Define.PROP_AdminOption.LiveRetUser, 0, ref workString);
                workRow.Value = workString;

                pageData.PageDataDT.Rows.Add(workRow);
            }


            // ユーザ名
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 463;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USER_PASSWORDKEEP);
                // All 32 names are read whatever their latch state, so unlatched slots appear here
                // too, unlike the filtered name lists on the user-base and administrator pages.
                for (int index = 0; index < 32; index++)
                {
                    recProp.GetValue((int)Define.PROP_AdminOption.UserLinkName, index, ref workString);
                    passValue.Add(workString);
                }
                // MakeTextProp runs before Value is assigned, so the row ends up carrying
                // passValue whatever that call places in Value.
                MakeTextProp((int)Define.PROP_AdminOption.UserLinkName, workRow, recProp);
                workRow.Value = passValue;
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // デフォルトユーザ
            {
                // The record-wide UserDfAlarm name is compared with each of the 32 user names
                // collected above.
                recProp.GetValue((int)Define.PROP_AdminOption.UserDfAlarm, ref defaultUser);

                for (int index = 0; index < passValue.Count; index++)
                {
                    // Each matching slot adds its own row 431, so no match adds none and two slots
                    // with the same name add two rows, each carrying the same defaultUser text.
                    if (passValue[index] == defaultUser)
                    {
                        workRow = pageData.PageDataDT.NewPageDataDTRow();
                        workRow.ItemID = 431;
                        workRow.Value = defaultUser;
                        pageData.PageDataDT.Rows.Add(workRow);
                    }
                }
            }


            // ガイド情報
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 464;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USER_GUIDEKEEP);
                for (int index = 0; index < 32; index++)
                {
                    // Reads the GuideView string of each slot into guideValue, one entry per slot
                    // in slot order.
                    recProp.GetValue((int)Define.PROP_AdminOption.GuideView, index, ref workString);
                    guideValue.Add(workString);
                }
                workRow.Value = guideValue;
                // Here Value is assigned before MakeTextProp, so the row keeps guideValue only if
                // that call leaves Value unchanged; the user-name row uses the opposite order.
                MakeTextProp((int)Define.PROP_AdminOption.GuideView, workRow, recProp);

                pageData.PageDataDT.Rows.Add(workRow);
            }


            // ユーザ別ガイドメニュー言語
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 465;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_GMENU_LANGUAGE);
                for (int index = 0; index < 32; index++)
                {
                    // The int is copied into the list right away because wkInt is reused by every
                    // read; entry k is slot k's guide-menu language.
                    recProp.GetValue((int)Define.PROP_AdminOption.GmenuLanguage, index, ref wkInt);
                    gmenuLanguages.Add(wkInt);
                }
                workRow.Value = gmenuLanguages;
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // ユーザ別画面設定言語
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 467;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_SCREEN_LANGUAGE);
                for (int index = 0; index < 32; index++)
                {
                    // Same per-slot int read for ScreenLanguage, giving 32 entries in slot order.
                    recProp.GetValue((int)Define.PROP_AdminOption.ScreenLanguage, index, ref wkInt);
                    screenLanguages.Add(wkInt);
                }
                workRow.Value = screenLanguages;
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // TAG+2202 カメラ名称言語種別
            if (IsDisp_CamPartition())
            {
                // カメラ言語切替
                {
                    // Rows 458 to 461 are added only when IsDisp_CamPartition returns true;
                    // otherwise the page has none of them.
                    workRow = pageData.PageDataDT.NewPageDataDTRow();
                    workRow.ItemID = 458;
                    workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USERENT_SWITCHLANG);
                    // MakeComboData fills the row first, then Value is replaced below by the 32
                    // per-user CameraLanguageSwitch values, so only the helper's other changes to
                    // the row remain.
                    MakeComboData((int)Define.PROP_AdminOption.CameraLanguageSwitch, workRow, recProp, false, true, -1, -1);
                    for (int index = 0; index < 32; index++)
                    {
                        recProp.GetValue((int)Define.PROP_AdminOption.CameraLanguageSwitch, index, ref wkInt);
                        // Entry k of cpPassOutNo is slot k's CameraLanguageSwitch value.
                        cpPassOutNo.Add(wkInt);
                    }
                    workRow.Value = cpPassOutNo;
                    pageData.PageDataDT.Rows.Add(workRow);
                }


                // カメラ情報
                {
                    workRow = pageData.PageDataDT.NewPageDataDTRow();
                    workRow.ItemID = 459;
                    workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USER_CAMERAINFORMATION);
                    pageData.PageDataDT.Rows.Add(workRow);
                }


                // カメラ番号別言語設定
                {
                    workRow = pageData.PageDataDT.NewPageDataDTRow();
                    workRow.ItemID = 460;
                    // A 32 by RecCamNum grid held as a list of lists: value[u][c] is the
                    // CameraLanguageSetting for user u and camera c, read with the two-index
                    // overload.
                    List<List<int>> value = new List<List<int>>();
                    for (int index = 0; index < 32; index++)
                    {
                        // A new inner list for each user keeps each row of the grid separate;
                        // reusing one list would make every user share the same cameras.
                        List<int> list = new List<int>();

                        for (int jj = 0; jj < Define.RecCamNum; jj++)
                        {
                            recProp.GetValue((int)Define.PROP_AdminOption.CameraLanguageSetting, index, jj, ref wkInt);
                            list.Add(wkInt);

                        }

                        value.Add(list);
                    }
                    workRow.Value = value;
                    pageData.PageDataDT.Rows.Add(workRow);
                }


                // カメラ番号別言語切替プロパティ設定
                {
                    workRow = pageData.PageDataDT.NewPageDataDTRow();
                    workRow.ItemID = 461;
                    // The Value here is an entire PageDataDS built by
                    // GetPageData_PageUserEntryCamPartitionView from the same recProp, nested
                    // inside this row.
                    workRow.Value = GetPageData_PageUserEntryCamPartitionView(recProp);
                    pageData.PageDataDT.Rows.Add(workRow);
                }
            }

            // ユーザ-管理者割当設定
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 468;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USER_USERADMINASSIGN);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 管理者名
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 469;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USERADMINASSIGN_ADMIN);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // ユーザ名
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 470;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USERADMINASSIGN_USER);
                pageData.PageDataDT.Rows.Add(workRow);
            }

            // ユーザ-管理者割り当て対象パスワード指定
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 471;
                // Row 471 stores the bool returned by IsUserPassCheckTypeMix3 as-is; the user/host
                // page turns the same result into 1 or 0.
                workRow.Value = IsUserPassCheckTypeMix3();
                pageData.PageDataDT.Rows.Add(workRow);
            }

            return pageData;
        }

        /// <summary>
        /// TAG+2202 [ユーザエントリ] カメラ名称言語種別プロパティ 画面の設定結果修正
        /// </summary>
        /// <param name="recProp">レコードプロパティ情報</param>
        /// <returns>画面ページの設定結果を返す</returns>
        public PageDataDS GetPageData_PageUserEntryCamPartitionView(RecProperties recProp)
        {
            // Builds the nested data set placed in row 461: a heading row, then the No.,
            // camera-number and camera-name rows, always four rows.
            PageDataDS pageData = new PageDataDS();
            PageDataDS.PageDataDTRow workRow;

            {
                // カメラ番号別言語切替プロパティ設定
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 472;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USERENT_SWITCHLANG);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            {
                // No.
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 473;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USERENT_NO);
                // MakeComboData runs on CameraLanguageSetting with its second flag true and no
                // indices to set up the rest of the row.
                MakeComboData((int)Define.PROP_AdminOption.CameraLanguageSetting, workRow, recProp, false, true, -1, -1);
                // Value is then cleared to null, so this row carries what MakeComboData set apart
                // from Value, and no selected value.
                workRow.Value = null;
                pageData.PageDataDT.Rows.Add(workRow);
            }


            {
                // カメラNo.
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 474;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USERENT_CAMERANO);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            {
                // Camera Name
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 475;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USER_CAMERANAME);
                pageData.PageDataDT.Rows.Add(workRow);
            }

            return pageData;
        }

        #endregion

        #region ■ [ユーザとガードマン] 画面の設定結果修正 ■
        /// <summary>
        /// [ユーザとガードマン] 画面の設定結果修正
        /// </summary>
        /// <param name="recProp">レコードプロパティ情報</param>
        /// <returns>画面ページの設定結果を返す</returns>
        public PageDataDS GetPageData_PageUserAdminSetupView(RecProperties recProp)
        {
            // Builds the administrator setup page from the administrator name, its default-user
            // match, a second administrator field and the enabled user names.
            PageDataDS pageData = new PageDataDS();
            PageDataDS.PageDataDTRow workRow;
            string workString = string.Empty;
            string defaultUser = string.Empty;
            List<string> valueText = new List<string>();
            bool wkBool = false;
            TextProperty textProp = new TextProperty();


            // 管理者設定
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 476;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USER_ADMINSETUP);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 管理者
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                // Row 477 carries the administrator name from LiveRetUser at index 0, the same
                // value as row 477 on the user-entry page.
                workRow.ItemID = 477;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_ADMINSETUP_ADMIN);
                // workString now holds the administrator name, which the default-user check below
                // compares against.
                recProp.GetValue((int)Define.PROP_AdminOption.LiveRetUser, 0, ref workString);
                workRow.Value = workString;
                MakeTextProp((int)Define.PROP_AdminOption.LiveRetUser, workRow, recProp);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // デフォルトユーザ名
            {
                // This check must run before the next block reads GdLatch into workString; after
                // that read, the comparison would test the wrong text.
                recProp.GetValue((int)Define.PROP_AdminOption.UserDfAlarm, ref defaultUser);

                // Row 431 is added only when the administrator name equals UserDfAlarm exactly, so
                // this page has at most one 431 row and may have none.
                if (workString == defaultUser)
                {
                    workRow = pageData.PageDataDT.NewPageDataDTRow();
                    workRow.ItemID = 431;
                    workRow.Value = defaultUser;
                    pageData.PageDataDT.Rows.Add(workRow);
                }
            }


            // [管理者設定] パスワード
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 478;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USER_GUIDEKEEP);
                // workString is overwritten here with GdLatch at index 0, and that text becomes
                // this row's Value.
                recProp.GetValue((int)Define.PROP_AdminOption.GdLatch, 0, ref workString);
                workRow.Value = workString;
                // As on the administrator row, MakeTextProp is called after Value is set.
                MakeTextProp((int)Define.PROP_AdminOption.GdLatch, workRow, recProp);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // ガードマン
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 479;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_ADMINSETUP_GUARD);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // ガイドメニュー言語
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 480;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_GMENU_LANGUAGE);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // カメラ情報No
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 481;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_PATLAN);
                // The GdCpSwitch combo is built for index PropIndexCode.Index_0, not the -1 used
                // by most combos in this file.
                MakeComboData((int)Define.PROP_AdminOption.GdCpSwitch, workRow, recProp, false, false, (int)Define.PropIndexCode.Index_0, -1);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // TAG+21031 接続先機種判定
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 482;
                // Row 482 mirrors row 466 on the user-entry page and carries RecType with no
                // title.
                workRow.Value = RecType;
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 画面設定言語
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 483;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_SCREEN_LANGUAGE);
                // The GdGdSw combo is also built for index PropIndexCode.Index_0.
                MakeComboData((int)Define.PROP_AdminOption.GdGdSw, workRow, recProp, false, false, (int)Define.PropIndexCode.Index_0, -1);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // ガードマン - 有効なユーザ名
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 484;
                // Both the latch flag and the name are read for every slot, but only latched slots
                // add their name; empty names are kept and no administrator name is put first,
                // unlike the list on the user-base page.
                for (int index = 0; index < 32; index++)
                {
                    // Example: slot 0 latched with "U0", slot 1 unlatched, slot 2 latched with an
                    // empty name gives ["U0", ""].
                    recProp.GetValue((int)Define.PROP_AdminOption.UserLatch, index, ref wkBool);
                    recProp.GetValue((int)Define.PROP_AdminOption.UserLinkName, index, ref workString);
                    if (wkBool)
                    {
                        valueText.Add(workString);
                    }
                }
                workRow.Value = valueText;
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // ユーザ-管理者割当設定
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 485;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USER_USERADMINASSIGN);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // ユーザ-管理者割り当て対象パスワード指定
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                // Row 486 stores the bool from IsUserPassCheckTypeMix3 directly, like row 471 on
                // the user-entry page.
                workRow.ItemID = 486;
                workRow.Value = IsUserPassCheckTypeMix3();
                pageData.PageDataDT.Rows.Add(workRow);
            }


            return pageData;
        }
        #endregion

        #region ■ [ユーザ / ホスト管理者] 画面の設定結果修正 ■
        /// <summary>
        /// [ユーザ / ホスト管理者] 画面の設定結果修正
        /// </summary>
        /// <param name="recProp">レコードプロパティ情報</param>
        /// <returns>画面ページの設定結果を返す</returns>
        public PageDataDS GetPageData_PageUserHostAdminSetupView(RecProperties recProp)
        {
            // Builds the user/host administrator page: title and combo rows, then per-slot latch,
            // name, camera-index and start-screen lists.
            PageDataDS pageData = new PageDataDS();
            PageDataDS.PageDataDTRow workRow;
            string workString = string.Empty;
            List<string> textValue = new List<string>();
            List<bool> comboValue = new List<bool>();
            List<int> camIndexValue = new List<int>();
            List<int> layoutIndexValue = new List<int>();
            int wkInt = 0;
            bool wkBool = false;


            //　管理者設定
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 488;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USER_USSETUP);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // ユーザ/ホスト管理者
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 489;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USSETUP_USER);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // [カメラ情報番号]
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 490;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_GMENU_LANGUAGE);
                // The UiCpSwitch combo has no index, while its 32 per-slot values are read
                // separately into row 494.
                MakeComboData((int)Define.PROP_AdminOption.UiCpSwitch, workRow, recProp, false, true, -1, -1);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // [機器情報設定言語]
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 491;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_SCREEN_LANGUAGE);
                // The UiGdSw combo is built for index PropIndexCode.Index_0.
                MakeComboData((int)Define.PROP_AdminOption.UiGdSw, workRow, recProp, false, false, (int)Define.PropIndexCode.Index_0, -1);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 管理者
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 492;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USSETUP_LATCH);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // ユーザ/ホスト管理者ラッチ
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                // Row 487 has no title and carries the 32 UiLatch flags, where entry k is slot k's
                // flag.
                workRow.ItemID = 487;
                for (int index = 0; index < 32; index++)
                {
                    recProp.GetValue((int)Define.PROP_AdminOption.UiLatch, index, ref wkBool);
                    comboValue.Add(wkBool);
                }
                workRow.Value = comboValue;
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // ユーザ/ホスト管理者名
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USSETUP_USER);
                workRow.ItemID = 493;
                // Reads the 32 Guidemenu strings into textValue in slot order.
                for (int index = 0; index < 32; index++)
                {
                    recProp.GetValue((int)Define.PROP_AdminOption.Guidemenu, index, ref workString);
                    textValue.Add(workString);
                }
                workRow.Value = textValue;
                // MakeTextProp runs after Value is set, so the row keeps textValue only if that
                // call leaves Value unchanged.
                MakeTextProp((int)Define.PROP_AdminOption.Guidemenu, workRow, recProp);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // カメラ情報番号
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 494;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_GMENU_LANGUAGE);
                for (int index = 0; index < 32; index++)
                {
                    // Entry k of camIndexValue is slot k's UiCpSwitch value, copied at once
                    // because wkInt is reused.
                    recProp.GetValue((int)Define.PROP_AdminOption.UiCpSwitch, index, ref wkInt);
                    camIndexValue.Add(wkInt);
                }
                workRow.Value = camIndexValue;
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 起動画面一覧
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 495;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_SCREEN_LANGUAGE);
                for (int index = 0; index < 32; index++)
                {
                    // Entry k of layoutIndexValue is slot k's RecStartMonitor value.
                    recProp.GetValue((int)Define.PROP_AdminOption.RecStartMonitor, index, ref wkInt);
                    layoutIndexValue.Add(wkInt);
                }
                workRow.Value = layoutIndexValue;
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 起動画面
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 496;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_SCREEN_LANGUAGE);
                // MakeComboData sets up the row from RecStartMonitor, but its Value is replaced on
                // the next line.
                MakeComboData((int)Define.PROP_AdminOption.RecStartMonitor, workRow, recProp, false, true, -1, -1);
                // The Value is the fixed RecStartMonitorNx4.Setting and does not depend on recProp
                // at all.
                workRow.Value = Lorvolin.Bus.AdminConsole.AcDocument.RecPropertiesNx4V10x.RecStartMonitorNx4.Setting;
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // ユーザ - 管理者割当設定
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 497;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USER_USERADMINASSIGN);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 管理者名
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 498;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USERADMINASSIGN_ADMIN);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // ユーザ名
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 499;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_USERADMINASSIGN_USER);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // ユーザ-管理者割り当て対象パスワード指定
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 500;
                // The bool from IsUserPassCheckTypeMix3 is stored as the int 1 or 0 here, so code
                // reading row 500 must unbox an int, while rows 471 and 486 hold a bool.
                wkBool = IsUserPassCheckTypeMix3();
                if (wkBool)
                {
                    workRow.Value = 1;
                }
                else
                {
                    workRow.Value = 0;
                }
                pageData.PageDataDT.Rows.Add(workRow);
            }


            return pageData;
        }
        #endregion

        #region ■ [システム管理者] 画面の設定結果修正 ■
        /// <summary>
        /// [システム管理者] 画面の設定結果修正
        /// </summary>
        /// <param name="recProp">レコードプロパティ情報</param>
        /// <returns>画面ページの設定結果を返す</returns>
        public PageDataDS GetPageData_PageSystemManageView(RecProperties recProp)
        {
            // Builds the system-management page; every row's Value comes from MakeComboData or is
            // left unset.
            PageDataDS pageData = new PageDataDS();
            PageDataDS.PageDataDTRow workRow;

            // コントロールパネル
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 501;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_PANEL);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // システム管理設定
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 502;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_SYSTEMMANAGE);
                // The SysMngPasswordCheck combo is built with both flags false and no indices,
                // like most combos on this page.
                MakeComboData((int)Define.PROP_AdminOption.SysMngPasswordCheck, workRow, recProp, false, false, -1, -1);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // システム設定
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 503;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_SYSTEMSETUP);
                MakeComboData((int)Define.PROP_AdminOption.SystemInfo, workRow, recProp, false, false, -1, -1);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // TAG+2202 システム管理設定 安全シャットダウン種別プロパティ機能サポートの場合
            if (IsSysMngSafeShutdownTime())
            {
                // Row 504 exists only when IsSysMngSafeShutdownTime returns true; consumers must
                // handle its absence.
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 504;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_PANEL_SHUTDOWN);
                MakeComboData((int)Define.PROP_AdminOption.SafeShutdownTime, workRow, recProp, false, false, -1, -1);
                pageData.PageDataDT.Rows.Add(workRow);
            }

            // TAG+2202 システム管理設定 HDD低消費電力モード設定プロパティ機能サポートの場合
            if (IsSupportedHddPowerSavingMode())
            {
                // Row 505 exists only when IsSupportedHddPowerSavingMode returns true.
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 505;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_PANEL_LOWENERGYMODE);
                MakeComboData((int)Define.PROP_AdminOption.HddPowerSavingTimer, workRow, recProp, false, false, -1, -1);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 週間スケジュール設定
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 507;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_WEEKSCHEDULE);
                MakeComboData((int)Define.PROP_AdminOption.ScheduleSystemInfo, workRow, recProp, false, false, -1, -1);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // コントロールパネル言語
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 508;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_PANEL_LANGUAGE2);
                MakeComboData((int)Define.PROP_AdminOption.CpLanguageSwitch, workRow, recProp, false, false, -1, -1);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // 時刻合わせ設定 時刻合わせ基準
            {
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 509;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPropNX_PANEL_CHECK_NTP);
                // Time-sync base is the only combo on this page built with its first flag set to
                // true.
                MakeComboData((int)Define.PROP_AdminOption.TimesynchroBase, workRow, recProp, true, false, -1, -1);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // POE Port Power failure 検出の場合
            if (IsSupportedPoeSupErrDetect())
            {
                // Row 510 exists only when IsSupportedPoeSupErrDetect returns true.
                workRow = pageData.PageDataDT.NewPageDataDTRow();
                workRow.ItemID = 510;
                workRow.Title = GetWord((int)Define.BusPropEditorNXWord.IDS_BUSPoeError);
                MakeComboData((int)Define.PROP_AdminOption.PoeSupErrDetect, workRow, recProp, false, false, -1, -1);
                pageData.PageDataDT.Rows.Add(workRow);
            }


            // Six rows are always present and the three conditional ones vary independently, so
            // the page holds from six to nine rows.
            return pageData;
        }
        #endregion

    }
}
