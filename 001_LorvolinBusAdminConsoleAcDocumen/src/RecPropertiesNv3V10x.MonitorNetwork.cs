/*
 * Keeps NV monitor, DDNS and user settings in per-instance dictionaries and wires them into the
 * base class's setter, getter, option, check and text-limit tables by key. The static key lists
 * decide the storage: plain keys hold one value, and each indexed key owns a fixed-length array
 * sized from its list. Every Create*Table override calls its base first and then adds closures
 * over the key, so a key's setter and getter reach the same storage. Int options come from the
 * registered list, or else from the string table, which CreateGetOptionTable fills for keys 612,
 * 616, 849 and 848 when they are missing.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// NV300/NV250 のモニター設定（メイン・ライブシーケンス・サブモニター・詳細）、DDNS、ユーザー（管理者登録）のキー。
	/// 値の設定・取得・選択肢・確認・入力制限を表に登録する。選択肢は登録した一覧、なければ文言表のキー。
	/// </summary>
	public partial class RecPropertiesNv3V10x
	{
		/// <summary>
		/// These are array lengths for the indexed camera and user keys, so a valid index runs from
		/// 0 to length-1.
		/// </summary>
		private const int NV_CAMERAS = 32;
		private const int NV_USERS = 16;

		// 数値のキー（値の既定は選択肢の先頭）と選択肢（null は文言表のキー）
		private static readonly Dictionary<int, int[]> s_nvIntKeys = new Dictionary<int, int[]>
		{
			{ 566, null }, { 567, null },									// メイン：表示、位置
			{ 848, new[] { 0, 1 } }, { 849, new[] { 3, 5, 10, 15, 20, 30 } }, { 851, new[] { 0, 1 } },	// ライブシーケンス
			{ 569, null }, { 570, null }, { 571, null }, { 852, new[] { 0, 1 } },	// サブモニター
			{ 578, null }, { 837, new[] { 0, 1 } }, { 838, new[] { 0, 1 } },	// 詳細
			{ 604, null }, { 612, new[] { 1, 10, 60, 360, 1440 } }, { 616, new[] { 1, 10, 60, 360, 1440 } },	// DDNS
		};
		// 添字つきの数値（キー → 要素数）：ライブシーケンス・サブモニターの表示カメラ（0/1）、ユーザーのレベル・権限
		private static readonly Dictionary<int, int> s_nvIntIdxKeys = new Dictionary<int, int> { { 850, NV_CAMERAS }, { 573, NV_CAMERAS }, { 668, NV_USERS }, { 669, NV_USERS } };
		// 添字つきの真偽値：操作パネルの画面分割ボタン、ユーザーの登録
		private static readonly Dictionary<int, int> s_nvBoolIdxKeys = new Dictionary<int, int> { { 586, 31 }, { 667, NV_USERS }, { 672, NV_USERS } };
		// 添字つきの文字列：カメラタイトル、ユーザー名・パスワード、ユーザー一覧の名前
		private static readonly Dictionary<int, int> s_nvStringIdxKeys = new Dictionary<int, int> { { 568, NV_CAMERAS }, { 665, NV_USERS }, { 666, NV_USERS }, { 670, NV_USERS } };
		// 真偽値：サブモニターの秘匿表示、詳細のその他の設定
		private static readonly int[] s_nvBoolKeys = { 572, 579, 580, 581, 582, 583, 584, 585 };
		// 文字列：DDNS の URL・リンク・ホスト名、自動ログインのユーザー
		private static readonly int[] s_nvStringKeys = { 614, 615, 618, 676 };

		// 選択肢の文言（文言表のないキー）：値 → 文言 ID
		private static readonly Dictionary<int, int[][]> s_nvOptionWords = new Dictionary<int, int[][]>
		{
			{ 612, new[] { new[] { 1, 9200311 }, new[] { 10, 9200312 }, new[] { 60, 9200313 }, new[] { 360, 9200314 }, new[] { 1440, 9200315 } } },
			{ 616, new[] { new[] { 1, 9200311 }, new[] { 10, 9200312 }, new[] { 60, 9200313 }, new[] { 360, 9200314 }, new[] { 1440, 9200315 } } },
			{ 849, new[] { new[] { 3, 9200321 }, new[] { 5, 9200322 }, new[] { 10, 9200323 }, new[] { 15, 9200324 }, new[] { 20, 9200325 }, new[] { 30, 9200326 } } },
		};

		/// <summary>
		/// An int key that was never set is absent here, and l_GetInt then falls back to its first
		/// option.
		/// </summary>
		private readonly Dictionary<int, int> m_nvInt = new Dictionary<int, int>();
		/// <summary>
		/// Each indexed key gets its own zeroed array, so keys 850 and 573 start with every element
		/// 0.
		/// </summary>
		private readonly Dictionary<int, int[]> m_nvIntIdx = s_nvIntIdxKeys.ToDictionary(p => p.Key, p => new int[p.Value]);
		private readonly Dictionary<int, bool[]> m_nvBoolIdx = s_nvBoolIdxKeys.ToDictionary(p => p.Key, p => new bool[p.Value]);
		/// <summary>
		/// The string arrays start filled with empty strings, so an unset index reads back as
		/// empty, never null.
		/// </summary>
		private readonly Dictionary<int, string[]> m_nvStringIdx = s_nvStringIdxKeys.ToDictionary(p => p.Key, p => Enumerable.Repeat(string.Empty, p.Value).ToArray());
		private readonly Dictionary<int, bool> m_nvBool = s_nvBoolKeys.ToDictionary(k => k, k => false);
		private readonly Dictionary<int, string> m_nvString = s_nvStringKeys.ToDictionary(k => k, k => string.Empty);

		protected override void CreateSetValueTable()
		{
			base.CreateSetValueTable();
			foreach (int key in s_nvIntKeys.Keys)
			{
				int k = key;
				m_fSetValue.Add(k, new SetValInt(v => { m_nvInt[k] = v; return AC.AC_OK; }));
			}
			foreach (int key in s_nvIntIdxKeys.Keys)
			{
				int k = key;
				// l_SetIdx rejects an out-of-range index with RET_RANGE and leaves the array
				// unchanged.
				m_fSetValue.Add(k, new SetValInt_Idx((i, v) => l_SetIdx(m_nvIntIdx[k], i, v)));
			}
			foreach (int key in s_nvBoolIdxKeys.Keys)
			{
				int k = key;
				m_fSetValue.Add(k, new SetValBool_Idx((i, v) => l_SetIdx(m_nvBoolIdx[k], i, v)));
			}
			foreach (int key in s_nvStringIdxKeys.Keys)
			{
				int k = key;
				// Null is stored as an empty string, so the getters keep returning non-null text.
				m_fSetValue.Add(k, new SetValString_Idx((i, v) => l_SetIdx(m_nvStringIdx[k], i, v ?? string.Empty)));
			}
			foreach (int key in s_nvBoolKeys)
			{
				int k = key;
				m_fSetValue.Add(k, new SetValBool(v => { m_nvBool[k] = v; return AC.AC_OK; }));
			}
			foreach (int key in s_nvStringKeys)
			{
				int k = key;
				m_fSetValue.Add(k, new SetValString(v => { m_nvString[k] = v ?? string.Empty; return AC.AC_OK; }));
			}
		}

		protected override void CreateGetValueTable()
		{
			base.CreateGetValueTable();
			foreach (int key in s_nvIntKeys.Keys)
			{
				int k = key;
				// Reading an unset int key yields its default from l_GetInt, not an error.
				m_fGetValue.Add(k, new GetValInt((ref int v) => { v = l_GetInt(k); return AC.AC_OK; }));
			}
			foreach (int key in s_nvIntIdxKeys.Keys)
			{
				int k = key;
				m_fGetValue.Add(k, new GetValInt_Idx((int i, ref int v) => l_GetIdx(m_nvIntIdx[k], i, ref v)));
			}
			foreach (int key in s_nvBoolIdxKeys.Keys)
			{
				int k = key;
				m_fGetValue.Add(k, new GetValBool_Idx((int i, ref bool v) => l_GetIdx(m_nvBoolIdx[k], i, ref v)));
			}
			foreach (int key in s_nvStringIdxKeys.Keys)
			{
				int k = key;
				m_fGetValue.Add(k, new GetValString_Idx((int i, ref string v) => l_GetIdx(m_nvStringIdx[k], i, ref v)));
			}
			foreach (int key in s_nvBoolKeys)
			{
				int k = key;
				m_fGetValue.Add(k, new GetValBool((ref bool v) => { v = m_nvBool[k]; return AC.AC_OK; }));
			}
			foreach (int key in s_nvStringKeys)
			{
				int k = key;
				m_fGetValue.Add(k, new GetValString((ref string v) => { v = m_nvString[k]; return AC.AC_OK; }));
			}
		}

		protected override void CreateGetOptionTable()
		{
			base.CreateGetOptionTable();
			foreach (KeyValuePair<int, int[][]> words in s_nvOptionWords)
			{
				// These keys have no text in the string table; their choices name the words.
				if (m_tblStrings[words.Key] == null)
				{
					// Each new table maps a choice value to the text m_wordCtrl returns for its
					// word ID. For example, key 849 maps value 3 to the text of 9200321.
					Hashtable table = new Hashtable();
					foreach (int[] pair in words.Value)
					{
						table.Add(pair[0], m_wordCtrl.GetWord(pair[1]));
					}
					m_tblStrings[words.Key] = table;
				}
			}
			// Key 848 borrows the shared on/off table when it has none of its own, so its options
			// become that table's sorted keys.
			if (m_tblStrings[848] == null)
			{
				m_tblStrings[848] = m_tblStrOnOff;
			}
			foreach (int key in s_nvIntKeys.Keys)
			{
				int k = key;
				// Options are built again on each call, so for keys whose list is null, later
				// changes to the string table still show up.
				m_fGetOption.Add(k, new GetOptNone((ref int[] options) => { options = l_Options(k); return AC.AC_OK; }));
			}
			// Key 572 is a bool key, so its choices come from the on/off list. The clone keeps
			// callers from altering the shared array.
			m_fGetOption.Add(572, new GetOptNone((ref int[] options) => { options = (int[])m_optOnOff.Clone(); return AC.AC_OK; }));
		}

		protected override void CreateCheckValueTable()
		{
			base.CreateCheckValueTable();
			foreach (int key in s_nvIntKeys.Keys)
			{
				// Every int key shares the common check routine ChkValCommons; indexed, bool and
				// string keys get no check here.
				m_fChkValue.Add(key, new ChkValIntEx(ChkValCommons));
			}
		}

		protected override void CreateGetTextPropTable()
		{
			base.CreateGetTextPropTable();
			// カメラタイトル：16 文字まで
			m_fGetTxtProp.Add(568, new GetTextProp((ref TextProperty p) => { p = new TextProperty(0, 16, false, true, false, 0, string.Empty); return AC.AC_OK; }));
			// DDNS ホスト名：半角英数字と「-」「.」で 64 文字まで
			m_fGetTxtProp.Add(618, new GetTextProp((ref TextProperty p) => { p = new TextProperty(0, 64, false, true, true, 3, "-."); return AC.AC_OK; }));
			// ユーザー名：半角英数字 5～14 文字、パスワード：5～8 文字
			m_fGetTxtProp.Add(665, new GetTextProp((ref TextProperty p) => { p = new TextProperty(5, 14, false, true, true, 1, string.Empty); return AC.AC_OK; }));
			// For key 666, UseSystemPassChar is set, PermitCopyPaste is cleared, and LimitedMode
			// is on with mode 1; length must be 5 to 8.
			m_fGetTxtProp.Add(666, new GetTextProp((ref TextProperty p) => { p = new TextProperty(5, 8, true, false, true, 1, string.Empty); return AC.AC_OK; }));
		}

		/// <summary>
		/// Returns the stored value if there is one. Otherwise it returns the first option, so 849
		/// gives 3 and 612 gives 1, or 0 when there are no options.
		/// </summary>
		private int l_GetInt(int key)
		{
			int value;
			if (m_nvInt.TryGetValue(key, out value))
			{
				return value;
			}
			int[] options = l_Options(key);
			return options.Length > 0 ? options[0] : 0;
		}

		private int[] l_Options(int key)
		{
			// A registered list wins and is cloned so callers cannot change the static array. The
			// indexer requires key to be one of s_nvIntKeys' keys.
			if (s_nvIntKeys[key] != null)
			{
				return (int[])s_nvIntKeys[key].Clone();
			}
			Hashtable table = m_tblStrings[key] as Hashtable;
			// Otherwise the string table's keys are returned, sorted ascending. A missing or
			// non-Hashtable entry gives an empty array.
			return table == null ? new int[0] : table.Keys.Cast<int>().OrderBy(v => v).ToArray();
		}

		private static int l_SetIdx<T>(T[] values, int index, T value)
		{
			// This bounds check is shared by all indexed setters. For key 586 (31 elements), index
			// 30 is stored and index 31 returns RET_RANGE.
			if (index < 0 || index >= values.Length)
			{
				return RET_RANGE;
			}
			values[index] = value;
			return AC.AC_OK;
		}

		private static int l_GetIdx<T>(T[] values, int index, ref T value)
		{
			// The getters use the same check; on RET_RANGE the ref value is left as the caller
			// passed it.
			if (index < 0 || index >= values.Length)
			{
				return RET_RANGE;
			}
			value = values[index];
			return AC.AC_OK;
		}
	}
}
