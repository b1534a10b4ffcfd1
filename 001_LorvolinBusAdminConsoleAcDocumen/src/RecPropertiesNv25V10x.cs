/*
 * Adds three monitor spot settings to RecPropertiesNv3V10x and registers them under property keys
 * 762, 763 and 764. They go into the string, set, get, option and check tables, and each Create
 * override calls its base version before adding its keys. Keys 762 and 763 are single byte values
 * with option lists {0, 1, 2} and {0, 1}. Key 764 is a four-entry on/off array reached by index,
 * and it has set and get entries but no option or check entry.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcDocument {
    /************************************************************/
    /*	DVR プロパティ管理 入出力クラス ( Nv2.5 firmware v1.0 ) */
    /************************************************************/
    public class RecPropertiesNv25V10x : RecPropertiesNv3V10x {
        #region メンバ変数
        /// <summary>
        /// Byte value for key 762; GetOptMONISpotMainMoniSpotNv3 offers 0, 1 and 2 for it.
        /// </summary>
        protected byte m_bNv3MNSPTMainMoniSpot;		// メイン表示スポット
        /// <summary>
        /// Byte value for key 763; its option list offers 0 and 1.
        /// </summary>
        protected byte m_bNv3MNSPTSpotView;			// スポット画面表示
        /// <summary>
        /// Per-index flags for key 764, each written as 1 or 0 by the setter.
        /// </summary>
        protected byte[] m_bNv3MNSPTSpotEvent;		// イベント連動
        #endregion

        #region 初期化
        public RecPropertiesNv25V10x()
            : base() {
            // The array has four entries, so valid indexes for key 764 are 0 to 3. Any other index
            // throws IndexOutOfRangeException in both the setter and the getter.
            m_bNv3MNSPTSpotEvent = new byte[4];
        }
        #endregion
        #region 文字情報コード対象変更
        //---------- 基本 文字情報対象テーブル生成メソッド ----------
        protected override void CreateGetStringTable() {
            base.CreateGetStringTable();

            Hashtable tblMainMonitorSpotPageEvent = new Hashtable();
            // The string entries for key 762 use the same codes, 0, 1 and 2, that
            // GetOptMONISpotMainMoniSpotNv3 returns as options.
            tblMainMonitorSpotPageEvent.Add(0, m_wordCtrl.GetWord(2000002));	// Disable スポット画面は表示しない
            tblMainMonitorSpotPageEvent.Add(1, m_wordCtrl.GetWord(2000001));	// Enable スポット画面を表示する
            tblMainMonitorSpotPageEvent.Add(2, m_wordCtrl.GetWord(4200084));	// Only fix スロットの方向に固定する	
            m_tblStrings.Add(762, tblMainMonitorSpotPageEvent);

            // Key 763 gets its strings through l_CopyStringTable with key 473 instead of a table
            // built here.
            l_CopyStringTable(763, 473);
        }

        #endregion

        #region メソッド
        #region 属性値格納メソッドテーブル

        //---------- 設定用属性値格納メソッドテーブル ----------
        protected override void CreateSetValueTable() {
            base.CreateSetValueTable();

            // メイン表示スポット
            m_fSetValue.Add(762, new RecProperties.SetValInt(SetValMONISpotMainMoniSpotNv3));
            // スポット画面表示
            m_fSetValue.Add(763, new RecProperties.SetValInt(SetValMONISpotSpotViewNv3));
            // イベント連動
            m_fSetValue.Add(764, new RecProperties.SetValBool_Idx(SetValMONISpotSpotEventNv3));
        }
        #endregion

        #region 属性値取得メソッドテーブル
        //---------- 値返却用属性値取得メソッドテーブル ----------
        protected override void CreateGetValueTable() {
            base.CreateGetValueTable();

            // メイン表示スポット
            m_fGetValue.Add(762, new RecProperties.GetValInt(GetValMONISpotMainMoniSpotNv3));
            // スポット画面表示
            m_fGetValue.Add(763, new RecProperties.GetValInt(GetValMONISpotSpotViewNv3));
            // イベント連動
            m_fGetValue.Add(764, new RecProperties.GetValBool_Idx(GetValMONISpotSpotEventNv3));
        }
        #endregion

        #region オプション情報メソッドテーブル
        //---------- オプション情報メソッドテーブル ----------
        protected override void CreateGetOptionTable() {
            base.CreateGetOptionTable();

            // メイン表示スポット
            m_fGetOption.Add(762, new RecProperties.GetOptNone(GetOptMONISpotMainMoniSpotNv3));
            // スポット画面表示
            m_fGetOption.Add(763, new RecProperties.GetOptNone(GetOptMONISpotSpotViewNv3));
        }
        #endregion

        #region ブール対象属性値チェックメソッドテーブル

        /// <summary>
        /// 属性 チェック値格納 メソッド テーブル 生成 メソッド
        /// </summary>
        protected override void CreateCheckValueTable() {
            // Keys 762 and 763 share ChkValCommons; key 764 gets no check entry.
            base.CreateCheckValueTable();

            // メイン表示スポット
            m_fChkValue.Add(762, new RecProperties.ChkValIntEx(ChkValCommons));
            // スポット画面表示
            m_fChkValue.Add(763, new RecProperties.ChkValIntEx(ChkValCommons));
        }
        #endregion
        #endregion

        #region 基底タイプ特有設定メソッド 

        #region メイン表示スポット

        //---------- メイン表示スポット値設定 関数 ----------
        protected virtual int SetValMONISpotMainMoniSpotNv3(int value) {
            // There is no range check here. In the default unchecked context the cast keeps only
            // the low 8 bits, so 258 is stored as 2 and -1 as 255.
            m_bNv3MNSPTMainMoniSpot = (Byte)value;
            return 0;
        }
        #endregion


        #region スポット画面表示 値設定 メソッド
        protected virtual int SetValMONISpotSpotViewNv3(int value) {
            m_bNv3MNSPTSpotView = (Byte)value;
            return 0;
        }
        #endregion


        #region スポット画面表示 インデッ対象別値設定 メソッド
        protected virtual int SetValMONISpotSpotEventNv3(int index,[MarshalAs(UnmanagedType.U1)] Boolean value) {
            Boolean bBool = true;
            // True becomes 1 and false becomes 0, so writes through this method leave only those
            // two values in the array.
            Byte b = (Byte)((value == bBool) ? 1 : 0);
            m_bNv3MNSPTSpotEvent[index] = b;
            return 0;
        }
        #endregion

        #endregion


        #region 基底タイプ特有取得メソッド
        #region メイン表示スポット 値取得 メソッド
        //---------- メイン表示スポット値取得 関数 ----------
        protected virtual int GetValMONISpotMainMoniSpotNv3(ref int value) {
            value = (int)m_bNv3MNSPTMainMoniSpot;
            return 0;
        }
        #endregion


        #region スポット画面表示 値取得 メソッド
        //---------- スポット画面表示値取得 関数 ----------
        protected virtual int GetValMONISpotSpotViewNv3(ref int value) {
            value = (int)m_bNv3MNSPTSpotView;
            return 0;
        }
        #endregion


        #region スポット画面表示 インデッ対象別値取得 メソッド
        //---------- スポット画面表示インデッ対象別値取得 関数 ----------
        protected virtual int GetValMONISpotSpotEventNv3(int index, ref Boolean value) {
            // Only a stored 1 reads as true; any other byte, such as 2, reads as false.
            Boolean bBool = (1 == m_bNv3MNSPTSpotEvent[index]);
            value = bBool;
            return 0;
        }
        #endregion


        #region メイン表示スポットオプション値取得 メソッド
        //---------- メイン表示スポットオプション値取得 関数 ----------
        protected virtual int GetOptMONISpotMainMoniSpotNv3(ref int[] propOptions) {
            // A new array is built on every call, so a caller can keep or change the one it
            // receives.
            int[] tblhow = {  0,1,2 };
            propOptions = tblhow;
            return 0;
        }
        #endregion


        #region スポット画面表示オプション値取得 メソッド
        //---------- スポット画面表示オプション値取得 関数 ----------
        protected virtual int GetOptMONISpotSpotViewNv3(ref int[] propOptions) {
            // Only two codes are offered; unlike key 762, 2 is not in the list for key 763.
            int[] tblhow = {  0,1 };
            propOptions = tblhow;
            return 0;
        }
        #endregion

        #endregion

    }
}
