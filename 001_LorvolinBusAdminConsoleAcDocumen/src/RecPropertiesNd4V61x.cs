/*
 * Extends RecPropertiesNd4V60x with eight more camera model codes, 221 through 228, by overriding
 * its table-building methods and two option getters. Each override calls its base version first
 * and then adds entries, so the new keys sit on top of the inherited tables. The tables are linked
 * by shared numbers. A composite key in the rate and model-compress tables leads to a combo index
 * from 686 to 709, and that index keys the interface-number, maker, model and compression tables.
 * The two option getters append the same 24 indexes, and their matching interface numbers, to the
 * lists their base methods return.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;


namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /********************************************************/
    /*	DVR プロパティ管理 入出力クラス ( ND4x V6.1 future ) */
    /********************************************************/
    public class RecPropertiesNd4V61x : RecPropertiesNd4V60x
    {
        /// <summary>
        /// Disk format mode, kept as a byte holding a MntDiskFormatMode value.
        /// </summary>
        protected Byte m_MntDiskFormatMode;

        public RecPropertiesNd4V61x()
        {
            // The enum value is narrowed to a byte for the field, so Manual is stored as 0.
            m_MntDiskFormatMode = (byte)MntDiskFormatMode.Manual;
        }
        // MntDiskFormatMode値
        public enum MntDiskFormatMode
        {
            /// <summary>
            /// The members take the implicit values Manual = 0 and Auto = 1; these are the byte
            /// values the field can hold.
            /// </summary>
            Manual,
            Auto
        }

        #region 文字情報コード対象変更

        /// <summary>
        /// オプション情報 テーブル生成メソッド
        /// </summary>
        protected override void CreateGetOptionTable()
        {
            // The base tables must exist before this point. The lines below add to m_tblCamAudio,
            // m_tblRateType3 and m_tblRegCamComp, and they read key 1245185 from m_tblRateType3.
            base.CreateGetOptionTable();

            // 音声個別レコーディング
            m_tblCamAudio.Add(221, m_optOnOff);
            // Models 221 to 228 each get an on/off option entry, counting the line above, eight
            // keys in all.
            m_tblCamAudio.Add(222, m_optOnOff);
            m_tblCamAudio.Add(223, m_optOnOff);
            m_tblCamAudio.Add(224, m_optOnOff);
            m_tblCamAudio.Add(225, m_optOnOff);
            m_tblCamAudio.Add(226, m_optOnOff);
            m_tblCamAudio.Add(227, m_optOnOff);
            m_tblCamAudio.Add(228, m_optOnOff);

            // RecordingRate 新規カメラモデル
            m_tblRateType3.Add(14483457, m_tblRateType3[1245185]);
            // Rate keys come in groups of three per model, each equal to model * 65536 plus a
            // compress index. For model 221, 221 * 65536 = 14483456, and adding 1, 6 and 7 gives
            // 14483457, 14483462 and 14483463, matching the {1, 6, 7} registered further down. The
            // +1 key reuses the option set the base stores under 1245185 (19 * 65536 + 1). The +6
            // and +7 keys get the on/off options.
            m_tblRateType3.Add(14483462, m_optOnOff);
            m_tblRateType3.Add(14483463, m_optOnOff);
            m_tblRateType3.Add(14548993, m_tblRateType3[1245185]);
            m_tblRateType3.Add(14548998, m_optOnOff);
            m_tblRateType3.Add(14548999, m_optOnOff);
            m_tblRateType3.Add(14614529, m_tblRateType3[1245185]);
            m_tblRateType3.Add(14614534, m_optOnOff);
            m_tblRateType3.Add(14614535, m_optOnOff);
            m_tblRateType3.Add(14680065, m_tblRateType3[1245185]);
            m_tblRateType3.Add(14680070, m_optOnOff);
            m_tblRateType3.Add(14680071, m_optOnOff);
            m_tblRateType3.Add(14745601, m_tblRateType3[1245185]);
            m_tblRateType3.Add(14745606, m_optOnOff);
            m_tblRateType3.Add(14745607, m_optOnOff);
            m_tblRateType3.Add(14811137, m_tblRateType3[1245185]);
            m_tblRateType3.Add(14811142, m_optOnOff);
            m_tblRateType3.Add(14811143, m_optOnOff);
            m_tblRateType3.Add(14876673, m_tblRateType3[1245185]);
            m_tblRateType3.Add(14876678, m_optOnOff);
            m_tblRateType3.Add(14876679, m_optOnOff);
            m_tblRateType3.Add(14942209, m_tblRateType3[1245185]);
            m_tblRateType3.Add(14942214, m_optOnOff);
            m_tblRateType3.Add(14942215, m_optOnOff);

            // CAMERA_INFO_CODE 0 のカメラモデル
            int[] m_tblCamx = {
                0, 92, 56, 57, 58, 59, 1, 17, 21, 22,
                3, 2, 18, 23, 19, 4, 5, 24, 6, 9,
                10, 11, 12, 13, 14, 15, 16, 25, 7, 20,
                8, 169, 170, 171, 172, 173, 174, 181, 182, 183,
                218, 184, 185, 188, 189, 194, 197, 220, 221, 222,
                223, 224, 213, 214, 208, 209, 210, 211, 212, 136,
                159, 63, 160, 62, 74, 137, 96, 69, 70, 99,
                52, 53, 93, 87, 164, 165, 111, 112, 126, 138,
                102, 103, 166, 167, 116, 127, 140, 106, 107, 143,
                109, 60, 108, 161, 48, 49, 77, 117, 118, 119,
                120, 121, 122, 123, 144, 132, 133, 134, 125, 85,
                84, 168, 72, 98, 83, 81, 82, 76, 75, 67,
                141, 68, 73, 142, 94, 78, 97, 216, 217, 206,
                207, 26, 27, 28, 29, 55
            };

            // CAMERA_INFO_CODE 1 のカメラモデル
            int[] m_tblCamxBit = {
                0, 90, 30, 37, 38, 31, 32, 33, 34, 39,
                40, 41, 42, 43, 44, 45, 46, 91
            };

            // CAMERA_INFO_CODE 0x10000 のカメラモデル
            int[] m_tblCamxEx = {
                0, 92, 56, 57, 58, 59, 1, 17, 21, 3,
                2, 18, 23, 19, 4, 5, 24, 6, 9, 10,
                11, 12, 13, 14, 15, 16, 25, 7, 20, 8,
                169, 170, 171, 172, 173, 174, 175, 176, 179, 180,
                182, 183, 218, 184, 185, 188, 189, 190, 191, 192,
                193, 219, 194, 197, 198, 199, 220, 225, 226, 227,
                228, 213, 214, 209, 210, 211, 212, 63, 62, 74,
                137, 96, 69, 70, 99, 51, 53, 54, 101, 64,
                65, 93, 95, 86, 87, 88, 89, 164, 165, 111,
                112, 145, 146, 126, 138, 147, 148, 149, 150, 102,
                103, 113, 114, 139, 104, 105, 166, 167, 115, 116,
                151, 152, 127, 140, 153, 154, 106, 107, 143, 109,
                60, 61, 47, 49, 50, 100, 79, 77, 117, 118,
                128, 129, 119, 130, 131, 120, 121, 122, 123, 144,
                133, 162, 155, 156, 124, 163, 157, 158, 134, 125,
                85, 84, 168, 110, 71, 72, 98, 83, 81, 82,
                76, 75, 66, 67, 68, 73, 142, 94, 80, 78,
                97, 200, 201, 202, 203, 204, 205, 215, 216, 217,
                206, 207, 26, 27, 28, 29, 55
            };

            // CAMERA_INFO_CODE 0x10001 のカメラモデル
            int[] m_tblCamxBitEx = {
                0, 90, 35, 36, 30, 37, 38, 31, 32, 33,
                34, 39, 40, 41, 42, 43, 44, 45, 46, 91
            };

            // CAMERA_INFO_CODE に対応するオプション
            m_tblRegCameras = new Hashtable();
            // The Hashtable assigned just above replaces any table the base filled, so only these
            // four CAMERA_INFO_CODE keys remain after this method. Model codes 221 to 224 appear
            // only in the list under key 0, and 225 to 228 only in the list under 0x10000.
            m_tblRegCameras.Add(0, m_tblCamx);
            m_tblRegCameras.Add(1, m_tblCamxBit);
            m_tblRegCameras.Add(0x10000, m_tblCamxEx);
            m_tblRegCameras.Add(0x10001, m_tblCamxBitEx);

            // All eight models share one array instance, so changing an element through any one
            // key changes it for every key.
            int[] tblCompress = { 1, 6, 7 };
            m_tblRegCamComp.Add(221, tblCompress);
            m_tblRegCamComp.Add(222, tblCompress);
            m_tblRegCamComp.Add(223, tblCompress);
            m_tblRegCamComp.Add(224, tblCompress);
            m_tblRegCamComp.Add(225, tblCompress);
            m_tblRegCamComp.Add(226, tblCompress);
            m_tblRegCamComp.Add(227, tblCompress);
            m_tblRegCamComp.Add(228, tblCompress);

        }

         //
         // カメラモデルDB（正規） ---> DVRコンボ 機器依存情報 変換テーブル 構築
        protected override void CreateConvCamModelComp()
        {
            // Adds the 24 composite-key to combo-index entries after the inherited ones.
            base.CreateConvCamModelComp();

            // RecordingRate 新規カメラモデル
            m_tblCamModelComp.Add(14483457, 686);
            // Indexes are not handed out in model order. Model 221 uses 686–688, 222 uses 692–694,
            // 223 uses 698–700 and 224 uses 704–706. Models 225 to 228 take the gaps: 689–691,
            // 695–697, 701–703 and 707–709. The methods below follow the same assignment.
            m_tblCamModelComp.Add(14483462, 687);
            m_tblCamModelComp.Add(14483463, 688);
            m_tblCamModelComp.Add(14548993, 692);
            m_tblCamModelComp.Add(14548998, 693);
            m_tblCamModelComp.Add(14548999, 694);
            m_tblCamModelComp.Add(14614529, 698);
            m_tblCamModelComp.Add(14614534, 699);
            m_tblCamModelComp.Add(14614535, 700);
            m_tblCamModelComp.Add(14680065, 704);
            m_tblCamModelComp.Add(14680070, 705);
            m_tblCamModelComp.Add(14680071, 706);
            m_tblCamModelComp.Add(14745601, 689);
            m_tblCamModelComp.Add(14745606, 690);
            m_tblCamModelComp.Add(14745607, 691);
            m_tblCamModelComp.Add(14811137, 695);
            m_tblCamModelComp.Add(14811142, 696);
            m_tblCamModelComp.Add(14811143, 697);
            m_tblCamModelComp.Add(14876673, 701);
            m_tblCamModelComp.Add(14876678, 702);
            m_tblCamModelComp.Add(14876679, 703);
            m_tblCamModelComp.Add(14942209, 707);
            m_tblCamModelComp.Add(14942214, 708);
            m_tblCamModelComp.Add(14942215, 709);

        }
        //
        // カメラモデルDB（正規） ---> DVRコンボ機種依存カメラWebI/F信を返す
        protected override void CreateConvCamIfNo()
        {
            // Keys here are the combo indexes from CreateConvCamModelComp, not the composite keys.
            // Within each group of three, the interface number follows the compress index: 1 → 17,
            // 6 → 35, 7 → 36.
            base.CreateConvCamIfNo();

            // RecordingRate 新規カメラモデル
            m_tblCamIfNo.Add(686, 17);
            m_tblCamIfNo.Add(687, 35);
            m_tblCamIfNo.Add(688, 36);
            m_tblCamIfNo.Add(692, 17);
            m_tblCamIfNo.Add(693, 35);
            m_tblCamIfNo.Add(694, 36);
            m_tblCamIfNo.Add(698, 17);
            m_tblCamIfNo.Add(699, 35);
            m_tblCamIfNo.Add(700, 36);
            m_tblCamIfNo.Add(704, 17);
            m_tblCamIfNo.Add(705, 35);
            m_tblCamIfNo.Add(706, 36);
            m_tblCamIfNo.Add(689, 17);
            m_tblCamIfNo.Add(690, 35);
            m_tblCamIfNo.Add(691, 36);
            m_tblCamIfNo.Add(695, 17);
            m_tblCamIfNo.Add(696, 35);
            m_tblCamIfNo.Add(697, 36);
            m_tblCamIfNo.Add(701, 17);
            m_tblCamIfNo.Add(702, 35);
            m_tblCamIfNo.Add(703, 36);
            m_tblCamIfNo.Add(707, 17);
            m_tblCamIfNo.Add(708, 35);
            m_tblCamIfNo.Add(709, 36);
        }
        //
        // カメラモデルDB（正規） ---> DVRコンボ機種依存カメラメーカコードを返す
        protected override void CreateConvCamMaker()
        {
            // All 24 new indexes map to maker code 0.
            base.CreateConvCamMaker();
            // RecordingRate 新規カメラモデル
            m_tblCamMaker.Add(686, 0);
            m_tblCamMaker.Add(687, 0);
            m_tblCamMaker.Add(688, 0);
            m_tblCamMaker.Add(692, 0);
            m_tblCamMaker.Add(693, 0);
            m_tblCamMaker.Add(694, 0);
            m_tblCamMaker.Add(698, 0);
            m_tblCamMaker.Add(699, 0);
            m_tblCamMaker.Add(700, 0);
            m_tblCamMaker.Add(704, 0);
            m_tblCamMaker.Add(705, 0);
            m_tblCamMaker.Add(706, 0);
            m_tblCamMaker.Add(689, 0);
            m_tblCamMaker.Add(690, 0);
            m_tblCamMaker.Add(691, 0);
            m_tblCamMaker.Add(695, 0);
            m_tblCamMaker.Add(696, 0);
            m_tblCamMaker.Add(697, 0);
            m_tblCamMaker.Add(701, 0);
            m_tblCamMaker.Add(702, 0);
            m_tblCamMaker.Add(703, 0);
            m_tblCamMaker.Add(707, 0);
            m_tblCamMaker.Add(708, 0);
            m_tblCamMaker.Add(709, 0);
        }
        //
        // カメラモデルDB（正規） ---> DVRコンボ機種依存カメラモデルコードを返す
        protected override void CreateConvCamModel()
        {
            // Maps each index back to its model code, so a composite key round-trips. For example,
            // 14548993 → 692 in CreateConvCamModelComp, 692 → 222 here, and 692 → compress 1 in
            // CreateConvCamCompress; 222 * 65536 + 1 = 14548993.
            base.CreateConvCamModel();
            // RecordingRate 新規カメラモデル
            m_tblCamModel.Add(686, 221);
            m_tblCamModel.Add(687, 221);
            m_tblCamModel.Add(688, 221);
            m_tblCamModel.Add(692, 222);
            m_tblCamModel.Add(693, 222);
            m_tblCamModel.Add(694, 222);
            m_tblCamModel.Add(698, 223);
            m_tblCamModel.Add(699, 223);
            m_tblCamModel.Add(700, 223);
            m_tblCamModel.Add(704, 224);
            m_tblCamModel.Add(705, 224);
            m_tblCamModel.Add(706, 224);
            m_tblCamModel.Add(689, 225);
            m_tblCamModel.Add(690, 225);
            m_tblCamModel.Add(691, 225);
            m_tblCamModel.Add(695, 226);
            m_tblCamModel.Add(696, 226);
            m_tblCamModel.Add(697, 226);
            m_tblCamModel.Add(701, 227);
            m_tblCamModel.Add(702, 227);
            m_tblCamModel.Add(703, 227);
            m_tblCamModel.Add(707, 228);
            m_tblCamModel.Add(708, 228);
            m_tblCamModel.Add(709, 228);
        }
        //
        // カメラモデルDB（正規） ---> DVRコンボ機種依存圧縮種類インデックスを返す
        protected override void CreateConvCamCompress()
        {
            // Each index gets the low part of its composite key, 1, 6 or 7. These are the values
            // held in tblCompress in CreateGetOptionTable.
            base.CreateConvCamCompress();
            // RecordingRate 新規カメラモデル
            m_tblCamCompress.Add(686, 1);
            m_tblCamCompress.Add(687, 6);
            m_tblCamCompress.Add(688, 7);
            m_tblCamCompress.Add(692, 1);
            m_tblCamCompress.Add(693, 6);
            m_tblCamCompress.Add(694, 7);
            m_tblCamCompress.Add(698, 1);
            m_tblCamCompress.Add(699, 6);
            m_tblCamCompress.Add(700, 7);
            m_tblCamCompress.Add(704, 1);
            m_tblCamCompress.Add(705, 6);
            m_tblCamCompress.Add(706, 7);
            m_tblCamCompress.Add(689, 1);
            m_tblCamCompress.Add(690, 6);
            m_tblCamCompress.Add(691, 7);
            m_tblCamCompress.Add(695, 1);
            m_tblCamCompress.Add(696, 6);
            m_tblCamCompress.Add(697, 7);
            m_tblCamCompress.Add(701, 1);
            m_tblCamCompress.Add(702, 6);
            m_tblCamCompress.Add(703, 7);
            m_tblCamCompress.Add(707, 1);
            m_tblCamCompress.Add(708, 6);
            m_tblCamCompress.Add(709, 7);
        }
        //
        // 設定させる種類コードテーブルを作る
        protected override void CreateSettableCamNetPort()
        {
            // Adds nothing of its own; the settable table is whatever the base builds.
            base.CreateSettableCamNetPort();
        }

        //
        // ND4x カメラIF依存オプション値作成
        protected override int GetOptCamIfNo(ref int[] propOptions)
        {
            // 値チェック
            int result = base.GetOptCamIfNo(ref propOptions);
            // A nonzero base result is returned as is, without appending the new values, so
            // propOptions stays as the base left it.
            if (0 != result)
            {
                return result;
            }

            // カメラIF属性 列挙対象のウェブプライマリ増扱い
            List<int> propOptionsList = (List<int>)(new List<int>());
            int i = 0;
            int il = propOptions.Length;
            // The guard is needed because a do-while runs its body once before testing. Without
            // it, an empty array would be read at index 0 and throw. A null array from a base that
            // returned 0 would already throw at the Length read above.
            if (0 < il)
            {
                do
                {
                    propOptionsList.Add(propOptions[i]);
                    i++;
                } while (i < il);
            }

            // RecordingRate 新規カメラモデル
            {
                // The 24 values are appended in the same order as the indexes in
                // GetOptCamNetModelCompress. So the n-th appended interface number equals
                // m_tblCamIfNo of the n-th appended index (686 → 17, 687 → 35, 688 → 36, and so
                // on). Repeats are kept; nothing is removed or merged.
                propOptionsList.Add(17);
                propOptionsList.Add(35);
                propOptionsList.Add(36);
                propOptionsList.Add(17);
                propOptionsList.Add(35);
                propOptionsList.Add(36);
                propOptionsList.Add(17);
                propOptionsList.Add(35);
                propOptionsList.Add(36);
                propOptionsList.Add(17);
                propOptionsList.Add(35);
                propOptionsList.Add(36);
                propOptionsList.Add(17);
                propOptionsList.Add(35);
                propOptionsList.Add(36);
                propOptionsList.Add(17);
                propOptionsList.Add(35);
                propOptionsList.Add(36);
                propOptionsList.Add(17);
                propOptionsList.Add(35);
                propOptionsList.Add(36);
                propOptionsList.Add(17);
                propOptionsList.Add(35);
                propOptionsList.Add(36);
            }

            // The caller's reference is replaced with a new array; the array passed in is left
            // unmodified.
            propOptions = propOptionsList.ToArray();

            return 0;
        }

        //
        // ND4x カメラモデル圧縮種類オプション値
        protected override int GetOptCamNetModelCompress(ref int[] propOptions)
        {
            // 値チェック
            int result = base.GetOptCamNetModelCompress(ref propOptions);
            // Same early return as in GetOptCamIfNo: a failing base result leaves propOptions as
            // the base set it.
            if (0 != result)
            {
                return result;
            }

            List<int> propOptionsList = (List<int>)(new List<int>());
            int i = 0;
            int il = propOptions.Length;
            // The base options are copied first so the new indexes follow them. The guard stops
            // the do-while from reading index 0 of an empty array.
            if (0 < il)
            {
                do
                {
                    propOptionsList.Add(propOptions[i]);
                    i++;
                } while (i < il);
            }

            // The order follows CreateConvCamModelComp: 686–688, 692–694, 698–700, 704–706, then
            // 689–691, 695–697, 701–703, 707–709.
            propOptionsList.Add(686);
            propOptionsList.Add(687);
            propOptionsList.Add(688);
            propOptionsList.Add(692);
            propOptionsList.Add(693);
            propOptionsList.Add(694);
            propOptionsList.Add(698);
            propOptionsList.Add(699);
            propOptionsList.Add(700);
            propOptionsList.Add(704);
            propOptionsList.Add(705);
            propOptionsList.Add(706);
            propOptionsList.Add(689);
            propOptionsList.Add(690);
            propOptionsList.Add(691);
            propOptionsList.Add(695);
            propOptionsList.Add(696);
            propOptionsList.Add(697);
            propOptionsList.Add(701);
            propOptionsList.Add(702);
            propOptionsList.Add(703);
            propOptionsList.Add(707);
            propOptionsList.Add(708);
            propOptionsList.Add(709);
            // The caller's reference now points at a new array whose length is the base count plus
            // 24.
            propOptions = propOptionsList.ToArray();

            // Returns 0, the same value treated as success when checking the base result above.
            return 0;
        }

        #endregion
    }//public class RecPropertiesNd4V61x : RecPropertiesNd4V60x
}//namespace Lorvolin.Bus.AdminConsole.AcDocument
