/*
 * Copies the rows of a page data table into a recorder property set. Each row's ItemID picks the
 * property number of recProp to write and how the row's value is converted. Single values go
 * across directly, and lists and arrays are written entry by entry, with fixed or list-driven
 * counts. Int or bool flags become bool or 0/1 as the target needs. Rows of the alarm terminal,
 * camera-link, user and face-use tables are only buffered during the scan, then expanded into
 * per-camera settings after it. All rows write into the same recProp, so rows that share a
 * property or read one back depend on the order of the table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace Lorvolin.Bus.AdminConsole.PropEditorNX
{
    /// <summary>
    /// プロパティエディタNX メインモデル
    /// </summary>
    public partial class PropEditorNXMainModel
    {
        /// <summary>
        /// レコーダプロパティの設定(TBL to 構造体)
        /// </summary>
        /// <param name="recProp">レコーダプロパティ</param>
        /// <param name="pageDataDS">ページプロパティテーブル</param>
        public void SetRecProperties(ref AcDocument.RecProperties recProp, PageDataDS pageDataDS)
        {
            // Each flag is set only by the first row of its buffered group (ItemIDs 182, 191, 200
            // and 253). The matching pass after the scan runs only when its flag is set, so rows
            // 183–185, 192–193 or 201–202 that appear without their first row are buffered but
            // never applied.
            bool recExclusiveFlag = false;
            bool recRelationFlag = false;
            bool recUserFlag = false;
            bool recFaceUserFlag = false;
            // recBufTmp, recRelTmp and recUseTmp hold the alarm terminal table (ItemIDs 182–185).
            // The camera-link (191–193) and user (200–202) tables have their own buffers, and
            // each table sets its own flag.
            int[] recBufTmp = new int[1];
            int[] recRelTmp = new int[1];
            int[] recUseTmp = new int[1];
            int[] recCamBufTmp = new int[1];
            int[] recCamRelTmp = new int[1];
            int[] recCamUseTmp = new int[1];
            int[] recUserBufTmp = new int[1];
            int[] recUserRelTmp = new int[1];
            int[] recUserUseTmp = new int[1];
            // These buffers start with one element and are only resized by their own rows. The
            // post-scan pass of a group reads each of them at every index, so it needs all rows of
            // that group present in the table.
            int[] recPreAlarmTmp = new int[1];
            int[] recFaceUseTmp = new int[1];
            // These are placeholders for cases 443–451, which replace them with the row's own
            // array before reading.
            bool[] recClcTmp = new bool[1];
            bool[,] recClcTmp2 = new bool[1, 1];
            // These scratch holders are shared by many cases and reassigned from row.Value each
            // time. The exception is assignList, which case 460 reads in the state case 458 left
            // it.
            List<string> nameList = new List<string>();
            List<string> subNameList = new List<string>();
            List<int> valueList = new List<int>();
            List<int> limitList = new List<int>();
            List<int> assignList = new List<int>();
            List<List<int>> combineList = new List<List<int>>();
            List<int> dataList = new List<int>();
            // checkFlg holds the 0/1 flag or channel value being written in the current step; no
            // case relies on the value a previous case left in it.
            int checkFlg;
            List<string> msgList = new List<string>();
            List<int> optionList = new List<int>();
            List<bool> chkList = new List<bool>();
            // strTmp receives the value read back from property 665 in case 431. useFlag is reset
            // at the start of each case that uses it.
            string strTmp;
            bool useFlag;

            // Rows are handled one at a time in table order, and ItemIDs not listed below are
            // skipped. A duplicate ItemID simply writes again, so the later row wins. Each cast on
            // row.Value throws if the row holds a different type than its case expects.
            foreach (PageDataDS.PageDataDTRow row in pageDataDS.PageDataDT.Rows)
            {
                // Case labels are not in numeric order, so look an ItemID up by value rather than
                // by position.
                switch (row.ItemID)
                {
                    case 2:
                        // Plain scalar items copy the row's int into one property number. The
                        // ItemID-to-property mapping is fixed here and follows no arithmetic rule:
                        // ItemID 13 goes to 861, while ItemID 6 goes to 24.
                        recProp.SetValue(20, (int)row.Value);
                        break;
                    case 3:
                        recProp.SetValue(22, (int)row.Value);
                        break;
                    case 5:
                        recProp.SetValue(441, (int)row.Value);
                        break;
                    case 13:
                        recProp.SetValue(861, (int)row.Value);
                        break;
                    case 6:
                        recProp.SetValue(24, (int)row.Value);
                        break;
                    case 7:
                        recProp.SetValue(25, (int)row.Value);
                        break;
                    case 12:
                        recProp.SetValue(26, (int)row.Value);
                        break;
                    case 38:
                        recProp.SetValue(862, (int)row.Value);
                        break;
                    case 39:
                        recProp.SetValue(868, (int)row.Value);
                        break;
                    case 40:
                        recProp.SetValue(863, (int)row.Value);
                        break;
                    case 41:
                        recProp.SetValue(869, (int)row.Value);
                        break;
                    case 42:
                        recProp.SetValue(864, (int)row.Value);
                        break;
                    case 43:
                        recProp.SetValue(870, (int)row.Value);
                        break;
                    case 44:
                        recProp.SetValue(865, (int)row.Value);
                        break;
                    case 47:
                        recProp.SetValue(871, (int)row.Value);
                        break;
                    case 50:
                        recProp.SetValue(866, (int)row.Value);
                        break;
                    case 51:
                        recProp.SetValue(872, (int)row.Value);
                        break;
                    case 24:
                        recProp.SetValue(874, (int)row.Value);
                        break;
                    case 25:
                        recProp.SetValue(880, (int)row.Value);
                        break;
                    case 26:
                        recProp.SetValue(875, (int)row.Value);
                        break;
                    case 27:
                        recProp.SetValue(881, (int)row.Value);
                        break;
                    case 30:
                        recProp.SetValue(876, (int)row.Value);
                        break;
                    case 33:
                        recProp.SetValue(882, (int)row.Value);
                        break;
                    case 36:
                        recProp.SetValue(877, (int)row.Value);
                        break;
                    case 37:
                        recProp.SetValue(883, (int)row.Value);
                        break;
                    case 54:
                        recProp.SetValue(461, (int)row.Value);
                        break;
                    case 77:
                        // The row holds a List<int> with at least RecCamNum entries, and entry k
                        // goes to index k of property 887. Case 259 can also set entries of 887 to
                        // 1, so the final value depends on which of the two rows comes later.
                        dataList = (List<int>)row.Value;
                        for (int k = 0; k < Define.RecCamNum; k++)
                        {
                            recProp.SetValue(887, k, dataList[k]);
                        }
                        break;
                    case 80:
                        // A value of 1 also forces property 937 to 0. Cases 224 and 232 write 937
                        // as well, and whichever of these rows comes last in the table decides the
                        // result.
                        recProp.SetValue(1016, (int)row.Value);
                        if ((int)row.Value == 1)
                        {
                            recProp.SetValue(937, 0);
                        }
                        break;
                    case 88:
                        //変換
                        dataList = (List<int>)row.Value;
                        for (int k = 0; k < Define.RecCamNum; k++)
                        {
                            checkFlg = dataList[k];
                            recProp.SetValue(1023, k, checkFlg);
                            if (checkFlg > 0)
                            {
                                // checkFlg - 1 turns the 1-based source into a 0-based index, and
                                // k + 1 stores the target as 1-based. Example: k = 2 with checkFlg
                                // = 1 writes 1023[2] = 1 and 1024[0] = 3. If two cameras name the
                                // same source, the higher k is written last and wins in 1024.
                                int copalCamNum = checkFlg - 1;
                                recProp.SetValue(1024, copalCamNum, (k + 1));
                            }
                        }
                        //プライバシーエリア設定が無効な場合はコピー設定も合わせてオフする
                        SetAIPrivacyCamDataCopy(ref recProp);
                        break;
                    case 165:
                        // Items 165–169 map one to one onto properties 529–533.
                        recProp.SetValue(529, (int)row.Value);
                        break;
                    case 166:
                        recProp.SetValue(530, (int)row.Value);
                        break;
                    case 167:
                        recProp.SetValue(531, (int)row.Value);
                        break;
                    case 168:
                        recProp.SetValue(532, (int)row.Value);
                        break;
                    case 169:
                        recProp.SetValue(533, (int)row.Value);
                        break;
                    case 171:
                        // Items 171–174 fill indices 0–3 of property 930, each bool stored as 1
                        // for true and 0 for false.
                        if ((bool)row.Value)
                        {
                            checkFlg = 1;
                        }
                        else
                        {
                            checkFlg = 0;
                        }
                        recProp.SetValue(930, 0, checkFlg);
                        break;
                    case 172:
                        if ((bool)row.Value)
                        {
                            checkFlg = 1;
                        }
                        else
                        {
                            checkFlg = 0;
                        }
                        recProp.SetValue(930, 1, checkFlg);
                        break;
                    case 173:
                        if ((bool)row.Value)
                        {
                            checkFlg = 1;
                        }
                        else
                        {
                            checkFlg = 0;
                        }
                        recProp.SetValue(930, 2, checkFlg);
                        break;
                    case 174:
                        if ((bool)row.Value)
                        {
                            checkFlg = 1;
                        }
                        else
                        {
                            checkFlg = 0;
                        }
                        recProp.SetValue(930, 3, checkFlg);
                        break;
                    case 175:
                        recProp.SetValue(929, (int)row.Value);
                        break;
                    case 176:
                        recProp.SetValue(1025, (int)row.Value);
                        break;
                    case 178:
                        recProp.SetValue(534, (int)row.Value);
                        break;
                    case 179:
                        recProp.SetValue(536, (int)row.Value);
                        break;
                    case 182:
                        // This copies the first TermAlarmNum entries of the row's int[] into a
                        // fresh buffer, so the row's array must be at least that long. The flag
                        // set here is what lets the alarm terminal pass run after the scan.
                        recExclusiveFlag = true;
                        recBufTmp = new int[Define.TermAlarmNum];
                        for (int cnt = 0; cnt < Define.TermAlarmNum; cnt++)
                        {
                            recBufTmp[cnt] = ((int[])row.Value)[cnt];
                        }
                        break;
                    case 183:
                        // Rows 183, 184 and 185 size their buffers from TermAlarmNum in the same
                        // way. The alarm terminal pass reads recRelTmp, recUseTmp and
                        // recPreAlarmTmp at every terminal index, so all four rows belong
                        // together.
                        recRelTmp = new int[Define.TermAlarmNum];
                        for (int cnt = 0; cnt < Define.TermAlarmNum; cnt++)
                        {
                            recRelTmp[cnt] = ((int[])row.Value)[cnt];
                        }
                        break;
                    case 184:
                        recUseTmp = new int[Define.TermAlarmNum];
                        for (int cnt = 0; cnt < Define.TermAlarmNum; cnt++)
                        {
                            recUseTmp[cnt] = ((int[])row.Value)[cnt];
                        }
                        break;
                    case 185:
                        recPreAlarmTmp = new int[Define.TermAlarmNum];
                        for (int cnt = 0; cnt < Define.TermAlarmNum; cnt++)
                        {
                            recPreAlarmTmp[cnt] = ((int[])row.Value)[cnt];
                        }
                        break;
                    case 187:
                        recProp.SetValue(541, (int)row.Value);
                        break;
                    case 188:
                        recProp.SetValue(543, (int)row.Value);
                        break;
                    case 191:
                        // In the camera-link group, 191 holds the 0, 255 or 1-based channel code
                        // per camera, 192 the related value and 193 the use value. All three are
                        // sized RecCamNum and expanded in the second pass after the scan.
                        recRelationFlag = true;
                        recCamBufTmp = new int[Define.RecCamNum];
                        for (int cnt = 0; cnt < Define.RecCamNum; cnt++)
                        {
                            recCamBufTmp[cnt] = ((int[])row.Value)[cnt];
                        }
                        break;
                    case 192:
                        recCamRelTmp = new int[Define.RecCamNum];
                        for (int cnt = 0; cnt < Define.RecCamNum; cnt++)
                        {
                            recCamRelTmp[cnt] = ((int[])row.Value)[cnt];
                        }
                        break;
                    case 193:
                        recCamUseTmp = new int[Define.RecCamNum];
                        for (int cnt = 0; cnt < Define.RecCamNum; cnt++)
                        {
                            recCamUseTmp[cnt] = ((int[])row.Value)[cnt];
                        }
                        break;
                    case 196:
                        recProp.SetValue(548, (int)row.Value);
                        break;
                    case 197:
                        recProp.SetValue(550, (int)row.Value);
                        break;
                    case 200:
                        recUserFlag = true;
                        // The user group uses a fixed 128 entries rather than a Define constant.
                        // Each of rows 200–202 must carry an int[] of at least 128 elements,
                        // because the user pass reads all three buffers at each of those indices.
                        recUserBufTmp = new int[128];
                        for (int cnt = 0; cnt < 128; cnt++)
                        {
                            recUserBufTmp[cnt] = ((int[])row.Value)[cnt];
                        }
                        break;
                    case 201:
                        recUserRelTmp = new int[128];
                        for (int cnt = 0; cnt < 128; cnt++)
                        {
                            recUserRelTmp[cnt] = ((int[])row.Value)[cnt];
                        }
                        break;
                    case 202:
                        recUserUseTmp = new int[128];
                        for (int cnt = 0; cnt < 128; cnt++)
                        {
                            recUserUseTmp[cnt] = ((int[])row.Value)[cnt];
                        }
                        break;
                    case 212:
                        recProp.SetValue(563, (int)row.Value);
                        break;
                    case 214:
                        recProp.SetValue(564, (int)row.Value);
                        break;
                    case 215:
                        recProp.SetValue(565, (int)row.Value);
                        break;
                    case 223:
                        recProp.SetValue(936, (int)row.Value);
                        break;
                    case 224:
                        recProp.SetValue(937, (int)row.Value);
                        break;
                    case 229:
                        recProp.SetValue(938, (int)row.Value);
                        break;
                    case 230:
                        recProp.SetValue(939, (int)row.Value);
                        break;
                    case 221:
                        recProp.SetValue(1012, (int)row.Value);
                        break;
                    case 222:
                        recProp.SetValue(1031, (int)row.Value);
                        break;
                    case 218:
                        // Items 218 and 219 always write exactly 8 entries, to properties 1026 and
                        // 1027. Their lists must hold at least 8 items, and any extra items are
                        // ignored.
                        msgList = (List<string>)row.Value;
                        for (int cnt = 0; cnt < 8; cnt++)
                        {
                            recProp.SetValue(1026, cnt, msgList[cnt]);
                        }
                        break;
                    case 219:
                        optionList = (List<int>)row.Value;
                        for (int cnt = 0; cnt < 8; cnt++)
                        {
                            recProp.SetValue(1027, cnt, optionList[cnt]);
                        }
                        break;
                    case 253:
                        // Face-use values are buffered per camera here and written to property 934
                        // only after the scan, once this flag is checked.
                        recFaceUserFlag = true;
                        recFaceUseTmp = new int[Define.RecCamNum];
                        for (int cnt = 0; cnt < Define.RecCamNum; cnt++)
                        {
                            recFaceUseTmp[cnt] = ((int[])row.Value)[cnt];
                        }
                        break;
                    case 259:
                        dataList = (List<int>)row.Value;
                        for (int cnt = 0; cnt < Define.RecCamNum; cnt++)
                        {
                            // Each camera's value goes to 935. A value of 1 also forces the same
                            // camera's entry of 887 to 1, overriding an earlier row 77; a later
                            // row 77 would overwrite it again.
                            recProp.SetValue(935, cnt, dataList[cnt]);
                            if (dataList[cnt] == 1)
                            {
                                recProp.SetValue(887, cnt, 1);
                            }
                        }
                        break;
                    case 261:
                        dataList = (List<int>)row.Value;
                        for (int cnt = 0; cnt < Define.RecCamNum; cnt++)
                        {
                            recProp.SetValue(979, cnt, dataList[cnt]);
                        }
                        break;
                    case 232:
                        recProp.SetValue(937, (int)row.Value);
                        break;
                    case 242:
                        recProp.SetValue(980, (int)row.Value);
                        break;
                    case 243:
                        recProp.SetValue(982, (int)row.Value);
                        break;
                    case 244:
                        recProp.SetValue(981, (int)row.Value);
                        break;
                    case 245:
                        recProp.SetValue(983, (int)row.Value);
                        break;
                    case 268:
                        dataList = (List<int>)row.Value;
                        // Items 268–270 always write 30 entries to properties 940–942, whatever
                        // the camera count.
                        for (int cnt = 0; cnt < 30; cnt++)
                        {
                            recProp.SetValue(940, cnt, dataList[cnt]);
                        }
                        break;
                    case 269:
                        dataList = (List<int>)row.Value;
                        for (int cnt = 0; cnt < 30; cnt++)
                        {
                            recProp.SetValue(941, cnt, dataList[cnt]);
                        }
                        break;
                    case 270:
                        dataList = (List<int>)row.Value;
                        for (int cnt = 0; cnt < 30; cnt++)
                        {
                            recProp.SetValue(942, cnt, dataList[cnt]);
                        }
                        break;
                    case 272:
                        recProp.SetValue(943, (int)row.Value);
                        break;
                    case 273:
                        recProp.SetValue(567, (int)row.Value);
                        break;
                    case 276:
                        msgList = (List<string>)row.Value;
                        // Item 276 writes one string per camera, RecCamNum entries, into property
                        // 568.
                        for (int cnt = 0; cnt < Define.RecCamNum; cnt++)
                        {
                            recProp.SetValue(568, cnt, msgList[cnt]);
                        }
                        break;
                    case 278:
                        recProp.SetValue(944, (int)row.Value);
                        break;
                    case 279:
                        recProp.SetValue(946, (int)row.Value);
                        break;
                    case 280:
                        recProp.SetValue(945, (int)row.Value);
                        break;
                    case 283:
                        // The count comes from the list itself. Only the indices present in the
                        // list are written, and higher indices of 947 keep whatever recProp
                        // already held. Each bool is stored as 1 or 0.
                        chkList = (List<bool>)row.Value;
                        for (int cnt = 0; cnt < chkList.Count; cnt++)
                        {
                            if (chkList[cnt])
                            {
                                checkFlg = 1;
                            }
                            else
                            {
                                checkFlg = 0;
                            }
                            recProp.SetValue(947, cnt, checkFlg);
                        }
                        break;
                    case 285:
                        chkList = (List<bool>)row.Value;
                        for (int cnt = 0; cnt < chkList.Count; cnt++)
                        {
                            if (chkList[cnt])
                            {
                                checkFlg = 1;
                            }
                            else
                            {
                                checkFlg = 0;
                            }
                            recProp.SetValue(952, cnt, checkFlg);
                        }
                        break;
                    case 287:
                        recProp.SetValue(948, (int)row.Value);
                        break;
                    case 288:
                        recProp.SetValue(949, (int)row.Value);
                        break;
                    case 289:
                        recProp.SetValue(950, (int)row.Value);
                        break;
                    case 290:
                        recProp.SetValue(951, (int)row.Value);
                        break;
                    case 297:
                        recProp.SetValue(984, (int)row.Value);
                        break;
                    case 299:
                        recProp.SetValue(1013, (int)row.Value);
                        break;
                    case 301:
                        recProp.SetValue(953, (int)row.Value);
                        break;
                    case 303:
                        recProp.SetValue(569, (int)row.Value);
                        break;
                    case 304:
                        recProp.SetValue(954, (int)row.Value);
                        break;
                    case 305:
                        recProp.SetValue(571, (int)row.Value);
                        break;
                    case 308:
                        chkList = (List<bool>)row.Value;
                        for (int cnt = 0; cnt < chkList.Count; cnt++)
                        {
                            if (chkList[cnt])
                            {
                                checkFlg = 1;
                            }
                            else
                            {
                                checkFlg = 0;
                            }
                            recProp.SetValue(573, cnt, checkFlg);
                        }
                        break;
                    case 309:
                        // Item 309 passes its bool through unchanged, unlike 308 just above, which
                        // converts each bool to 1 or 0.
                        recProp.SetValue(572, (bool)row.Value);
                        break;
                    case 312:
                        recProp.SetValue(955, (int)row.Value);
                        break;
                    case 315:
                        // Item 315 writes a fixed 8 strings to 958, while item 319 below writes
                        // one int per camera to 957.
                        msgList = (List<string>)row.Value;
                        for (int cnt = 0; cnt < 8; cnt++)
                        {
                            recProp.SetValue(958, cnt, msgList[cnt]);
                        }
                        break;
                    case 319:
                        optionList = (List<int>)row.Value;
                        for (int cnt = 0; cnt < Define.RecCamNum; cnt++)
                        {
                            recProp.SetValue(957, cnt, optionList[cnt]);
                        }
                        break;
                    case 320:
                        recProp.SetValue(959, (int)row.Value);
                        break;
                    case 321:
                        recProp.SetValue(960, (int)row.Value);
                        break;
                    case 323:
                        recProp.SetValue(961, (int)row.Value);
                        break;
                    case 324:
                        recProp.SetValue(985, (int)row.Value);
                        break;
                    case 370:
                        recProp.SetValue(604, (int)row.Value);
                        break;
                    case 373:
                        recProp.SetValue(612, (int)row.Value);
                        break;
                    case 374:
                        // String items cast row.Value to string. A null value passes this cast and
                        // is handed to SetValue as it is.
                        recProp.SetValue(618, (string)row.Value);
                        break;
                    case 375:
                        recProp.SetValue(616, (int)row.Value);
                        break;
                    case 377:
                        recProp.SetValue(622, (string)row.Value);
                        break;
                    case 378:
                        recProp.SetValue(619, (int)row.Value);
                        break;
                    case 379:
                        recProp.SetValue(623, (string)row.Value);
                        break;
                    case 380:
                        recProp.SetValue(620, (int)row.Value);
                        break;
                    case 381:
                        recProp.SetValue(624, (string)row.Value);
                        break;
                    case 382:
                        recProp.SetValue(625, (string)row.Value);
                        break;
                    case 383:
                        recProp.SetValue(626, (string)row.Value);
                        break;
                    case 384:
                        recProp.SetValue(621, (int)row.Value);
                        break;
                    case 386:
                        // Items 386–397 come in groups of three per slot: a string to 627, then
                        // ints to 628 and 629, at slot indices 0–3. Example: 389, 390 and 391 fill
                        // slot 1.
                        recProp.SetValue(627, 0, (string)row.Value);
                        break;
                    case 387:
                        recProp.SetValue(628, 0, (int)row.Value);
                        break;
                    case 388:
                        recProp.SetValue(629, 0, (int)row.Value);
                        break;
                    case 389:
                        recProp.SetValue(627, 1, (string)row.Value);
                        break;
                    case 390:
                        recProp.SetValue(628, 1, (int)row.Value);
                        break;
                    case 391:
                        recProp.SetValue(629, 1, (int)row.Value);
                        break;
                    case 392:
                        recProp.SetValue(627, 2, (string)row.Value);
                        break;
                    case 393:
                        recProp.SetValue(628, 2, (int)row.Value);
                        break;
                    case 394:
                        recProp.SetValue(629, 2, (int)row.Value);
                        break;
                    case 395:
                        recProp.SetValue(627, 3, (string)row.Value);
                        break;
                    case 396:
                        recProp.SetValue(628, 3, (int)row.Value);
                        break;
                    case 397:
                        recProp.SetValue(629, 3, (int)row.Value);
                        break;
                    case 399:
                        recProp.SetValue(630, (int)row.Value);
                        break;
                    case 400:
                        recProp.SetValue(631, (int)row.Value);
                        break;
                    case 402:
                        // Items 402–409 fill indices 0–7 of string property 632 in ItemID order.
                        recProp.SetValue(632, 0, (string)row.Value);
                        break;
                    case 403:
                        recProp.SetValue(632, 1, (string)row.Value);
                        break;
                    case 404:
                        recProp.SetValue(632, 2, (string)row.Value);
                        break;
                    case 405:
                        recProp.SetValue(632, 3, (string)row.Value);
                        break;
                    case 406:
                        recProp.SetValue(632, 4, (string)row.Value);
                        break;
                    case 407:
                        recProp.SetValue(632, 5, (string)row.Value);
                        break;
                    case 408:
                        recProp.SetValue(632, 6, (string)row.Value);
                        break;
                    case 409:
                        recProp.SetValue(632, 7, (string)row.Value);
                        break;
                    case 411:
                        // In every int-to-bool item here (411, 430, 432, 435, 436, 509), 0 becomes
                        // false and any other value, negative included, becomes true.
                        checkFlg = (int)row.Value;
                        if (checkFlg == 0)
                        {
                            recProp.SetValue(633, false);
                        }
                        else
                        {
                            recProp.SetValue(633, true);
                        }
                        break;
                    case 412:
                        recProp.SetValue(634, (string)row.Value);
                        break;
                    case 413:
                        recProp.SetValue(635, (string)row.Value);
                        break;
                    case 415:
                        recProp.SetValue(636, (string)row.Value);
                        break;
                    case 416:
                        recProp.SetValue(638, (string)row.Value);
                        break;
                    case 417:
                        recProp.SetValue(639, (string)row.Value);
                        break;
                    case 418:
                        recProp.SetValue(637, (string)row.Value);
                        break;
                    case 419:
                        recProp.SetValue(1018, (int)row.Value);
                        break;
                    case 422:
                        recProp.SetValue(1021, (string)row.Value);
                        break;
                    case 423:
                        recProp.SetValue(1019, (int)row.Value);
                        break;
                    case 424:
                        recProp.SetValue(1020, (int)row.Value);
                        break;
                    case 426:
                        recProp.SetValue(1022, (string)row.Value);
                        break;
                    case 427:
                        recProp.SetValue(1030, (int)row.Value);
                        break;
                    case 430:
                        checkFlg = (int)row.Value;
                        if (checkFlg == 0)
                        {
                            recProp.SetValue(652, false);
                        }
                        else
                        {
                            recProp.SetValue(652, true);
                        }
                        break;
                    case 431:
                        // An empty string is not stored as it is. Instead, the value already at
                        // index 0 of property 665 is read back and copied into 676. Case 477
                        // writes 665, so the fallback sees the new value only if row 477 comes
                        // before row 431; otherwise it gets what recProp held on entry.
                        if ((string)row.Value == string.Empty)
                        {
                            strTmp = string.Empty;
                            recProp.GetValue(665, 0, ref strTmp);
                            recProp.SetValue(676, strTmp);
                        }
                        else
                        {
                            recProp.SetValue(676, (string)row.Value);
                        }
                        break;
                    case 432:
                        checkFlg = (int)row.Value;
                        if (checkFlg == 0)
                        {
                            recProp.SetValue(653, false);
                        }
                        else
                        {
                            recProp.SetValue(653, true);
                        }
                        break;
                    case 433:
                        recProp.SetValue(654, (int)row.Value);
                        break;
                    case 435:
                        checkFlg = (int)row.Value;
                        if (checkFlg == 0)
                        {
                            recProp.SetValue(655, false);
                        }
                        else
                        {
                            recProp.SetValue(655, true);
                        }
                        break;
                    case 436:
                        checkFlg = (int)row.Value;
                        if (checkFlg == 0)
                        {
                            recProp.SetValue(656, false);
                        }
                        else
                        {
                            recProp.SetValue(656, true);
                        }
                        break;
                    case 443:
                        // The fresh bool[4] is replaced on the next line by the row's own array,
                        // so row.Value must itself hold at least 4 elements. Cases 444–449 follow
                        // the same pattern for properties 658–663.
                        recClcTmp = new bool[4];
                        recClcTmp = (bool[])row.Value;
                        for (int cnt = 0; cnt < 4; cnt++)
                        {
                            recProp.SetValue(657, cnt, recClcTmp[cnt]);
                        }
                        break;
                    case 444:
                        recClcTmp = new bool[4];
                        recClcTmp = (bool[])row.Value;
                        for (int cnt = 0; cnt < 4; cnt++)
                        {
                            recProp.SetValue(658, cnt, recClcTmp[cnt]);
                        }
                        break;
                    case 445:
                        recClcTmp = new bool[4];
                        recClcTmp = (bool[])row.Value;
                        for (int cnt = 0; cnt < 4; cnt++)
                        {
                            recProp.SetValue(659, cnt, recClcTmp[cnt]);
                        }
                        break;
                    case 446:
                        recClcTmp = new bool[4];
                        recClcTmp = (bool[])row.Value;
                        for (int cnt = 0; cnt < 4; cnt++)
                        {
                            recProp.SetValue(660, cnt, recClcTmp[cnt]);
                        }
                        break;
                    case 447:
                        recClcTmp = new bool[4];
                        recClcTmp = (bool[])row.Value;
                        for (int cnt = 0; cnt < 4; cnt++)
                        {
                            recProp.SetValue(661, cnt, recClcTmp[cnt]);
                        }
                        break;
                    case 448:
                        recClcTmp = new bool[4];
                        recClcTmp = (bool[])row.Value;
                        for (int cnt = 0; cnt < 4; cnt++)
                        {
                            recProp.SetValue(662, cnt, recClcTmp[cnt]);
                        }
                        break;
                    case 449:
                        recClcTmp = new bool[4];
                        recClcTmp = (bool[])row.Value;
                        for (int cnt = 0; cnt < 4; cnt++)
                        {
                            recProp.SetValue(663, cnt, recClcTmp[cnt]);
                        }
                        break;
                    case 451:
                        // This repeats the pattern for a two-dimensional table. row.Value must be
                        // a bool[,] of at least 4 by RecCamNum, and it is copied cell by cell into
                        // property 664.
                        recClcTmp2 = new bool[4, Define.RecCamNum];
                        recClcTmp2 = (bool[,])row.Value;
                        for (int cnt1 = 0; cnt1 < 4; cnt1++)
                        {
                            for (int cnt2 = 0; cnt2 < Define.RecCamNum; cnt2++)
                            {
                                recProp.SetValue(664, cnt1, cnt2, recClcTmp2[cnt1, cnt2]);
                            }
                        }
                        break;
                    case 463:
                        // Names fill 32 slots. Each slot backed by a list entry is marked enabled
                        // (672 true) and gets its name in 670. Every later slot is disabled and
                        // given an empty name. Example: 3 names enable slots 0–2 and clear slots
                        // 3–31, and a list longer than 32 is cut off at 32.
                        nameList = (List<string>)row.Value;
                        for (int cnt = 0; cnt < 32; cnt++)
                        {
                            if (cnt < nameList.Count)
                            {
                                recProp.SetValue(672, cnt, true);
                                recProp.SetValue(670, cnt, nameList[cnt]);
                            }
                            else
                            {
                                recProp.SetValue(672, cnt, false);
                                recProp.SetValue(670, cnt, string.Empty);
                            }
                        }
                        break;
                    case 464:
                        // Sub-names are padded with empty strings up to 32 slots. They never touch
                        // the enable flags in 672, which only row 463 sets.
                        subNameList = (List<string>)row.Value;
                        for (int cnt = 0; cnt < 32; cnt++)
                        {
                            if (cnt < subNameList.Count)
                            {
                                recProp.SetValue(671, cnt, subNameList[cnt]);
                            }
                            else
                            {
                                recProp.SetValue(671, cnt, string.Empty);
                            }
                        }
                        break;
                    case 465:
                        valueList = (List<int>)row.Value;
                        for (int cnt = 0; cnt < 32; cnt++)
                        {
                            // Values missing from the list are padded with 0 up to 32 slots.
                            if (cnt < valueList.Count)
                            {
                                recProp.SetValue(673, cnt, valueList[cnt]);
                            }
                            else
                            {
                                recProp.SetValue(673, cnt, 0);
                            }
                        }
                        break;
                    case 467:
                        limitList = (List<int>)row.Value;
                        // Missing limits are padded with 129 rather than 0, so a slot with no list
                        // entry still gets that fixed value.
                        for (int cnt = 0; cnt < 32; cnt++)
                        {
                            if (cnt < limitList.Count)
                            {
                                recProp.SetValue(674, cnt, limitList[cnt]);
                            }
                            else
                            {
                                recProp.SetValue(674, cnt, 129);
                            }
                        }
                        break;
                    case 458:
                        // assignList keeps its value after this case, because case 460 uses its
                        // count to decide how many rows of the combine grid take real data.
                        // Missing entries are padded with 0.
                        assignList = (List<int>)row.Value;
                        for (int cnt = 0; cnt < 32; cnt++)
                        {
                            if (cnt < assignList.Count)
                            {
                                recProp.SetValue(1008, cnt, assignList[cnt]);
                            }
                            else
                            {
                                recProp.SetValue(1008, cnt, 0);
                            }
                        }
                        break;
                    case 460:
                        combineList = (List<List<int>>)row.Value;
                        // This builds a 32 by RecCamNum grid in property 1009. Rows below
                        // assignList.Count copy combineList[r], with 0 past its length, and all
                        // other rows are 0. If row 460 comes before row 458, assignList is still
                        // the empty starting list and the whole grid becomes 0. combineList needs
                        // at least assignList.Count entries.
                        List<int> tmpList = null;
                        int tmp = 0;
                        for (int r = 0; r < 32; r++)
                        {
                            if (r < assignList.Count)
                            {
                                // Example: with 2 assignments and combineList[1] = [4, 7, 2], grid
                                // row 1 becomes 4, 7, 2 followed by zeros, and rows 2–31 are all
                                // zero.
                                tmpList = combineList[r];
                                for (int c = 0; c < Define.RecCamNum; c++)
                                {
                                    if (c < tmpList.Count)
                                    {
                                        tmp = tmpList[c];
                                    }
                                    else
                                    {
                                        tmp = 0;
                                    }
                                    recProp.SetValue(1009, r, c, tmp);
                                }
                            }
                            else
                            {
                                for (int c = 0; c < Define.RecCamNum; c++)
                                {
                                    tmp = 0;
                                    recProp.SetValue(1009, r, c, tmp);
                                }
                            }
                        }
                        break;
                    case 477:
                        // This marks index 0 of 667 as set and stores the string at index 0 of
                        // 665, the same entry that case 431 reads back for its empty-string
                        // fallback.
                        recProp.SetValue(667, 0, true);
                        recProp.SetValue(665, 0, (string)row.Value);
                        break;
                    case 478:
                        recProp.SetValue(666, 0, (string)row.Value);
                        break;
                    case 481:
                        recProp.SetValue(668, 0, (int)row.Value);
                        break;
                    case 483:
                        recProp.SetValue(669, 0, (int)row.Value);
                        break;
                    case 493:
                        // This second name table uses the same 32-slot scheme as 463–467, with
                        // properties 678/677 for enable and name, 679 for values and 974 for
                        // limits. Missing limits are again padded with 129.
                        nameList = (List<string>)row.Value;
                        for (int cnt = 0; cnt < 32; cnt++)
                        {
                            if (cnt < nameList.Count)
                            {
                                recProp.SetValue(678, cnt, true);
                                recProp.SetValue(677, cnt, nameList[cnt]);
                            }
                            else
                            {
                                recProp.SetValue(678, cnt, false);
                                recProp.SetValue(677, cnt, string.Empty);
                            }
                        }
                        break;
                    case 494:
                        valueList = (List<int>)row.Value;
                        for (int cnt = 0; cnt < 32; cnt++)
                        {
                            if (cnt < valueList.Count)
                            {
                                recProp.SetValue(679, cnt, valueList[cnt]);
                            }
                            else
                            {
                                recProp.SetValue(679, cnt, 0);
                            }
                        }
                        break;
                    case 495:
                        limitList = (List<int>)row.Value;
                        for (int cnt = 0; cnt < 32; cnt++)
                        {
                            if (cnt < limitList.Count)
                            {
                                recProp.SetValue(974, cnt, limitList[cnt]);
                            }
                            else
                            {
                                recProp.SetValue(974, cnt, 129);
                            }
                        }
                        break;
                    case 502:
                        recProp.SetValue(682, (int)row.Value);
                        break;
                    case 503:
                        recProp.SetValue(681, (int)row.Value);
                        break;
                    case 504:
                        recProp.SetValue(975, (int)row.Value);
                        break;
                    case 505:
                        recProp.SetValue(976, (int)row.Value);
                        break;
                    case 507:
                        recProp.SetValue(684, (int)row.Value);
                        break;
                    case 508:
                        recProp.SetValue(685, (int)row.Value);
                        break;
                    case 509:
                        checkFlg = (int)row.Value;
                        if (checkFlg == 0)
                        {
                            recProp.SetValue(687, false);
                        }
                        else
                        {
                            recProp.SetValue(687, true);
                        }
                        break;
                    case 510:
                        recProp.SetValue(1028, (int)row.Value);
                        break;
                    case 538:
                        optionList = (List<int>)row.Value;
                        // useFlag records whether any of the first RecFaceNum entries equals 1.
                        // After all entries are written to 560, property 555 gets 4 if one does
                        // and 0 otherwise. Example: [0, 1, 0, …] gives 555 = 4, and all zeros give
                        // 0. The list needs at least RecFaceNum entries.
                        useFlag = false;
                        for (int cnt = 0; cnt < Define.RecFaceNum; cnt++)
                        {
                            recProp.SetValue(560, cnt, optionList[cnt]);
                            if (optionList[cnt] == 1)
                            {
                                useFlag = true;
                            }
                        }
                        if (useFlag)
                        {
                            recProp.SetValue(555, 4);
                        }
                        else
                        {
                            recProp.SetValue(555, 0);
                        }
                        break;
                    case 539:
                        optionList = (List<int>)row.Value;
                        for (int cnt = 0; cnt < Define.RecFaceNum; cnt++)
                        {
                            recProp.SetValue(559, cnt, optionList[cnt]);
                        }
                        break;
                    case 540:
                        optionList = (List<int>)row.Value;
                        for (int cnt = 0; cnt < Define.RecFaceNum; cnt++)
                        {
                            recProp.SetValue(931, cnt, optionList[cnt]);
                        }
                        break;
                    case 541:
                        recProp.SetValue(558, (int)row.Value);
                        break;
                    case 543:
                        optionList = (List<int>)row.Value;
                        // Item 543 follows the same rule with property 933, but the summary value
                        // written to 557 is 2 rather than 4.
                        useFlag = false;
                        for (int cnt = 0; cnt < Define.RecFaceNum; cnt++)
                        {
                            recProp.SetValue(933, cnt, optionList[cnt]);
                            if (optionList[cnt] == 1)
                            {
                                useFlag = true;
                            }
                        }
                        if (useFlag)
                        {
                            recProp.SetValue(557, 2);
                        }
                        else
                        {
                            recProp.SetValue(557, 0);
                        }
                        break;
                    case 544:
                        optionList = (List<int>)row.Value;
                        for (int cnt = 0; cnt < Define.RecFaceNum; cnt++)
                        {
                            // Items 540 and 544 both write property 931, so whichever of those
                            // rows comes later in the table decides its contents.
                            recProp.SetValue(931, cnt, optionList[cnt]);
                        }
                        break;
                    case 548:
                        recProp.SetValue(1014, (int)row.Value);
                        break;
                    case 512:
                        recProp.SetValue(972, (int)row.Value);
                        break;
                    case 513:
                        recProp.SetValue(973, (int)row.Value);
                        break;
                    case 520:
                        optionList = (List<int>)row.Value;
                        // Items 520, 521 and 531 write as many entries as their list holds, into
                        // 915, 917 and 916 respectively.
                        for (int cnt = 0; cnt < optionList.Count; cnt++)
                        {
                            recProp.SetValue(915, cnt, optionList[cnt]);
                        }
                        break;
                    case 521:
                        optionList = (List<int>)row.Value;
                        for (int cnt = 0; cnt < optionList.Count; cnt++)
                        {
                            recProp.SetValue(917, cnt, optionList[cnt]);
                        }
                        break;
                    case 514:
                        // Items 514–516 fill indices 1–3 of property 1029; this method never
                        // writes index 0.
                        recProp.SetValue(1029, 1, (int)row.Value);
                        break;
                    case 515:
                        recProp.SetValue(1029, 2, (int)row.Value);
                        break;
                    case 516:
                        recProp.SetValue(1029, 3, (int)row.Value);
                        break;
                    case 525:
                        recProp.SetValue(920, (string)row.Value);
                        break;
                    case 531:
                        optionList = (List<int>)row.Value;
                        for (int cnt = 0; cnt < optionList.Count; cnt++)
                        {
                            recProp.SetValue(916, cnt, optionList[cnt]);
                        }
                        break;
                }
            }

            // In the alarm terminal pass, each terminal's recBufTmp entry is 0 for not used, 255
            // for every camera, or a 1-based camera number. Property 539 receives the per-camera
            // on/off grid. Property 540 receives the related value for cameras that are on, and 0
            // for the rest.
            if (recExclusiveFlag)
            {
                for (int cnt1 = 0; cnt1 < Define.TermAlarmNum; cnt1++)
                {
                    if (recBufTmp[cnt1] == 0)
                    {//使用しない
                        checkFlg = 0;
                        // An unused terminal writes 0 into both grids for every camera, so no
                        // value from an earlier state of recProp stays in its row.
                        for (int cnt2 = 0; cnt2 < Define.RecCamNum; cnt2++)
                        {
                            recProp.SetValue(539, cnt1, cnt2, checkFlg);
                            recProp.SetValue(540, cnt1, cnt2, checkFlg);
                        }
                    }
                    else if (recBufTmp[cnt1] == 255)
                    {//全Ch対象
                        // With 255, every camera is switched on and all of them carry the same
                        // related value, recRelTmp[cnt1].
                        for (int cnt2 = 0; cnt2 < Define.RecCamNum; cnt2++)
                        {
                            checkFlg = 1;
                            recProp.SetValue(539, cnt1, cnt2, checkFlg);
                            recProp.SetValue(540, cnt1, cnt2, recRelTmp[cnt1]);
                        }
                    }
                    else
                    {
                        // A specific channel number switches on only camera chNum - 1. Example:
                        // recBufTmp[2] = 3 and recRelTmp[2] = 5 give 539[2,2] = 1 and 540[2,2] =
                        // 5, with 0 for every other camera of terminal 2. A number outside
                        // 1..RecCamNum, other than 255, matches no camera and leaves the row all
                        // zero, the same as 0.
                        int chNum = recBufTmp[cnt1];
                        for (int cnt2 = 0; cnt2 < Define.RecCamNum; cnt2++)
                        {
                            if (chNum == cnt2 + 1)
                            {
                                checkFlg = 1;
                                recProp.SetValue(539, cnt1, cnt2, checkFlg);
                                recProp.SetValue(540, cnt1, cnt2, recRelTmp[cnt1]);
                            }
                            else
                            {
                                checkFlg = 0;
                                recProp.SetValue(539, cnt1, cnt2, checkFlg);
                                recProp.SetValue(540, cnt1, cnt2, checkFlg);
                            }
                        }
                    }
                    // Use and pre-alarm values are written for every terminal, whichever branch
                    // ran above.
                    recProp.SetValue(537, cnt1, recUseTmp[cnt1]);
                    recProp.SetValue(538, cnt1, recPreAlarmTmp[cnt1]);
                }
            }
            // The camera-link table gets the same expansion, into 546 for on/off and 547 for the
            // related value, with one row per camera.
            if (recRelationFlag)
            {
                for (int cnt1 = 0; cnt1 < Define.RecCamNum; cnt1++)
                {
                    if (recCamBufTmp[cnt1] == 0)
                    {//使用しない
                        checkFlg = 0;
                        for (int cnt2 = 0; cnt2 < Define.RecCamNum; cnt2++)
                        {
                            recProp.SetValue(546, cnt1, cnt2, checkFlg);
                            recProp.SetValue(547, cnt1, cnt2, checkFlg);
                        }
                    }
                    else if (recCamBufTmp[cnt1] == 255)
                    {//全Ch対象
                        for (int cnt2 = 0; cnt2 < Define.RecCamNum; cnt2++)
                        {
                            checkFlg = 1;
                            recProp.SetValue(546, cnt1, cnt2, checkFlg);
                            recProp.SetValue(547, cnt1, cnt2, recCamRelTmp[cnt1]);
                        }
                    }
                    else
                    {
                        // The same example holds here: recCamBufTmp[0] = 2 switches on only camera
                        // 1 in row 0 of 546 and 547.
                        int chNum = recCamBufTmp[cnt1];
                        for (int cnt2 = 0; cnt2 < Define.RecCamNum; cnt2++)
                        {
                            if (chNum == cnt2 + 1)
                            {
                                checkFlg = 1;
                                recProp.SetValue(546, cnt1, cnt2, checkFlg);
                                recProp.SetValue(547, cnt1, cnt2, recCamRelTmp[cnt1]);
                            }
                            else
                            {
                                checkFlg = 0;
                                recProp.SetValue(546, cnt1, cnt2, checkFlg);
                                recProp.SetValue(547, cnt1, cnt2, checkFlg);
                            }
                        }
                    }
                    // The use value is written per camera after its grid row, whatever the channel
                    // code was.
                    recProp.SetValue(544, cnt1, recCamUseTmp[cnt1]);
                }
            }
            // The same expansion runs over the 128 user entries, into 553 and 554, with the use
            // value going to 551.
            if (recUserFlag)
            {
                for (int cnt1 = 0; cnt1 < 128; cnt1++)
                {
                    if (recUserBufTmp[cnt1] == 0)
                    {//使用しない
                        checkFlg = 0;
                        for (int cnt2 = 0; cnt2 < Define.RecCamNum; cnt2++)
                        {
                            recProp.SetValue(553, cnt1, cnt2, checkFlg);
                            recProp.SetValue(554, cnt1, cnt2, checkFlg);
                        }
                    }
                    else if (recUserBufTmp[cnt1] == 255)
                    {//全Ch対象
                        for (int cnt2 = 0; cnt2 < Define.RecCamNum; cnt2++)
                        {
                            checkFlg = 1;
                            recProp.SetValue(553, cnt1, cnt2, checkFlg);
                            recProp.SetValue(554, cnt1, cnt2, recUserRelTmp[cnt1]);
                        }
                    }
                    else
                    {
                        int chNum = recUserBufTmp[cnt1];
                        for (int cnt2 = 0; cnt2 < Define.RecCamNum; cnt2++)
                        {
                            if (chNum == cnt2 + 1)
                            {
                                checkFlg = 1;
                                recProp.SetValue(553, cnt1, cnt2, checkFlg);
                                recProp.SetValue(554, cnt1, cnt2, recUserRelTmp[cnt1]);
                            }
                            else
                            {
                                checkFlg = 0;
                                recProp.SetValue(553, cnt1, cnt2, checkFlg);
                                recProp.SetValue(554, cnt1, cnt2, checkFlg);
                            }
                        }
                    }
                    recProp.SetValue(551, cnt1, recUserUseTmp[cnt1]);
                }
            }
            // Face-use values go straight to 934 per camera, with no expansion.
            if (recFaceUserFlag)
            {
                for (int cnt = 0; cnt < Define.RecCamNum; cnt++)
                {
                    recProp.SetValue(934, cnt, recFaceUseTmp[cnt]);
                }
            }
        }
    }
}
