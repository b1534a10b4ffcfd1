/*
 * Routes reads, writes, option queries, checks and input-limit queries of recorder settings
 * through an integer key. Each operation has its own Hashtable from key to delegate. InitFuncs
 * empties these tables and calls the Create*Table hooks, which derived classes override to add
 * keys. The public overloads find the delegate and convert between int, bool and string when the
 * registered delegate type differs from the argument. Display texts for values sit in a separate
 * key-to-table map that GetString reads.
 */
using System;
using System.Collections;

using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// レコーダープロパティ管理の基底クラス。
    /// 設定キーごとに値設定・値取得・選択肢取得・値確認・テキストプロパティの各デリゲートと
    /// 選択肢の文言テーブルを持ち、派生クラス（機種・世代）が Create*Table でキーを追加する。
    /// </summary>
    public partial class RecProperties
    {
        #region デリゲート
        /// <summary>
        /// These are the setter signatures. The _Idx, _dIdx and _tIdx forms take one, two or three
        /// int indexes before the value, and each form returns a status code.
        /// </summary>
        public delegate int SetValInt(int value);
        public delegate int SetValInt_Idx(int index, int value);
        public delegate int SetValInt_dIdx(int index, int index2, int value);
        public delegate int SetValInt_tIdx(int index, int index2, int index3, int value);
        public delegate int SetValBool(bool value);
        public delegate int SetValBool_Idx(int index, bool value);
        public delegate int SetValBool_dIdx(int index, int index2, bool value);
        public delegate int SetValString(string value);
        public delegate int SetValString_Idx(int index, string value);
        public delegate int SetValArrayByte(byte[] value);
        public delegate int SetValArrayByte_Idx(int index, byte[] value);

        /// <summary>
        /// Getters write through the ref parameter and return a status. GetValue passes in the
        /// caller's current value, so a getter that does not assign leaves that value as it was.
        /// </summary>
        public delegate int GetValInt(ref int value);
        public delegate int GetValInt_Idx(int index, ref int value);
        public delegate int GetValInt_dIdx(int index, int index2, ref int value);
        public delegate int GetValInt_tIdx(int index, int index2, int index3, ref int value);
        public delegate int GetValBool(ref bool value);
        public delegate int GetValBool_Idx(int index, ref bool value);
        public delegate int GetValBool_dIdx(int index, int index2, ref bool value);
        public delegate int GetValString(ref string value);
        public delegate int GetValString_Idx(int index, ref string value);
        public delegate int GetValArrayByte(ref byte[] value);
        public delegate int GetValArrayByte_Idx(int index, ref byte[] value);

        /// <summary>
        /// ChkValIntEx also receives the key, which lets one method such as ChkValCommons serve
        /// many keys by looking up that key's own options.
        /// </summary>
        public delegate int GetOptNone(ref int[] propOptions);
        public delegate int ChkValInt(int value);
        public delegate int ChkValIntEx(int key, int value);
        public delegate int ChkValString(string value);
        public delegate int GetTextProp(ref TextProperty properties);
        #endregion

        #region 戻り値
        /// <summary>正常</summary>
        public const int RET_OK = AC.AC_OK;
        /// <summary>未登録のキー</summary>
        public const int RET_NO_KEY = -1;
        /// <summary>キーに登録された型と引数の型が合わない</summary>
        public const int RET_TYPE = -2;
        /// <summary>値が範囲外</summary>
        public const int RET_RANGE = -3;
        #endregion

        #region メンバ変数
        /// <summary>
        /// Each map goes from an int key to a delegate of one of the types above. A key may be in
        /// some maps and not in others, for example when it has a setter but no checker.
        /// </summary>
        protected Hashtable m_fSetValue = new Hashtable();
        protected Hashtable m_fGetValue = new Hashtable();
        protected Hashtable m_fGetOption = new Hashtable();
        protected Hashtable m_fChkValue = new Hashtable();
        protected Hashtable m_fGetTxtProp = new Hashtable();
        /// <summary>キー → (値 → 表示文言) のテーブル</summary>
        protected Hashtable m_tblStrings = new Hashtable();
        /// <summary>
        /// This is the OFF/ON text table for values 0 and 1. Every InitFuncs call rebuilds it, and
        /// derived classes register it directly for on/off keys.
        /// </summary>
        protected Hashtable m_tblStrOnOff;
        /// <summary>
        /// This options array for on/off keys is handed out as the same instance. A caller that
        /// writes into it changes the options of every key that returns it.
        /// </summary>
        protected int[] m_optOnOff = { 0, 1 };
        /// <summary>
        /// The field is null until InitFuncs runs. The Create*Table overrides read their texts
        /// through it.
        /// </summary>
        protected WordingCtrl m_wordCtrl;
        protected string m_strIpAddr = string.Empty;
        #endregion

        /// <summary>機種コード（NX100=100 … NX400=400 など）。Initialize の前に設定する。</summary>
        public int RecModel { get; protected set; }

        /// <summary>
        /// 初期化：文言と各テーブルを作る。派生クラスは base.Initialize() の後に自分の配列を確保する。
        /// </summary>
        protected virtual void Initialize()
        {
            // Passing true rebuilds the display-text tables together with all delegate tables.
            InitFuncs(true);
        }

        /// <summary>
        /// 各テーブルを作り直す（登録済みのキーは一度消す）。値は保持する。
        /// </summary>
        public virtual void InitFuncs(bool bCreateStrings)
        {
            // Reuses the WordingCtrl held in SharedInstance.Wording. If there is none, it creates
            // one and stores it there, so later instances share it.
            m_wordCtrl = SharedInstance.Wording ?? (SharedInstance.Wording = new WordingCtrl());
            m_tblStrOnOff = new Hashtable();
            m_tblStrOnOff.Add(0, m_wordCtrl.GetWord(6000299));     // OFF
            m_tblStrOnOff.Add(1, m_wordCtrl.GetWord(6000300));     // ON

            // The maps are emptied first because the builders register keys with Hashtable.Add.
            // Add throws ArgumentException on a key that is already present.
            m_fSetValue.Clear();
            m_fGetValue.Clear();
            m_fGetOption.Clear();
            m_fChkValue.Clear();
            m_fGetTxtProp.Clear();
            // With false, the previous text tables stay in place and CreateGetStringTable is not
            // called again, so its Add calls cannot hit existing keys.
            if (bCreateStrings)
            {
                m_tblStrings.Clear();
                CreateGetStringTable();
            }
            CreateSetValueTable();
            CreateGetValueTable();
            CreateGetOptionTable();
            CreateCheckValueTable();
            CreateGetTextPropTable();
        }

        /// <summary>
        /// These hooks are empty, so a class that overrides none of them gets RET_NO_KEY from
        /// SetValue, GetValue, GetOption and CheckValue for every key.
        /// </summary>
        protected virtual void CreateGetStringTable() { }
        protected virtual void CreateSetValueTable() { }
        protected virtual void CreateGetValueTable() { }
        protected virtual void CreateGetOptionTable() { }
        protected virtual void CreateCheckValueTable() { }
        protected virtual void CreateGetTextPropTable() { }

        /// <summary>文言テーブル srcKey を dstKey にも登録する（同じテーブルを共有）。</summary>
        protected void l_CopyStringTable(int dstKey, int srcKey)
        {
            // Stores the same Hashtable object, not a copy, so an entry added under either key
            // shows under both. If srcKey has no table, dstKey gets null and GetString returns an
            // empty string for it.
            m_tblStrings[dstKey] = m_tblStrings[srcKey];
        }

        #region 値設定
        /// <summary>
        /// A missing key gives RET_NO_KEY. The call lambda returns null when the delegate is none
        /// of the types it tries, and that null becomes RET_TYPE. Otherwise the delegate's own
        /// status is returned.
        /// </summary>
        private int Invoke(Hashtable table, int key, Func<Delegate, int?> call)
        {
            Delegate func = table[key] as Delegate;
            if (func == null)
            {
                return RET_NO_KEY;
            }
            int? ret = call(func);
            return ret ?? RET_TYPE;
        }

        public int SetValue(int key, int value)
        {
            // An int falls back to a bool setter as value != 0, so SetValue(key, 5) on a bool key
            // stores true.
            return Invoke(m_fSetValue, key, f => (f as SetValInt)?.Invoke(value) ?? (f as SetValBool)?.Invoke(value != 0));
        }
        public int SetValue(int key, int index, int value)
        {
            return Invoke(m_fSetValue, key, f => (f as SetValInt_Idx)?.Invoke(index, value) ?? (f as SetValBool_Idx)?.Invoke(index, value != 0));
        }
        public int SetValue(int key, int index, int index2, int value)
        {
            return Invoke(m_fSetValue, key, f => (f as SetValInt_dIdx)?.Invoke(index, index2, value) ?? (f as SetValBool_dIdx)?.Invoke(index, index2, value != 0));
        }
        public int SetValue(int key, int index, int index2, int index3, int value)
        {
            // At three indexes only an int setter fits; there is no bool fallback.
            return Invoke(m_fSetValue, key, f => (f as SetValInt_tIdx)?.Invoke(index, index2, index3, value));
        }
        public int SetValue(int key, bool value)
        {
            // A bool falls back to an int setter as 1 or 0.
            return Invoke(m_fSetValue, key, f => (f as SetValBool)?.Invoke(value) ?? (f as SetValInt)?.Invoke(value ? 1 : 0));
        }
        public int SetValue(int key, int index, bool value)
        {
            return Invoke(m_fSetValue, key, f => (f as SetValBool_Idx)?.Invoke(index, value) ?? (f as SetValInt_Idx)?.Invoke(index, value ? 1 : 0));
        }
        public int SetValue(int key, int index, int index2, bool value)
        {
            return Invoke(m_fSetValue, key, f => (f as SetValBool_dIdx)?.Invoke(index, index2, value) ?? (f as SetValInt_dIdx)?.Invoke(index, index2, value ? 1 : 0));
        }
        public int SetValue(int key, string value)
        {
            // String and byte-array setters need the exact delegate type. A string sent to an int
            // key gives RET_TYPE, and no parsing is attempted.
            return Invoke(m_fSetValue, key, f => (f as SetValString)?.Invoke(value));
        }
        public int SetValue(int key, int index, string value)
        {
            return Invoke(m_fSetValue, key, f => (f as SetValString_Idx)?.Invoke(index, value));
        }
        public int SetValue(int key, byte[] value)
        {
            return Invoke(m_fSetValue, key, f => (f as SetValArrayByte)?.Invoke(value));
        }
        public int SetValue(int key, int index, byte[] value)
        {
            return Invoke(m_fSetValue, key, f => (f as SetValArrayByte_Idx)?.Invoke(index, value));
        }
        #endregion

        #region 値取得
        public int GetValue(int key, ref int value)
        {
            // The ref argument is copied to a local because a lambda cannot capture a ref
            // parameter. Copying it back afterwards leaves the caller's value unchanged on
            // RET_NO_KEY or RET_TYPE.
            int v = value;
            bool b = false;
            // A bool getter is adapted through Set: its result becomes 1 or 0 in v, and its status
            // passes through even when that status is a failure.
            int ret = Invoke(m_fGetValue, key, f => (f as GetValInt)?.Invoke(ref v) ?? ((f as GetValBool)?.Invoke(ref b) is int r ? Set(ref v, b ? 1 : 0, r) : (int?)null));
            value = v;
            return ret;
        }
        public int GetValue(int key, int index, ref int value)
        {
            int v = value;
            bool b = false;
            int ret = Invoke(m_fGetValue, key, f => (f as GetValInt_Idx)?.Invoke(index, ref v) ?? ((f as GetValBool_Idx)?.Invoke(index, ref b) is int r ? Set(ref v, b ? 1 : 0, r) : (int?)null));
            value = v;
            return ret;
        }
        public int GetValue(int key, int index, int index2, ref int value)
        {
            int v = value;
            bool b = false;
            int ret = Invoke(m_fGetValue, key, f => (f as GetValInt_dIdx)?.Invoke(index, index2, ref v) ?? ((f as GetValBool_dIdx)?.Invoke(index, index2, ref b) is int r ? Set(ref v, b ? 1 : 0, r) : (int?)null));
            value = v;
            return ret;
        }
        public int GetValue(int key, int index, int index2, int index3, ref int value)
        {
            int v = value;
            int ret = Invoke(m_fGetValue, key, f => (f as GetValInt_tIdx)?.Invoke(index, index2, index3, ref v));
            value = v;
            return ret;
        }
        public int GetValue(int key, ref bool value)
        {
            bool v = value;
            int i = 0;
            // An int getter serves a bool request as value != 0, so a stored 2 reads as true.
            int ret = Invoke(m_fGetValue, key, f => (f as GetValBool)?.Invoke(ref v) ?? ((f as GetValInt)?.Invoke(ref i) is int r ? Set(ref v, i != 0, r) : (int?)null));
            value = v;
            return ret;
        }
        public int GetValue(int key, int index, ref bool value)
        {
            bool v = value;
            int i = 0;
            int ret = Invoke(m_fGetValue, key, f => (f as GetValBool_Idx)?.Invoke(index, ref v) ?? ((f as GetValInt_Idx)?.Invoke(index, ref i) is int r ? Set(ref v, i != 0, r) : (int?)null));
            value = v;
            return ret;
        }
        public int GetValue(int key, int index, int index2, ref bool value)
        {
            bool v = value;
            int i = 0;
            int ret = Invoke(m_fGetValue, key, f => (f as GetValBool_dIdx)?.Invoke(index, index2, ref v) ?? ((f as GetValInt_dIdx)?.Invoke(index, index2, ref i) is int r ? Set(ref v, i != 0, r) : (int?)null));
            value = v;
            return ret;
        }
        public int GetValue(int key, ref string value)
        {
            string v = value;
            int n = 0;
            // 数値のキーは文字列にして返す（ポート番号などの入力欄）
            int ret = Invoke(m_fGetValue, key, f => (f as GetValString)?.Invoke(ref v) ?? ((f as GetValInt)?.Invoke(ref n) is int r ? Set(ref v, n.ToString(), r) : (int?)null));
            value = v;
            return ret;
        }
        public int GetValue(int key, int index, ref string value)
        {
            string v = value;
            // Indexed strings and byte arrays have no conversion fallback.
            int ret = Invoke(m_fGetValue, key, f => (f as GetValString_Idx)?.Invoke(index, ref v));
            value = v;
            return ret;
        }
        public int GetValue(int key, ref byte[] value)
        {
            byte[] v = value;
            int ret = Invoke(m_fGetValue, key, f => (f as GetValArrayByte)?.Invoke(ref v));
            value = v;
            return ret;
        }
        public int GetValue(int key, int index, ref byte[] value)
        {
            byte[] v = value;
            int ret = Invoke(m_fGetValue, key, f => (f as GetValArrayByte_Idx)?.Invoke(index, ref v));
            value = v;
            return ret;
        }

        /// <summary>
        /// Assigns the value and returns the status in one expression, so it fits inside the ??
        /// chains above.
        /// </summary>
        private static int Set<T>(ref T target, T value, int ret)
        {
            target = value;
            return ret;
        }
        #endregion

        #region 選択肢・文言・確認
        /// <summary>キーの選択肢（設定できる値の一覧）を返す。</summary>
        public int GetOption(int key, ref int[] propOptions)
        {
            int[] v = propOptions;
            // On RET_NO_KEY the caller's array comes back unchanged. ChkValCommons relies on this
            // by passing null and testing for it.
            int ret = Invoke(m_fGetOption, key, f => (f as GetOptNone)?.Invoke(ref v));
            propOptions = v;
            return ret;
        }

        /// <summary>キーの値に対応する表示文言。登録がなければ空文字列。</summary>
        public string GetString(int key, int value)
        {
            // A key with no table and a value with no text both give string.Empty. For example,
            // key 604 has texts for 0, 2 and 3 only, so value 1 gives an empty string.
            Hashtable table = m_tblStrings[key] as Hashtable;
            if (table == null)
            {
                return string.Empty;
            }
            return table[value] as string ?? string.Empty;
        }

        /// <summary>キーのテキスト入力制限（文字数・文字種・数値範囲）。</summary>
        public int GetTextProperty(int key, ref TextProperty properties)
        {
            TextProperty v = properties;
            int ret = Invoke(m_fGetTxtProp, key, f => (f as GetTextProp)?.Invoke(ref v));
            properties = v;
            return ret;
        }

        /// <summary>値の確認：キーに登録された確認関数で判定する。確認関数のないキーは常に正常。</summary>
        public int CheckValue(int key, int value)
        {
            // A checker that takes the key is tried before one that takes only the value. A key
            // with no checker passes whenever it has a setter.
            object func = m_fChkValue[key];
            if (func is ChkValIntEx)
            {
                return ((ChkValIntEx)func)(key, value);
            }
            if (func is ChkValInt)
            {
                return ((ChkValInt)func)(value);
            }
            return m_fSetValue.ContainsKey(key) ? RET_OK : RET_NO_KEY;
        }

        public int CheckValue(int key, string value)
        {
            object func = m_fChkValue[key];
            if (func is ChkValString)
            {
                return ((ChkValString)func)(value);
            }
            int iValue;
            // Without a string checker, a numeric string goes to the int check only if the key has
            // some checker. Otherwise, and for text that does not parse, the input limits decide.
            // For example, "1" on key 937 is checked against options 0 and 1, while key 565 has no
            // checker and goes to its TextProperty.
            if (func != null && int.TryParse(value, out iValue))
            {
                return CheckValue(key, iValue);
            }
            return CheckValueEx(key, value);
        }

        /// <summary>テキストプロパティ（数値範囲）による値の確認。</summary>
        public int CheckValueEx(int key, int value)
        {
            TextProperty prop = null;
            // With no registered limits this falls back to CheckValue, which never calls back
            // here, so the two methods cannot loop.
            if (GetTextProperty(key, ref prop) != RET_OK || prop == null)
            {
                return CheckValue(key, value);
            }
            return prop.CheckValue(value) ? RET_OK : RET_RANGE;
        }

        /// <summary>テキストプロパティ（文字数・文字種・数値範囲）による文字列の確認。</summary>
        public int CheckValueEx(int key, string value)
        {
            TextProperty prop = null;
            if (GetTextProperty(key, ref prop) != RET_OK || prop == null)
            {
                // Without input limits, any string passes as long as the key has a setter.
                return m_fSetValue.ContainsKey(key) ? RET_OK : RET_NO_KEY;
            }
            return prop.CheckText(value) ? RET_OK : RET_RANGE;
        }

        /// <summary>共通の値確認：値がキーの選択肢に含まれるか。</summary>
        protected virtual int ChkValCommons(int key, int value)
        {
            // This is the shared check for keys with a fixed list. A key with no option delegate
            // passes any value, and an empty list rejects every value. Example: key 604 lists 0, 2
            // and 3, so value 1 gives RET_RANGE.
            int[] options = null;
            if (GetOption(key, ref options) != RET_OK || options == null)
            {
                return RET_OK;
            }
            return Array.IndexOf(options, value) >= 0 ? RET_OK : RET_RANGE;
        }
        #endregion

        /// <summary>設定ファイルの接続先 IP アドレス。</summary>
        public virtual string GetIpAddr()
        {
            return m_strIpAddr;
        }

        public virtual void SetIpAddr(string ipAddr)
        {
            // Null is stored as an empty string, so GetIpAddr does not return null after this
            // call.
            m_strIpAddr = ipAddr ?? string.Empty;
        }
    }
}
