/*
 * Registers a batch of NX keys generically from static key lists instead of one method per key.
 * l_AddPageKeys adds lambdas to the base tables; each lambda captures its key or its backing array
 * and reads or writes per-instance dictionaries and arrays. Option-listed int keys get
 * ChkValCommons, text-entry keys get TextProperty limits, and indexed keys are sized by the mail
 * destination count. Registration uses Add, so it must run on freshly cleared tables and only once
 * per rebuild.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// NX V4.3x のイベント詳細・サブストリーム録画・DDNS・メール通知のキー（番号はプロパティエディタ NX の
	/// SetRecProperties / CheckRecProperties / GetPageData_* が読み書きする番号）。値・選択肢・確認・入力制限を表に登録する。
	/// </summary>
	public partial class RecPropertiesCommonNx011
	{
		/// <summary>
		/// Sets the number of mail destinations, which sizes the per-destination arrays.
		/// </summary>
		private const int NX_SEND_MAIL = (int)Nx4MaxValues.SendMail;

		// 数値のキーと選択肢（null は文言表のキー、既定は選択肢の先頭）
		private static readonly Dictionary<int, int[]> s_nxIntKeys = new Dictionary<int, int[]>
		{
			{ 563, null }, { 564, null }, { 936, null }, { 1535, null },	// イベント詳細：録画動作、アラームマスク時間、緊急録画時間
			{ 937, new[] { 0, 1 } },										// サブストリーム録画
			{ 980, null }, { 981, null }, { 982, null }, { 983, null },		// メインストリーム記録：レート、fps、ビットレート、fps/kbps
			{ 612, new[] { 1, 10, 60, 360, 1440 } }, { 616, new[] { 1, 10, 60, 360, 1440 } },	// DDNS 更新間隔
			{ 1821, new[] { 0, 1 } }, { 1823, new[] { 0, 1 } },			// DDNS ポートフォワーディング（HTTP、RTSP）
			{ 620, null }, { 621, null },									// メール：認証方法、接続方法
		};
		// 入力欄の数値（既定 0、SMTP ポートは 25）：サイトアラーム受信ポート、SMTP ポート、チェックボックス
		private static readonly int[] s_nxTextIntKeys = { 565, 619, 938, 939, 1533, 1534 };
		// 添字つきの数値：通知先ごとの受信設定（アラーム、障害）
		private static readonly int[] s_nxIntIdxKeys = { 628, 629 };
		// 文字列：DDNS の URL・リンク・ホスト名、RTSP ポート、メールのサーバー・ユーザー・送信元・送信先・件名
		private static readonly int[] s_nxStringKeys = { 614, 615, 618, 1822, 622, 623, 624, 625, 626, 1824, 1826 };

		// 入力制限
		private static readonly Dictionary<int, TextProperty> s_nxTextProps = new Dictionary<int, TextProperty>
		{
			{ 565, new TextProperty(1, 5, 0, 65535, false, true, true, 2) },		// ポート番号
			{ 619, new TextProperty(1, 5, 1, 65535, false, true, true, 2) },
			{ 1822, new TextProperty(1, 5, 1, 65535, false, true, true, 2) },
			{ 618, new TextProperty(0, 64, false, true, true, 3, "-.") },			// DDNS ホスト名
			{ 622, new TextProperty(0, 128, false, true, true, 3, "-.") },			// SMTP・POP サーバー
			{ 623, new TextProperty(0, 128, false, true, true, 3, "-.") },
			{ 624, new TextProperty(0, 64, false, true, false, 0, string.Empty) },	// ユーザー名・パスワード
			{ 625, new TextProperty(0, 32, true, false, false, 0, string.Empty) },
			{ 626, new TextProperty(0, 257, false, true, false, 0, string.Empty) },	// メールアドレス：@ の前後 128 文字まで
			{ 627, new TextProperty(0, 257, false, true, false, 0, string.Empty) },
			{ 1824, new TextProperty(0, 257, false, true, false, 0, string.Empty) },
			{ 1826, new TextProperty(0, 64, false, true, false, 0, string.Empty) },	// 件名
		};

		/// <summary>
		/// Unset keys have no entry here; l_GetNxInt supplies their default on read.
		/// </summary>
		private readonly Dictionary<int, int> m_nxInt = new Dictionary<int, int> { { 619, 25 } };	// SMTP ポートの既定は 25
		/// <summary>
		/// Each array is created once per instance and captured by the lambdas, so values survive a
		/// table rebuild. Valid indexes run from 0 to NX_SEND_MAIL - 1.
		/// </summary>
		private readonly Dictionary<int, int[]> m_nxIntIdx = s_nxIntIdxKeys.ToDictionary(k => k, k => new int[NX_SEND_MAIL]);
		private readonly Dictionary<int, string> m_nxString = s_nxStringKeys.ToDictionary(k => k, k => string.Empty);
		private readonly string[] m_nxMailTo = Enumerable.Repeat(string.Empty, NX_SEND_MAIL).ToArray();

		private void l_AddPageKeys()
		{
			// The setter stores any int; the range is only tested through CheckValue.
			foreach (int key in s_nxIntKeys.Keys.Concat(s_nxTextIntKeys))
			{
				int k = key;
				m_fSetValue.Add(k, new SetValInt(v => { m_nxInt[k] = v; return AC.AC_OK; }));
				m_fGetValue.Add(k, new GetValInt((ref int v) => { v = l_GetNxInt(k); return AC.AC_OK; }));
			}
			// Only the option-listed keys get a checker. Text-entry int keys such as 565 reach
			// their TextProperty when CheckValue is given a string.
			foreach (int key in s_nxIntKeys.Keys)
			{
				int k = key;
				m_fGetOption.Add(k, new GetOptNone((ref int[] options) => { options = l_NxOptions(k); return AC.AC_OK; }));
				m_fChkValue.Add(k, new ChkValIntEx(ChkValCommons));
			}
			foreach (int key in s_nxIntIdxKeys)
			{
				int[] values = m_nxIntIdx[key];
				// An index out of range returns RET_RANGE instead of throwing.
				m_fSetValue.Add(key, new SetValInt_Idx((i, v) => l_SetNxIdx(values, i, v)));
				m_fGetValue.Add(key, new GetValInt_Idx((int i, ref int v) => l_GetNxIdx(values, i, ref v)));
			}
			foreach (int key in s_nxStringKeys)
			{
				int k = key;
				// Null is stored as empty, so these getters never hand out null.
				m_fSetValue.Add(k, new SetValString(v => { m_nxString[k] = v ?? string.Empty; return AC.AC_OK; }));
				m_fGetValue.Add(k, new GetValString((ref string v) => { v = m_nxString[k]; return AC.AC_OK; }));
			}
			// Key 627 keeps one address per destination, separately from m_nxString.
			m_fSetValue.Add(627, new SetValString_Idx((i, v) => l_SetNxIdx(m_nxMailTo, i, v ?? string.Empty)));
			m_fGetValue.Add(627, new GetValString_Idx((int i, ref string v) => l_GetNxIdx(m_nxMailTo, i, ref v)));
			foreach (KeyValuePair<int, TextProperty> prop in s_nxTextProps)
			{
				TextProperty p = prop.Value;
				// Every caller and every instance receives the same static TextProperty object.
				m_fGetTxtProp.Add(prop.Key, new GetTextProp((ref TextProperty v) => { v = p; return AC.AC_OK; }));
			}
		}

		private int l_GetNxInt(int key)
		{
			int value;
			// TryGetValue leaves value at 0 on a miss, and that 0 is the default for text-entry
			// keys. A stored value always takes precedence.
			if (m_nxInt.TryGetValue(key, out value) || !s_nxIntKeys.ContainsKey(key))
			{
				return value;
			}
			// Unset option keys read as their first option: 612 reads 1, 937 reads 0, and a key
			// whose text table is missing or empty reads 0.
			int[] options = l_NxOptions(key);
			return options.Length > 0 ? options[0] : 0;
		}

		private int[] l_NxOptions(int key)
		{
			// The key must be in s_nxIntKeys; otherwise the dictionary indexer throws
			// KeyNotFoundException.
			if (s_nxIntKeys[key] != null)
			{
				// The clone keeps callers from altering the static lists.
				return (int[])s_nxIntKeys[key].Clone();
			}
			Hashtable table = m_tblStrings[key] as Hashtable;
			// A null entry takes the keys of the key's text table in ascending order, so keys 2,
			// 0, 1 give 0, 1, 2. No table gives an empty array, which ChkValCommons treats as
			// rejecting every value.
			return table == null ? new int[0] : table.Keys.Cast<int>().OrderBy(v => v).ToArray();
		}

		private static int l_SetNxIdx<T>(T[] values, int index, T value)
		{
			// The same bounds rule applies to int and string arrays: both negative indexes and
			// indexes at or past the length give RET_RANGE.
			if (index < 0 || index >= values.Length)
			{
				return RET_RANGE;
			}
			values[index] = value;
			return AC.AC_OK;
		}

		private static int l_GetNxIdx<T>(T[] values, int index, ref T value)
		{
			if (index < 0 || index >= values.Length)
			{
				return RET_RANGE;
			}
			value = values[index];
			return AC.AC_OK;
		}
	}
}
