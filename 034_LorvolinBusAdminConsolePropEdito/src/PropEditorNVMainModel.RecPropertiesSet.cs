/*
 * Copies the items edited on a page, held as rows of a PageDataDS table, into a RecProperties
 * object. SetRecProperties walks every row and picks the target by the row's ItemID. It casts
 * Value to the type that item carries and writes it with recProp.SetValue, under either a fixed
 * numeric kind or a kind returned by a GetKind_ helper, with up to two indexes. Camera, preset and
 * alarm arrays for three alarm groups are only gathered during the walk. A second pass after the
 * walk expands them into per-camera entries, so their result does not depend on row order. A face
 * alarm row sets a flag that triggers a last pass, which reads written values back and converts
 * camera numbers in kind 488 between normal and face forms.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    public partial class PropEditorNVMainModel
    {
        /// <summary>
        /// RecPropertiesへ設定を行う。
        /// </summary>
        /// <param name="recProp">RecProperties</param>
        public void SetRecProperties(ref Lorvolin.Bus.AdminConsole.AcDocument.RecProperties recProp, PageDataDS pageDataDS)
        {
            //-----イベント情報通常 シーケンシャルイベントアラームNoUseZ検知 カメラ レック用・プリセット用便宜的な値
            bool WhatecamSeqevAlmFlg = false;

            //-----イベント情報通常 シーケンシャルイベントアラームNoUse接点入力 カメラ レック用・プリセット用便宜的な値
            bool WhatecamSiteevAlmFlg = false;

            //-----イベント情報通常 コマンドイベントアラームNoコマンド指定 カメラ レック用・プリセット用便宜的な値
            bool WhatecamComEvAlmFlg = false;

            //-----カメラ情報通常 レック用
            int[] reccam = new int[1];

            //-----カメラ情報通常 プリセット用
            int[] preset = new int[1];

            //-----警報出力
            int[] almOut = new int[1];

            //-----警報入力
            int[] almIn = new int[1];

            //-----コマンドイベントアラーム用 レック用・プリセット用・警報出力
            int[] cmdReccam = new int[1];
            // cmdReccam, cmdPreset and cmdAlmOut start with one element and are replaced by
            // 128-element copies when rows 153, 154 and 155 are read; they are consumed only after
            // the row loop, when row 153 has set the command event flag.
            int[] cmdPreset = new int[1];
            int[] cmdAlmOut = new int[1];

            //-----顔検知P_T/Z・カメラ情報高機能 使用・未使用
            bool[] argBoolArray = new bool[1];

            //-----カメラ情報通常 デジタルズーム 使用・未使用
            int[] digitalZoom = new int[1];

            //-----カメラ情報高機能 画像認識エリア
            bool[,] argBoolArray2 = new bool[1, 1];

            // argList is shared by the ten-entry program rows 18 to 27; each such row replaces the
            // reference with its own list, so no values carry over from one row to the next.
            List<int> argList = new List<int>();

            //--モニタ選択パターンに関する設定
            List<string> monitorPatternName = new List<string>();
            // Lists for rows 303 to 306; each list's Count decides how many of the 16 pattern
            // slots get real data and how many get filler values.
            List<string> monitorPatternButtonName = new List<string>();
            List<int> monitorOutputForPattern = new List<int>();
            List<int> viewsForPattern = new List<int>();

            // argInt holds the unboxed value for rows that turn an int into a bool (0 gives false,
            // anything else true), and the 1/0 value built from each entry of a List<bool>.
            int argInt;
            // testInt receives the camera number of each face index from kind 488 in the face pass
            // after the loop.
            int testInt = 0;
            List<string> argStringList = new List<string>();
            List<bool> argBoolList = new List<bool>();
            // isFace is set only by row 159, which also writes the face alarm mode; the face pass
            // after the loop runs only when that row was present, and it reads that mode back.
            bool isFace = false;
            // Loop scratch: i and j index entries and grid cells, k walks camera indexes, l holds
            // a selected 1-based camera number, and cam holds the 0/1 record flag written per
            // camera.
            int i, j, k, l, cam;


            // Each if below is tested against every row on its own, and a row's ItemID matches at
            // most one of them. Value is an object, and each cast must match the boxed type
            // exactly, so a row whose Value holds another type throws InvalidCastException and
            // ends the copy with the earlier writes already in recProp.
            foreach ( PageDataDS.PageDataDTRow pageDataRow in pageDataDS.PageDataDT.Rows )
            {

                //-----録画間隔
                if(pageDataRow.ItemID == 2 )
                {
                    // Scalar rows write one value straight to recProp under a fixed kind number;
                    // the code here applies no range check before the write.
                    recProp.SetValue(20, (int)pageDataRow.Value);
                }

                //-----録画レート
                if(pageDataRow.ItemID == 3 )
                {
                    recProp.SetValue(22, (int)pageDataRow.Value);
                }

                //-----多重化セット数
                if(pageDataRow.ItemID == 5 )
                {
                    recProp.SetValue(441, (int)pageDataRow.Value);
                }

                //-----同一録画間隔
                if(pageDataRow.ItemID == 6 )
                {
                    // Row 6 carries a bool rather than an int, so its cast differs from its
                    // neighbours'.
                    recProp.SetValue(483, (bool)pageDataRow.Value);
                }

                // 重要度フィルタ
                if( pageDataRow.ItemID == 40 )
                {
                    // ItemID 40 sits between 6 and 9 in the source; since every row is checked
                    // against every id, the order of these blocks does not change the result.
                    recProp.SetValue(461, (int)pageDataRow.Value);
                }

                //-----記録START
                if(pageDataRow.ItemID == 9 )
                {
                    recProp.SetValue(26, (int)pageDataRow.Value);
                }

                //-----通常番組 モーション感度
                if(pageDataRow.ItemID == 18 )
                {
                    // Rows 18 to 27 each hold a List<int>, and indices 0 to 9 go to one indexed
                    // kind. A list shorter than 10 throws ArgumentOutOfRangeException at the first
                    // missing index, after the earlier indices have been written; entries past
                    // index 9 are ignored.
                    argList = (List<int>)pageDataRow.Value;
                    for(i = 0;i < 10;i++)
                    {
                        recProp.SetValue(28, i, argList[i]);
                    }
                }

                //-----詳細番組 モーション感度
                if(pageDataRow.ItemID == 19)
                {
                    // Detailed program rows use the same ten-entry layout with kinds 32 to 36;
                    // each detailed kind is its normal counterpart plus five, for example TV slot
                    // 29 becomes 34 and T continuous 27 becomes 32.
                    argList = (List<int>)pageDataRow.Value;
                    for(i = 0;i < 10;i++)
                    {
                        recProp.SetValue(33, i, argList[i]);
                    }
                }

                //-----通常番組 TV枠
                if(pageDataRow.ItemID == 20 )
                {
                    argList = (List<int>)pageDataRow.Value;
                    for(i = 0;i < 10;i++)
                    {
                        recProp.SetValue(29, i, argList[i]);
                    }
                }

                //-----詳細番組 TV枠
                if(pageDataRow.ItemID == 21 )
                {
                    argList = (List<int>)pageDataRow.Value;
                    for(i = 0;i < 10;i++)
                    {
                        recProp.SetValue(34, i, argList[i]);
                    }
                }

                //-----通常番組 T連続設定
                if(pageDataRow.ItemID == 22 )
                {
                    argList = (List<int>)pageDataRow.Value;
                    for(i = 0;i < 10;i++)
                    {
                        recProp.SetValue(27, i, argList[i]);
                    }
                }
                //-----詳細番組 T連続設定
                if(pageDataRow.ItemID == 23 )
                {
                    argList = (List<int>)pageDataRow.Value;
                    for(i = 0;i < 10;i++)
                    {
                        recProp.SetValue(32, i, argList[i]);
                    }
                }

                //-----通常番組 S連続設定
                if(pageDataRow.ItemID == 24 )
                {
                    argList = (List<int>)pageDataRow.Value;
                    for(i = 0;i < 10;i++)
                    {
                        recProp.SetValue(30, i, argList[i]);
                    }
                }
                //-----詳細番組 S連続設定
                if(pageDataRow.ItemID == 25 )
                {
                    argList = (List<int>)pageDataRow.Value;
                    for(i = 0;i < 10;i++)
                    {
                        recProp.SetValue(35, i, argList[i]);
                    }
                }

                //-----通常番組 P/T/Z
                if(pageDataRow.ItemID == 26 )
                {
                    argList = (List<int>)pageDataRow.Value;
                    for(i = 0;i < 10;i++)
                    {
                        recProp.SetValue(31, i, argList[i]);
                    }
                }
                //-----詳細番組
                if(pageDataRow.ItemID == 27 )
                {
                    argList = (List<int>)pageDataRow.Value;
                    for(i = 0;i < 10;i++)
                    {
                        recProp.SetValue(36, i, argList[i]);
                    }
                }

                //-----スケジュールデータ1
                if(pageDataRow.ItemID == 57 )
                {
                    // Rows 57 to 60 pass their ScheduleDataClass to SetScheduleData with slots 0
                    // to 3 in order, so row 57 fills slot 0 and row 60 fills slot 3.
                    SetScheduleData(0, ref recProp, (ScheduleDataClass)pageDataRow.Value);
                }

                //-----スケジュールデータ2
                if(pageDataRow.ItemID == 58 )
                {
                    SetScheduleData(1, ref recProp, (ScheduleDataClass)pageDataRow.Value);
                }

                //-----スケジュールデータ3
                if(pageDataRow.ItemID == 59 )
                {
                    SetScheduleData(2, ref recProp, (ScheduleDataClass)pageDataRow.Value);
                }

                //-----スケジュールデータ4
                if(pageDataRow.ItemID == 60 )
                {
                    SetScheduleData(3, ref recProp, (ScheduleDataClass)pageDataRow.Value);
                }

                //-----環境記録 警報出力時間
                if(pageDataRow.ItemID == 120 )
                {
                    // The environment recording alarm settings use kinds returned by GetKind_
                    // helpers instead of literals, so the kind written is whatever each helper
                    // returns.
                    recProp.SetValue(GetKind_RECEvtEvntAlmOutTimeNv3(), (int)pageDataRow.Value);
                }
                //-----環境記録 警報ブザー
                if(pageDataRow.ItemID == 121 )
                {
                    recProp.SetValue(GetKind_RECEvtEvntAlmBuzzNv3(), (int)pageDataRow.Value);
                }
                //-----環境記録 警報自動解除
                if(pageDataRow.ItemID == 122 )
                {
                    recProp.SetValue(GetKind_RECEvtEvntAlmAutoResetNv3(), (int)pageDataRow.Value);
                }
                //-----環境記録 警報メッセージ
                if(pageDataRow.ItemID == 123 )
                {
                    recProp.SetValue(GetKind_RECEvtEvntAlmMessageNv3(), (int)pageDataRow.Value);
                }
                //-----環境記録 モニタアラーム画面
                if(pageDataRow.ItemID == 124 )
                {
                    recProp.SetValue(GetKind_RECEvtntMainMoniSpotNv3(), (int)pageDataRow.Value);
                }
                //-----環境記録 記録スポット画面アラーム
                if(pageDataRow.ItemID == 126 )
                {
                    // Rows 126 to 129 fill indices 0 to 3 of kind 764 with one bool each; an
                    // absent row leaves its index as recProp already had it.
                    recProp.SetValue(764, 0, (bool)pageDataRow.Value);
                }
                //-----環境記録 記録スポット画面アラーム
                if(pageDataRow.ItemID == 127 )
                {
                    recProp.SetValue(764, 1, (bool)pageDataRow.Value);
                }
                //-----環境記録 記録スポット画面アラーム
                if(pageDataRow.ItemID == 128 )
                {
                    recProp.SetValue(764, 2, (bool)pageDataRow.Value);
                }
                //-----環境記録 記録スポット画面アラーム
                if(pageDataRow.ItemID == 129 )
                {
                    recProp.SetValue(764, 3, (bool)pageDataRow.Value);
                }
                //-----環境記録 重要度フィルタ
                if(pageDataRow.ItemID == 130 )
                {
                    recProp.SetValue(763, (int)pageDataRow.Value);
                }

                //-----環境記録通常 Z検知アラーム アラーム状態
                if(pageDataRow.ItemID == 132 )
                {
                    // The Z detection alarm state and log settings are written at once; only this
                    // group's camera, preset and alarm arrays (rows 136 to 139) wait for the pass
                    // after the loop.
                    recProp.SetValue(GetKind_RECEvtTrmAlmAlmModeNv3(), (int)pageDataRow.Value);
                }
                //-----環境記録通常 Z検知アラーム アラームログ
                if(pageDataRow.ItemID == 133 )
                {
                    recProp.SetValue(GetKind_RECEvtTrmAlmLogWriteNv3(), (int)pageDataRow.Value);
                }

                //-----環境記録通常 Z検知アラーム
                if(pageDataRow.ItemID == 136 )
                {
                    WhatecamSeqevAlmFlg = true;
                    // reccam, preset and almOut are shared by the Z detection and contact input
                    // alarms. Each row replaces the whole array, so only the arrays
                    // from the last group seen survive to the writing step. With more than one
                    // flag set, the earlier flags' loops index whatever size the last group left
                    // behind.
                    reccam = new int[9];
                    // Copies the first nine elements of the row's int[]; a shorter array throws
                    // IndexOutOfRangeException, and elements past the ninth are dropped. These
                    // nine values are the Z detection entries expanded after the loop.
                    for(i = 0;i < 9;i++)
                    {
                        reccam[i] = ((int[])pageDataRow.Value)[i];
                    }

                }
                //-----環境記録通常 Z検知アラーム
                if(pageDataRow.ItemID == 137 )
                {
                    // Preset values per entry; they reach recProp only where the matching reccam
                    // entry selects a camera (99 or a camera number), and zero is written in their
                    // place otherwise.
                    preset = new int[9];
                    for(i = 0;i < 9;i++)
                    {
                        preset[i] = ((int[])pageDataRow.Value)[i];
                    }

                }
                //-----環境記録通常 Z検知アラーム
                if(pageDataRow.ItemID == 138 )
                {
                    // Alarm output values are written unchanged after the loop, one per entry.
                    almOut = new int[9];
                    for(i = 0;i < 9;i++)
                    {
                        almOut[i] = ((int[])pageDataRow.Value)[i];
                    }
                }
                //-----環境記録通常 Z検知アラーム
                if(pageDataRow.ItemID == 139 )
                {
                    // almIn is used only by the Z detection group; the contact input group has no
                    // matching row and writes no alarm input.
                    almIn = new int[9];
                    for(i = 0;i < 9;i++)
                    {
                        almIn[i] = ((int[])pageDataRow.Value)[i];
                    }
                }

                //-----環境記録通常 接点入力アラーム アラーム状態
                if(pageDataRow.ItemID == 141 )
                {
                    // The contact input alarm state and log are direct writes like their Z
                    // detection counterparts.
                    recProp.SetValue(GetKind_RECEvtSiteAlmAlmModeNv3(), (int)pageDataRow.Value);
                }
                //-----環境記録通常 接点入力アラーム アラームログ
                if(pageDataRow.ItemID == 142 )
                {
                    recProp.SetValue(GetKind_RECEvtSiteAlmLogWriteNv3(), (int)pageDataRow.Value);
                }
                //-----環境記録通常 接点入力アラーム
                if(pageDataRow.ItemID == 145 )
                {
                    // The contact input group mirrors rows 136 to 138 but sizes its arrays with
                    // Define.RecCamNum, and the expansion after the loop runs over that many
                    // entries.
                    WhatecamSiteevAlmFlg = true;
                    reccam = new int[Define.RecCamNum];
                    for(i = 0;i < Define.RecCamNum;i++)
                    {
                        reccam[i] = ((int[])pageDataRow.Value)[i];
                    }
                }
                //-----環境記録通常 接点入力アラーム
                if(pageDataRow.ItemID == 146 )
                {
                    preset = new int[Define.RecCamNum];
                    for(i = 0;i < Define.RecCamNum;i++)
                    {
                        preset[i] = ((int[])pageDataRow.Value)[i];
                    }
                }
                //-----環境記録通常 接点入力アラーム
                if(pageDataRow.ItemID == 147 )
                {
                    almOut = new int[Define.RecCamNum];
                    for(i = 0;i < Define.RecCamNum;i++)
                    {
                        almOut[i] = ((int[])pageDataRow.Value)[i];
                    }
                }

                //-----環境記録通常 コマンドイベントアラーム アラーム状態
                if(pageDataRow.ItemID == 149 )
                {
                    // The command event alarm state and log are direct writes; its camera data
                    // waits for the pass after the loop.
                    recProp.SetValue(GetKind_RECEvtCmdAlmAlmModeNv3(), (int)pageDataRow.Value);
                }
                //-----環境記録通常 コマンドイベントアラーム アラームログ
                if(pageDataRow.ItemID == 150 )
                {
                    recProp.SetValue(GetKind_RECEvtCmdAlmLogWriteNv3(), (int)pageDataRow.Value);
                }
                //-----環境記録通常 コマンドイベントアラーム
                if(pageDataRow.ItemID == 153 )
                {
                    WhatecamComEvAlmFlg = true;
                    // The command event arrays are separate from reccam, preset and almOut, so
                    // rows 153 to 155 do not overwrite data of the other two groups.
                    cmdReccam = new int[128];

                    for(i = 0;i < 128;i++)
                    {
                        cmdReccam[i] = ((int[])pageDataRow.Value)[i];
                    }
                }
                //-----環境記録通常 コマンドイベントアラーム
                if(pageDataRow.ItemID == 154 )
                {
                    cmdPreset = new int[128];
                    for(i = 0;i < 128;i++)
                    {
                        cmdPreset[i] = ((int[])pageDataRow.Value)[i];
                    }

                }
                //-----環境記録通常 コマンドイベントアラーム
                if(pageDataRow.ItemID == 155 )
                {
                    cmdAlmOut = new int[128];
                    for(i = 0;i < 128;i++)
                    {
                        cmdAlmOut[i] = ((int[])pageDataRow.Value)[i];
                    }
                }
                
                //-----環境記録高機能 顔検知アラーム アラーム状態
                if( pageDataRow.ItemID == 159 )
                {
                    isFace = true;
                    // The mode written here is read back in the face pass through the same
                    // GetKind_ helper, so this row's value steers the P/T/Z decision there.
                    recProp.SetValue( GetKind_RECEvtFaceAlmAlmModeNv3(), ( int ) pageDataRow.Value );
                }
                //-----環境記録高機能 顔検知アラーム アラームログ
                if( pageDataRow.ItemID == 160 )
                {
                    recProp.SetValue( GetKind_RECEvtFaceAlmLogWriteNv3(), ( int ) pageDataRow.Value );
                }
                //-----環境記録高機能 顔検知アラーム
                if( pageDataRow.ItemID == 163 )
                {
                    // Kind 844 gets one flag per face index, and the face pass reads it back when
                    // the face alarm mode is 4. The row's array needs at least Define.RecFaceNum
                    // elements.
                    argBoolArray = new bool[ Define.RecFaceNum ];          // 顔検知P_T/Z設定
                    argBoolArray = ( bool[] ) pageDataRow.Value;
                    for( i = 0; i < Define.RecFaceNum; ++i )
                    {
                        recProp.SetValue( 844, i, argBoolArray[i] );
                    }
                }
                //-----環境記録高機能 顔検知アラーム
                if( pageDataRow.ItemID == 164 )
                {
                    digitalZoom = new int[ Define.RecFaceNum ];    // デジタルズーム設定
                    digitalZoom = ( int[] ) pageDataRow.Value;
                    for( i = 0; i < Define.RecFaceNum; ++i )
                    {
                        // Zero maps to off and any other value, negatives included, to on. When
                        // Is_130AndOver(RecType, RecVersion) returns true the stored value is a
                        // bool, otherwise an int 0 or 1. Example: {0, 2} is stored as false, true
                        // or as 0, 1.
                        if( digitalZoom[i] == 0 ) //0=未使用
                        {
                            // B2以降はbool
                            if( Is_130AndOver( RecType, RecVersion ) )
                            {
                                recProp.SetValue( GetKind_RECEvtFaceAlmAlmNoAlmOutNv3(), i, false );
                            }
                            else
                            {
                                recProp.SetValue( GetKind_RECEvtFaceAlmAlmNoAlmOutNv3(), i, 0 );
                            }
                        }
                        else // 1以上(1=使用)
                        {
                            // B2以降はbool
                            if( Is_130AndOver( RecType, RecVersion ) )
                            {
                                recProp.SetValue( GetKind_RECEvtFaceAlmAlmNoAlmOutNv3(), i, true );
                            }
                            else
                            {
                                recProp.SetValue( GetKind_RECEvtFaceAlmAlmNoAlmOutNv3(), i, 1 );
                            }
                        }
                    }
                }
                //-----環境記録高機能 顔検知アラーム
                if( pageDataRow.ItemID == 165 )
                {
                    
                    // Row 165 uses digitalZoom only as a buffer; its values go unchanged to kind
                    // 845, one per face index.
                    digitalZoom = new int[ Define.RecFaceNum ];    // プリセット設定
                    digitalZoom = ( int[] ) pageDataRow.Value;
                    for( i = 0; i < Define.RecFaceNum; ++i )
                    {
                        recProp.SetValue( 845, i, digitalZoom[i] );
                    }
                }
                //-----環境記録共通
                if(pageDataRow.ItemID == 166 )
                {
                    // Common environment recording settings are direct writes under
                    // helper-provided kinds.
                    recProp.SetValue(GetKind_RECEvtEvntCommRecModeNv3(), (int)pageDataRow.Value);
                }
                //-----環境記録共通 警報出力
                if(pageDataRow.ItemID == 168 )
                {
                    recProp.SetValue(GetKind_RECEvtEvntCommAlmHoldNv3(), (int)pageDataRow.Value);
                }
                //-----環境記録共通 接点入力アラームポート
                if(pageDataRow.ItemID == 169 )
                {
                    recProp.SetValue(GetKind_RECEvtEvntCommSiteAlmPortNv3(), (int)pageDataRow.Value);
                }

                //-----センサー情報 センサー入力
                if(pageDataRow.ItemID == 171 )
                {
                    // Sensor input and motion sensitivity are single ints written to kinds 566 and
                    // 567.
                    recProp.SetValue(566, (int)pageDataRow.Value);
                }
                //-----センサー情報 モーション感度
                if(pageDataRow.ItemID == 172 )
                {
                    recProp.SetValue(567, (int)pageDataRow.Value);
                }
                //-----カメラ情報通常 名称
                if(pageDataRow.ItemID == 175 )
                {
                    // Camera names: the list must hold at least Define.RecCamNum strings, one per
                    // camera index, and any extra strings are ignored.
                    argStringList = (List<string>)pageDataRow.Value;
                    for(i = 0;i < Define.RecCamNum;i++)
                    {
                        recProp.SetValue(568, i, argStringList[i]);
                    }
                }
                //-----カメラ情報通常 移動速度設定
                if(pageDataRow.ItemID == 177)
                {
                    // Movement speed: the normal row 177 goes to kind 848 and the advanced row 178
                    // to kind 851.
                    recProp.SetValue(848, (int)pageDataRow.Value);
                }
                //-----カメラ情報高機能 移動速度設定
                if(pageDataRow.ItemID == 178)
                {
                    recProp.SetValue(851, (int)pageDataRow.Value);
                }
                //-----カメラ情報通常 最小ズーム率
                if(pageDataRow.ItemID == 179 )
                {
                    recProp.SetValue(849, (int)pageDataRow.Value);
                }
                //-----カメラ情報通常 センサー入力
                if(pageDataRow.ItemID == 182 )
                {
                    // Unlike the name list, this loop runs to the list's own Count, so a shorter
                    // list leaves the remaining indices of kind 850 untouched; true is stored as 1
                    // and false as 0.
                    argBoolList = (List<bool>)pageDataRow.Value;
                    for(i = 0; i < argBoolList.Count;i++)
                    {
                        if(argBoolList[i])
                        {
                            argInt = 1;
                        }
                        else
                        {
                            argInt = 0;
                        }
                        recProp.SetValue(850, i, argInt);
                    }
                }
                //-----カメラ情報高機能 システムフック
                if(pageDataRow.ItemID == 184 )
                {
                    recProp.SetValue(569, (int)pageDataRow.Value);
                }
                //-----イベント情報高機能 画像認識アラーム
                if(pageDataRow.ItemID == 185 )
                {
                    recProp.SetValue(852, (int)pageDataRow.Value);
                }
                //-----カメラ情報高機能 モード
                if(pageDataRow.ItemID == 186 )
                {
                    recProp.SetValue(571, (int)pageDataRow.Value);
                }
                //-----カメラ情報高機能 センサー入力
                if(pageDataRow.ItemID == 189 )
                {
                    // The advanced sensor input uses the same bool to 1/0 conversion, run to the
                    // list's Count, for kind 573.
                    argBoolList = (List<bool>)pageDataRow.Value;
                    for(i = 0; i < argBoolList.Count;i++)
                    {
                        if(argBoolList[i])
                        {
                            argInt = 1;
                        }
                        else
                        {
                            argInt = 0;
                        }
                        recProp.SetValue(573, i, argInt);
                    }
                }
                //-----カメラ情報高機能
                if(pageDataRow.ItemID == 190 )
                {
                    // Rows 190 and 195 to 201 are single bools, each written to its own kind.
                    recProp.SetValue(572, (bool)pageDataRow.Value);
                }
                //-----カメラ情報高機能
                if(pageDataRow.ItemID == 191 )
                {
                    recProp.SetValue(578, (int)pageDataRow.Value);
                }
                //-----カメラ情報高機能
                if(pageDataRow.ItemID == 193 )
                {
                    argBoolList = (List<bool>)pageDataRow.Value;
                    for(i = 0; i < argBoolList.Count;i++)
                    {
                        // Kind 586 takes the bools as they are, one per list entry, with no
                        // conversion to int.
                        recProp.SetValue(586, i, argBoolList[i]);
                    }
                }
                //-----カメラ情報高機能
                if(pageDataRow.ItemID == 195 )
                {
                    recProp.SetValue(580, (bool)pageDataRow.Value);
                }
                //-----カメラ情報高機能
                if(pageDataRow.ItemID == 196 )
                {
                    recProp.SetValue(579, (bool)pageDataRow.Value);
                }
                //-----カメラ情報高機能
                if(pageDataRow.ItemID == 197 )
                {
                    recProp.SetValue(581, (bool)pageDataRow.Value);
                }
                //-----カメラ情報高機能
                if(pageDataRow.ItemID == 198 )
                {
                    recProp.SetValue(582, (bool)pageDataRow.Value);
                }
                //-----カメラ情報高機能
                if(pageDataRow.ItemID == 199 )
                {
                    recProp.SetValue(583, (bool)pageDataRow.Value);
                }
                //-----カメラ情報高機能
                if(pageDataRow.ItemID == 200 )
                {
                    recProp.SetValue(584, (bool)pageDataRow.Value);
                }
                //-----カメラ情報高機能
                if(pageDataRow.ItemID == 201 )
                {
                    recProp.SetValue(585, (bool)pageDataRow.Value);
                }
                //-----カメラ情報高機能 停止待ち時間（常設）
                if(pageDataRow.ItemID == 202 )
                {
                    // The stop wait times for the permanent case and the recording case go to
                    // kinds 837 and 838.
                    recProp.SetValue(837, (int)pageDataRow.Value);
                }
                //-----カメラ情報高機能 停止待ち時間（録画時）
                if (pageDataRow.ItemID == 203)
                {
                    recProp.SetValue(838, (int)pageDataRow.Value);
                }
                //-----フレーム情報通常 フレーム識別子
                if(pageDataRow.ItemID == 224 )
                {
                    // Frame identifier: the normal row 224 goes to kind 604 and the advanced row
                    // 227 to kind 612.
                    recProp.SetValue(604, (int)pageDataRow.Value);
                }
                //-----フレーム情報高機能 フレーム識別子
                if(pageDataRow.ItemID == 227 )
                {
                    recProp.SetValue(612, (int)pageDataRow.Value);
                }
                //-----フレーム情報高機能 表示開始座標使用フラグ
                if(pageDataRow.ItemID == 228 )
                {
                    // Several frame rows carry strings rather than ints, so the cast must match
                    // the type the page stored for that item.
                    recProp.SetValue(618, (string)pageDataRow.Value);
                }
                //-----フレーム情報高機能 X座標
                if(pageDataRow.ItemID == 229 )
                {
                    recProp.SetValue(616, (int)pageDataRow.Value);
                }
                //-----フレーム情報高機能 表示位置ピクセル単位未指定ビット/文字入力
                if(pageDataRow.ItemID == 231 )
                {
                    recProp.SetValue(622, (string)pageDataRow.Value);
                }
                //-----フレーム情報高機能 Y座標
                if(pageDataRow.ItemID == 232 )
                {
                    recProp.SetValue(619, (int)pageDataRow.Value);
                }
                //-----フレーム情報高機能 表示位置ピクセル単位
                if(pageDataRow.ItemID == 233 )
                {
                    recProp.SetValue(623, (string)pageDataRow.Value);
                }
                //-----フレーム情報高機能 幅
                if(pageDataRow.ItemID == 234 )
                {
                    recProp.SetValue(620, (int)pageDataRow.Value);
                }
                //-----フレーム情報高機能 行間
                if(pageDataRow.ItemID == 235 )
                {
                    recProp.SetValue(624, (string)pageDataRow.Value);
                }
                //-----フレーム情報高機能 文字間
                if(pageDataRow.ItemID == 236 )
                {
                    recProp.SetValue(625, (string)pageDataRow.Value);
                }
                //-----フレーム情報高機能 表示文字数
                if(pageDataRow.ItemID == 237 )
                {
                    recProp.SetValue(626, (string)pageDataRow.Value);
                }
                //-----フレーム情報高機能 文字数入力
                if(pageDataRow.ItemID == 238 )
                {
                    recProp.SetValue(621, (int)pageDataRow.Value);
                }
                //-----フレーム情報高機能 表示位置ピクセル単位未指定ビット/文字入力
                if(pageDataRow.ItemID == 240 )
                {
                    // Rows 240 to 251 come in threes (text, colour, font size) for indices 0 to 3
                    // of kinds 627, 628 and 629; row 240 opens index 0 and row 249 opens index 3.
                    recProp.SetValue(627, 0, (string)pageDataRow.Value);
                }
                //-----フレーム情報高機能 色
                if(pageDataRow.ItemID == 241 )
                {
                    recProp.SetValue(628, 0, (int)pageDataRow.Value);
                }
                //-----フレーム情報高機能 フォントサイズ
                if(pageDataRow.ItemID == 242 )
                {
                    recProp.SetValue(629, 0, (int)pageDataRow.Value);
                }
                //-----フレーム情報高機能 表示位置ピクセル単位未指定ビット/文字入力
                if(pageDataRow.ItemID == 243 )
                {
                    recProp.SetValue(627, 1, (string)pageDataRow.Value);
                }
                //-----フレーム情報高機能 色
                if(pageDataRow.ItemID == 244 )
                {
                    recProp.SetValue(628, 1, (int)pageDataRow.Value);
                }
                //-----フレーム情報高機能 フォントサイズ
                if(pageDataRow.ItemID == 245 )
                {
                    recProp.SetValue(629, 1, (int)pageDataRow.Value);
                }
                //-----フレーム情報高機能 表示位置ピクセル単位未指定ビット/文字入力
                if(pageDataRow.ItemID == 246 )
                {
                    recProp.SetValue(627, 2, (string)pageDataRow.Value);
                }
                //-----フレーム情報高機能 色
                if(pageDataRow.ItemID == 247 )
                {
                    recProp.SetValue(628, 2, (int)pageDataRow.Value);
                }
                //-----フレーム情報高機能 フォントサイズ
                if(pageDataRow.ItemID == 248 )
                {
                    recProp.SetValue(629, 2, (int)pageDataRow.Value);
                }
                //-----フレーム情報高機能 表示位置ピクセル単位未指定ビット/文字入力
                if(pageDataRow.ItemID == 249 )
                {
                    recProp.SetValue(627, 3, (string)pageDataRow.Value);
                }
                //-----フレーム情報高機能 色
                if(pageDataRow.ItemID == 250 )
                {
                    recProp.SetValue(628, 3, (int)pageDataRow.Value);
                }
                //-----フレーム情報高機能 フォントサイズ
                if(pageDataRow.ItemID == 251 )
                {
                    recProp.SetValue(629, 3, (int)pageDataRow.Value);
                }
                //-----フレーム情報高機能 X座標
                if(pageDataRow.ItemID == 253 )
                {
                    recProp.SetValue(630, (int)pageDataRow.Value);
                }
                //-----フレーム情報高機能 Y座標
                if(pageDataRow.ItemID == 254 )
                {
                    recProp.SetValue(631, (int)pageDataRow.Value);
                }
                //-----フレーム情報高機能 表示位置ピクセル単位未指定ビット/文字入力
                if(pageDataRow.ItemID == 256 )
                {
                    // Rows 256 to 263 fill indices 0 to 7 of kind 632 with one string each.
                    recProp.SetValue(632, 0, (string)pageDataRow.Value);
                }
                //-----フレーム情報高機能 表示位置ピクセル単位未指定ビット/文字入力
                if(pageDataRow.ItemID == 257 )
                {
                    recProp.SetValue(632, 1, (string)pageDataRow.Value);
                }
                //-----フレーム情報高機能 表示位置ピクセル単位未指定ビット/文字入力
                if(pageDataRow.ItemID == 258 )
                {
                    recProp.SetValue(632, 2, (string)pageDataRow.Value);
                }
                //-----フレーム情報高機能 表示位置ピクセル単位未指定ビット/文字入力
                if(pageDataRow.ItemID == 259 )
                {
                    recProp.SetValue(632, 3, (string)pageDataRow.Value);
                }
                //-----フレーム情報高機能 表示位置ピクセル単位未指定ビット/文字入力
                if(pageDataRow.ItemID == 260 )
                {
                    recProp.SetValue(632, 4, (string)pageDataRow.Value);
                }
                //-----フレーム情報高機能 表示位置ピクセル単位未指定ビット/文字入力
                if(pageDataRow.ItemID == 261 )
                {
                    recProp.SetValue(632, 5, (string)pageDataRow.Value);
                }
                //-----フレーム情報高機能 表示位置ピクセル単位未指定ビット/文字入力
                if(pageDataRow.ItemID == 262 )
                {
                    recProp.SetValue(632, 6, (string)pageDataRow.Value);
                }
                //-----フレーム情報高機能 表示位置ピクセル単位未指定ビット/文字入力
                if(pageDataRow.ItemID == 263 )
                {
                    recProp.SetValue(632, 7, (string)pageDataRow.Value);
                }
                //-----フレーム情報高機能 表示開始座標使用フラグ
                if(pageDataRow.ItemID == 265 )
                {
                    // An int switch stored as a bool: 0 gives false and any other value true. Rows
                    // 275, 277, 280 and 325 convert the same way.
                    argInt = (int)pageDataRow.Value;
                    if(argInt == 0)
                    {
                        recProp.SetValue(633, false);
                    }
                    else
                    {
                        recProp.SetValue(633, true);
                    }
                }
                //-----フレーム情報高機能 内容
                if(pageDataRow.ItemID == 266 )
                {
                    recProp.SetValue(634, (string)pageDataRow.Value);
                }
                //-----フレーム情報高機能 下線
                if(pageDataRow.ItemID == 267 )
                {
                    recProp.SetValue(635, (string)pageDataRow.Value);
                }
                //-----フレーム情報高機能 位置
                if(pageDataRow.ItemID == 269 )
                {
                    recProp.SetValue(636, (string)pageDataRow.Value);
                }
                //-----フレーム情報高機能 幅
                if(pageDataRow.ItemID == 270 )
                {
                    recProp.SetValue(638, (string)pageDataRow.Value);
                }
                //-----フレーム情報高機能 行間
                if(pageDataRow.ItemID == 271 )
                {
                    recProp.SetValue(639, (string)pageDataRow.Value);
                }
                //-----フレーム情報高機能 滲み
                if(pageDataRow.ItemID == 272 )
                {
                    recProp.SetValue(637, (string)pageDataRow.Value);
                }
                //-----器番
                if( pageDataRow.ItemID == 275 )
                {
                    argInt = ( int ) pageDataRow.Value;

                    
                    if( argInt == 0 )
                    {
                        // 数値オフ
                        recProp.SetValue( 652, false );
                    }
                    else
                    {
                        // 数値オン
                        recProp.SetValue( 652, true );
                    }
                }
                //-----表示フォーマット
                if( pageDataRow.ItemID == 276 )
                {
                    // An empty entry does not clear kind 676; the current index 0 of kind 665 is
                    // copied into it instead. Row 311 also writes that index, so the copy sees row
                    // 311's value only if that row comes before this one in the table.
                    if( (string)pageDataRow.Value == string.Empty )
                    {
                        // スペースのみの場合は初期値に戻す
                        string defaultStr = string.Empty;
                        // defaultStr starts empty, and GetValue fills it from kind 665 index 0
                        // before it is written to 676.
                        recProp.GetValue( 665, 0, ref defaultStr );         
                        recProp.SetValue( 676, defaultStr );
                    }
                    else
                    {
                        // 入力された文字に置き換える
                        recProp.SetValue( 676, (string)pageDataRow.Value );
                    }
                }
                //-----表示開始座標使用フラグ
                if( pageDataRow.ItemID == 277 )
                {
                    argInt = ( int ) pageDataRow.Value;
                    if( argInt == 0 )
                    {
                        recProp.SetValue( 653, false );
                    }
                    else
                    {
                        recProp.SetValue( 653, true );
                    }
                }
                //-----文字列表示数
                if( pageDataRow.ItemID == 278 )
                {
                    // The string display count is written as it stands.
                    recProp.SetValue( 654, (int)pageDataRow.Value );
                }
                //-----カメラ情報高機能 顔検知機能
                if( pageDataRow.ItemID == 280 )
                {
                    argInt = ( int ) pageDataRow.Value;
                    if( argInt == 0 )
                    {
                        recProp.SetValue( 655, false );    // カメラにはintで保持してるので再変換
                    }
                    else
                    {
                        recProp.SetValue( 655, true ); 
                    }
                }
                //-----カメラ情報高機能 自動追尾状態
                if( pageDataRow.ItemID == 287 )
                {
                    // Rows 287 to 293 each carry a four-element bool[] written to indices 0 to 3
                    // of kinds 657 to 663 in turn; each array needs at least four elements.
                    argBoolArray = new bool[4];
                    argBoolArray = ( bool[] ) pageDataRow.Value;
                    for( i = 0; i < 4; ++i )
                    {
                        recProp.SetValue( 657, i, argBoolArray[i] );
                    }
                }
                //-----カメラ情報高機能 プリセットデータ(Not)
                if( pageDataRow.ItemID == 288 )
                {
                    argBoolArray = new bool[4];
                    argBoolArray = ( bool[] ) pageDataRow.Value;
                    for( i = 0; i < 4; ++i )
                    {
                        recProp.SetValue( 658, i, argBoolArray[i] );
                    }
                }
                //-----カメラ情報高機能 エレキシャッタ速度（ND1未満使用）
                if( pageDataRow.ItemID == 289 )
                {
                    argBoolArray = new bool[4];
                    argBoolArray = ( bool[] ) pageDataRow.Value;
                    for( i = 0; i < 4; ++i )
                    {
                        recProp.SetValue( 659, i, argBoolArray[i] );
                    }
                }
                //-----カメラ情報高機能 バックライト補正ＯＮ（デフォルト使用）
                if( pageDataRow.ItemID == 290 )
                {
                    argBoolArray = new bool[4];
                    argBoolArray = ( bool[] ) pageDataRow.Value;
                    for( i = 0; i < 4; ++i )
                    {
                        recProp.SetValue( 660, i, argBoolArray[i] );
                    }
                }
                //-----カメラ情報高機能 巡回周期
                if( pageDataRow.ItemID == 291 )
                {
                    argBoolArray = new bool[4];
                    argBoolArray = ( bool[] ) pageDataRow.Value;
                    for( i = 0; i < 4; ++i )
                    {
                        recProp.SetValue( 661, i, argBoolArray[i] );
                    }
                }
                //-----カメラ情報高機能 巡回時間
                if( pageDataRow.ItemID == 292 )
                {
                    argBoolArray = new bool[4];
                    argBoolArray = ( bool[] ) pageDataRow.Value;
                    for( i = 0; i < 4; ++i )
                    {
                        recProp.SetValue( 662, i, argBoolArray[i] );
                    }
                }
                //-----カメラ情報高機能 監視スポット
                if( pageDataRow.ItemID == 293 )
                {
                    argBoolArray = new bool[4];
                    argBoolArray = ( bool[] ) pageDataRow.Value;
                    for( i = 0; i < 4; ++i )
                    {
                        recProp.SetValue( 663, i, argBoolArray[i] );
                    }
                }
                //-----カメラ情報高機能 画像認識エリア
                if( pageDataRow.ItemID == 295 )
                {
                    // A grid of 4 by Define.RecCamNum: the first index runs over four entries and
                    // the second over cameras, and each cell goes to kind 664 at [i, j]. The row's
                    // array must be at least that large in both dimensions.
                    argBoolArray2 = new bool[4 , Define.RecCamNum];
                    argBoolArray2 = ( bool[,] ) pageDataRow.Value;
                    for( i = 0; i < 4; ++i )
                    {
                        for( j = 0; j < Define.RecCamNum; ++j )
                        {
                            recProp.SetValue( 664, i, j, argBoolArray2[i, j] );
                        }
                    }
                }
            
                //-----モニタ選択パターン
                if (pageDataRow.ItemID == 303)
                {
                    // Exactly 16 slots are written whatever the list length: slot i below Count is
                    // enabled in kind 672 with its name in kind 670, and the rest are disabled and
                    // blanked. Example: three names enable slots 0 to 2 and clear slots 3 to 15;
                    // names beyond the sixteenth are dropped.
                    monitorPatternName = (List<string>)pageDataRow.Value;
                    for( i = 0; i <16; ++i)
                    {
                        if (i < monitorPatternName.Count)
                        {
                            recProp.SetValue(672, i, true);
                            recProp.SetValue(670, i, monitorPatternName[i]);
                        }
                        else
                        {
                            recProp.SetValue(672, i,false);
                            recProp.SetValue(670, i, string.Empty);
                        }
                    }
                }
                //-----モニタ選択パターン モニタ選択ボタン名称
                if (pageDataRow.ItemID == 304)
                {
                    // Button names fill kind 671 the same way, with empty strings past Count; this
                    // row does not touch the enable flags, which come only from row 303.
                    monitorPatternButtonName = (List<string>)pageDataRow.Value;
                    for (i = 0; i < 16; ++i)
                    {
                        if (i < monitorPatternButtonName.Count)
                        {
                            recProp.SetValue(671, i, monitorPatternButtonName[i]);
                        }
                        else
                        {
                            recProp.SetValue(671, i, string.Empty);   
                        }
                    }
                }
                //-----モニタ選択パターン モニタ出力
                if (pageDataRow.ItemID == 305)
                {
                    // Monitor outputs past the list's Count become 0 in kind 673.
                    monitorOutputForPattern = (List<int>)pageDataRow.Value;
                    for (i = 0; i < 16; ++i)
                    {
                        if (i < monitorOutputForPattern.Count)
                        {
                            recProp.SetValue(673, i, monitorOutputForPattern[i]);
                        }
                        else
                        {
                            recProp.SetValue(673, i, 0);
                        }
                    }
                }
                //-----モニタ選択パターン ビュー数
                if (pageDataRow.ItemID == 306)
                {
                    // View counts past the list's Count are filled with 33 in kind 674 rather than
                    // 0.
                    viewsForPattern = (List<int>)pageDataRow.Value;
                    for (i = 0; i < 16; ++i)
                    {
                        if (i < viewsForPattern.Count)
                        {
                            recProp.SetValue(674, i, viewsForPattern[i]);
                        }
                        else
                        {
                            recProp.SetValue(674, i, 33);
                        }
                    }
                }
                //-----共通拡張用パラメータ TV番組詳細追加枠時間
                if (pageDataRow.ItemID == 311)
                {
                    // Writing kind 665 also sets index 0 of kind 667 to true, even when the string
                    // is empty.
                    recProp.SetValue(667, 0, true);
                    recProp.SetValue(665, 0, (string)pageDataRow.Value);
                }
                //-----共通拡張用パラメータ 本日の時間
                if (pageDataRow.ItemID == 312)
                {
                    recProp.SetValue(666, 0, (string)pageDataRow.Value);
                }
                //-----共通拡張用パラメータ 正面基準0度
                if (pageDataRow.ItemID == 315)
                {
                    // The front reference angles for the normal and advanced cases go to index 0
                    // of kinds 668 and 669.
                    recProp.SetValue(668, 0, (int)pageDataRow.Value);
                }
                //-----共通拡張用パラメータ 正面基準0度　高機能
                if (pageDataRow.ItemID == 316)
                {
                    recProp.SetValue(669, 0, (int)pageDataRow.Value);
                }
                //-----本日情報 パン角度
                if( pageDataRow.ItemID == 320 )
                {
                    // Rows 320 to 324 are single ints written as they stand; pan goes to kind 682
                    // and tilt to kind 681.
                    recProp.SetValue( 682, (int)pageDataRow.Value );
                }
                //-----本日情報 チルト角度
                if( pageDataRow.ItemID == 321 )
                {
                    recProp.SetValue( 681, (int)pageDataRow.Value );
                }
                //-----本日情報 オートスリープ起動時刻（時）
                if( pageDataRow.ItemID == 322 )
                {
                    recProp.SetValue( 683, (int)pageDataRow.Value );
                }
                // -----本日情報 オートスリープ起動時刻（分）
                if( pageDataRow.ItemID == 323 )
                {
                    recProp.SetValue( 684, (int)pageDataRow.Value );
                }
                // -----本日情報 オートスリープ解除時刻（時）
                if( pageDataRow.ItemID == 324 )
                {
                    recProp.SetValue( 685, (int)pageDataRow.Value );
                }
                //-----本日情報 オートスリープ無効
                if( pageDataRow.ItemID == 325 )
                {
                    // Same conversion as row 265: 0 gives false, anything else true.
                    argInt = ( int ) pageDataRow.Value;
                    if( argInt == 0 )
                    {
                        recProp.SetValue( 687, false );
                    }
                    else
                    {
                        recProp.SetValue( 687, true );
                    }
                }
            }


            //----データ----
            //-----イベント情報通常 シーケンシャルイベントアラームNoUseZ検知 カメラ レック用・プリセット用
            if( WhatecamSeqevAlmFlg )
            {
                // After all rows are read, each of the nine Z detection entries is expanded into a
                // record flag and a preset value per camera. In reccam[i], 0 means no camera, 99
                // means all cameras, and any other value is a 1-based camera number. Example:
                // reccam[i] = 3 sets camera index 2 to 1 with preset[i] and every other camera to
                // 0.
                for( i = 0; i < 9; ++i )
                {
                    // No camera: both the record flag and the preset are 0 for all cameras,
                    // whatever preset[i] holds.
                    if( reccam[i] == 0 )
                    {
                        cam = 0;
                        for( k = 0; k < Define.RecCamNum; ++k )
                        {
                            recProp.SetValue( GetKind_RECEvtTrmAlmAlmNoCamRecNv3(), i, k, cam );
                            recProp.SetValue( GetKind_RECEvtTrmAlmAlmNoCamPresetNv3(), i, k, cam );
                        }
                    }
                    else if( reccam[i] == 99 )
                    {
                        // All cameras record, and each one gets the same preset[i].
                        for( k = 0; k < Define.RecCamNum; ++k )
                        {
                            cam = 1;
                            recProp.SetValue(GetKind_RECEvtTrmAlmAlmNoCamRecNv3(), i, k, cam);
                            recProp.SetValue(GetKind_RECEvtTrmAlmAlmNoCamPresetNv3(), i, k, preset[i]);
                        }

                    }
                    else
                    {
                        // l is a 1-based camera number; a value outside 1 to Define.RecCamNum
                        // matches no k, so every camera ends up with 0, just as for reccam[i] ==
                        // 0.
                        l = reccam[i];
                        for( k = 0; k < Define.RecCamNum; ++k )
                        {
                            if( l == k + 1 )
                            {
                                cam = 1;
                                recProp.SetValue(GetKind_RECEvtTrmAlmAlmNoCamRecNv3(), i, k, cam);
                                recProp.SetValue(GetKind_RECEvtTrmAlmAlmNoCamPresetNv3(), i, k, preset[i]);
                            }
                            else
                            {
                                cam = 0;
                                recProp.SetValue(GetKind_RECEvtTrmAlmAlmNoCamRecNv3(), i, k, cam);
                                recProp.SetValue(GetKind_RECEvtTrmAlmAlmNoCamPresetNv3(), i, k, cam);
                            }
                        }

                    }

                    // Alarm output and input values are written per entry, whichever camera case
                    // applied.
                    recProp.SetValue(GetKind_RECEvtTrmAlmAlmNoAlmOutNv3(), i, almOut[i]);

                    recProp.SetValue(GetKind_RECEvtTrmAlmAlmNoAlmInNv3(), i, almIn[i]);
                }
            }


            //-----イベント情報通常 シーケンシャルイベントアラーム接点入力 カメラ レック用・プリセット用
            if( WhatecamSiteevAlmFlg )
            {
                // The same expansion for the contact input group, with one entry per camera number
                // and only an alarm output write at the end.
                for( i = 0; i < Define.RecCamNum; ++i )
                {
                    if( reccam[i] == 0 )
                    {
                        cam = 0;
                        for( k = 0; k < Define.RecCamNum; ++k )
                        {
                            recProp.SetValue(GetKind_RECEvtSiteAlmAlmNoCamRecNv3(), i, k, cam);
                            recProp.SetValue(GetKind_RECEvtSiteAlmAlmNoCamPresetNv3(), i, k, cam);
                        }

                    }
                    else if( reccam[i] == 99 )
                    {
                        for( k = 0; k < Define.RecCamNum; ++k )
                        {
                            cam = 1;
                            recProp.SetValue(GetKind_RECEvtSiteAlmAlmNoCamRecNv3(), i, k, cam);
                            recProp.SetValue(GetKind_RECEvtSiteAlmAlmNoCamPresetNv3(), i, k, preset[i]);
                        }

                    }
                    else
                    {
                        l = reccam[i];
                        for( k = 0; k < Define.RecCamNum; ++k )
                        {
                            if( l == k + 1 )
                            {
                                cam = 1;
                                recProp.SetValue(GetKind_RECEvtSiteAlmAlmNoCamRecNv3(), i, k, cam);
                                recProp.SetValue(GetKind_RECEvtSiteAlmAlmNoCamPresetNv3(), i, k, preset[i]);
                            }
                            else
                            {
                                cam = 0;
                                recProp.SetValue(GetKind_RECEvtSiteAlmAlmNoCamRecNv3(), i, k, cam);
                                recProp.SetValue(GetKind_RECEvtSiteAlmAlmNoCamPresetNv3(), i, k, cam);
                            }
                        }

                    }

                    recProp.SetValue(GetKind_RECEvtSiteAlmAlmNoAlmOutNv3(), i, almOut[i]);
                }
            }


            //-----イベント情報通常 コマンドイベントアラーム コマンド指定 カメラ レック用・プリセット用
            if( WhatecamComEvAlmFlg )
            {
                // Same scheme for the 128 command event entries. cmdReccam, cmdPreset and cmdAlmOut
                // must each have 128 elements.
                for( i = 0; i < 128; i++ )
                {
                    if( cmdReccam[i] == 0 )
                    {
                        cam = 0;
                        for( k = 0; k < Define.RecCamNum; k++ )
                        {
                            recProp.SetValue(GetKind_RECEvtCmdAlmAlmNoCamRecNv3(), i, k, cam);
                            recProp.SetValue(GetKind_RECEvtCmdAlmAlmNoCamPresetNv3(), i, k, cam);
                        }

                    }
                    else if( cmdReccam[i] == 99 )
                    {
                        for( k = 0; k < Define.RecCamNum; k++ )
                        {
                            cam = 1;
                            recProp.SetValue(GetKind_RECEvtCmdAlmAlmNoCamRecNv3(), i, k, cam);
                            recProp.SetValue(GetKind_RECEvtCmdAlmAlmNoCamPresetNv3(), i, k, cmdPreset[i]);
                        }

                    }
                    else
                    {
                        // As in the other groups, cmdReccam[i] is 1-based, and cmdPreset[i]
                        // reaches only the selected camera.
                        l = cmdReccam[i];
                        for( k = 0; k < Define.RecCamNum; k++ )
                        {
                            if( l == k + 1 )
                            {
                                cam = 1;
                                recProp.SetValue(GetKind_RECEvtCmdAlmAlmNoCamRecNv3(), i, k, cam);
                                recProp.SetValue(GetKind_RECEvtCmdAlmAlmNoCamPresetNv3(), i, k, cmdPreset[i]);
                            }
                            else
                            {
                                cam = 0;
                                recProp.SetValue(GetKind_RECEvtCmdAlmAlmNoCamRecNv3(), i, k, cam);
                                recProp.SetValue(GetKind_RECEvtCmdAlmAlmNoCamPresetNv3(), i, k, cam);
                            }
                        }

                    }
                    // Each of the 128 command entries gets its alarm output value, whatever the
                    // camera choice.
                    recProp.SetValue(GetKind_RECEvtCmdAlmAlmNoAlmOutNv3(), i, cmdAlmOut[i]);
                }
            }

            
            // Locals for the face pass: facePtz records whether face index i needs P/T/Z tracking,
            // testPtz and facePtzInt receive values read back from recProp, and the convert
            // variables hold the camera numbers CamData returns.
            bool facePtz;
            int eventPtzMode;
            bool testPtz;
            int facePtzInt;
            int convertFaceCamNo;
            int convertNormalCamNo;

            // -----顔検知P_T/Z -> カメラ情報 顔検知P_T/Z
            if( isFace )
            {
                // For each face index, facePtz combines two sources: the face alarm mode and, when
                // Is_130AndOver(RecType, RecVersion) returns true, kind 841. The result decides
                // which way the camera number in kind 488 at that index is converted.
                for( i = 0; i < Define.RecFaceNum; ++i )
                {
                    facePtz = false;
                    eventPtzMode = 0;

                    // 顔検知追尾あり
                    recProp.GetValue( GetKind_RECEvtFaceAlmAlmModeNv3(), ref eventPtzMode );

                    // Mode 3 turns tracking on for index 0 only, and mode 4 uses the per-index
                    // flag that row 163 stored in kind 844; any other mode leaves this source off.
                    // The mode is the value row 159 wrote.
                    if( eventPtzMode == 3 ) // デフォルト値セットはi=0に行う
                    {
                        if( i == 0 )
                        {
                            facePtz = true;
                        }
                    }
                    else if( eventPtzMode == 4 )
                    {
                        testPtz = false;
                        // If row 163 was absent, kind 844 holds whatever recProp had before this
                        // call.
                        recProp.GetValue( 844, i, ref testPtz );
                        if( testPtz )
                        {
                            facePtz = true;
                        }
                    }

                    // 自動追尾あり
                    if( Is_130AndOver( RecType, RecVersion ) ) // v1.30以降(B2以降)
                    {
                        facePtzInt = 0;
                        // This method does not write kind 841 or the per-index kind 847, so both
                        // come from recProp's earlier contents. A value of 1 turns tracking on for
                        // index 0 and 2 uses 847[i]; this step can only add tracking, never clear
                        // what the mode set.
                        recProp.GetValue( 841, ref facePtzInt);
                        if( facePtzInt == 1 )
                        {
                            if( i == 0 )
                            {
                                facePtz = true;
                            }
                        }
                        else if( facePtzInt == 2 )
                        {
                            testPtz = false;
                            recProp.GetValue( 847, i, ref testPtz );
                            if( testPtz )
                            {
                                facePtz = true;
                            }
                        }
                    }

                    // A camera number of 0 at kind 488 index i is left alone; otherwise tracked
                    // indices get the face form of the number and untracked ones the normal form.
                    recProp.GetValue( 488, i, ref testInt );
                    if( testInt != 0 )
                    {
                        if( facePtz )
                        {
                            convertFaceCamNo = CamData.Convert_NormalCamToFaceCam( testInt );
                            // The new number is written only when CamData returns a nonzero value
                            // that differs from the current one, so an unmapped or already
                            // converted number stays as it is. Only a real change to a face camera
                            // also applies 2, 500 and 1 through the Resolve, Rate and Quality
                            // helpers for that index.
                            if( convertFaceCamNo != 0 && convertFaceCamNo != testInt )
                            {
                                recProp.SetValue( 488, i, convertFaceCamNo ); // 変換してSet、ダメなら無変換
                                SetValue_RECEvtSchAdvRecCamResolveNv3(recProp, i, 2); 
                                SetValue_RECEvtSchAdvRecCamRateNv3(recProp, i, 500);
                                SetValue_RECEvtSchAdvRecCamQualityNv3(recProp, i, 1);
                            }
                        }
                        else
                        {
                            // This is the reverse direction with the same nonzero-and-changed
                            // test; switching back to a normal camera leaves the resolve, rate and
                            // quality values as they were.
                            convertNormalCamNo = CamData.Convert_FaceCamToNormalCam(testInt);
                            if( convertNormalCamNo != 0 && convertNormalCamNo != testInt )
                            {
                                recProp.SetValue( 488, i, convertNormalCamNo );
                            }
                        }
                    }
                }
            }
        }
    }
}
