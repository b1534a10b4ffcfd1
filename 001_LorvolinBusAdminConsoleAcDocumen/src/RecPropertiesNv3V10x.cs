/*
 * Adds more integer-keyed tables of display text to the shared m_tblStrings, on top of whatever
 * base.CreateGetStringTable has already put there. Each inner table is a Hashtable from a numeric
 * setting value to a string fetched through m_wordCtrl.GetWord, sometimes joined with literal
 * tags, other fields or a second word. The outer key says which table is meant. Several inner
 * tables are registered under more than one outer key as one shared instance, and a further set of
 * outer keys is handed to l_CopyStringTable together with a second, lower key. The base call has
 * to come first, and every key added here must be new, because Hashtable.Add throws on a key that
 * already exists.
 */
using System.Collections;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcDocument {
	public partial class RecPropertiesNv3V10x : RecPropertiesNv2V21x {
		/// <summary>
		/// Runs the base build first and only then adds keys, so anything the base call puts in
		/// m_tblStrings is already present before the first Add below. Hashtable.Add throws
		/// ArgumentException on an existing key, so no key added here may also be added by the base
		/// call. Calling this method a second time on the same m_tblStrings without clearing it
		/// would throw at the first repeated key. Every string is fetched and concatenated once,
		/// during this call. If GetWord or an Add throws partway through, the keys registered
		/// before the failure stay in m_tblStrings and the rest are never added.
		/// </summary>
		protected override void CreateGetStringTable() {
			//NV2 versions 2.21x 共通文字列のベーステーブル
			base.CreateGetStringTable();
			// =====================================================================
			// V3.10x専用
			// =====================================================================
			// ================
			// 登録文字列
			// RecPropertiesNv3V22x以下でのみ使用する
			// ================
			#region RecPropertiesNv3V22x以下でのみ使用
			#region 解像度
			Hashtable tblResolution = new Hashtable();
			// Keys 1 to 8 map to word ids 2100001 to 2100008, so within that run the id is 2100000
			// plus the key; key 3, for example, reads word 2100003. All keys in these tables are
			// boxed Int32 values, so a lookup has to use an int: a long or a string holding the
			// same number is a different key and finds nothing.
			tblResolution.Add(1, m_wordCtrl.GetWord(2100001)); // 左上CIF
			tblResolution.Add(2, m_wordCtrl.GetWord(2100002)); // 右上CIF
			tblResolution.Add(3, m_wordCtrl.GetWord(2100003)); // 左下CIF
			tblResolution.Add(4, m_wordCtrl.GetWord(2100004)); // 右下CIF
			tblResolution.Add(5, m_wordCtrl.GetWord(2100005));
			tblResolution.Add(6, m_wordCtrl.GetWord(2100006));
			tblResolution.Add(7, m_wordCtrl.GetWord(2100007));
			tblResolution.Add(8, m_wordCtrl.GetWord(2100008));
			// Keys 9, 10 and 11 leave that arithmetic and take ids from unrelated ranges (4200001,
			// 2100248, 4110010), so a new key added here needs its id written out rather than
			// computed. There is no key 0, and the Hashtable indexer returns null for an absent
			// key instead of throwing, so a value of 0 or anything above 11 yields no text.
			tblResolution.Add(9, m_wordCtrl.GetWord(4200001));
			tblResolution.Add(10, m_wordCtrl.GetWord(2100248));
			tblResolution.Add(11, m_wordCtrl.GetWord(4110010));
			#endregion
			#region 画像取込端子
			// Holds only values 0 and 1. Any other value finds no entry and reads back null from
			// the indexer, so code that formats this setting through the table gets no text for
			// it.
			Hashtable tblInputDevice = new Hashtable();
			tblInputDevice.Add(0, m_wordCtrl.GetWord(4200054));
			tblInputDevice.Add(1, m_wordCtrl.GetWord(4200055));
			#endregion
			#region 機種情報WV-CS854シリーズ
			// Key 0 takes the higher id 4200053 and key 1 the lower 4200052, so the word id falls
			// as the key rises. Keep each pair as written rather than deriving one from the other.
			Hashtable tblDeviceWVCS854Series = new Hashtable();
			tblDeviceWVCS854Series.Add(0, m_wordCtrl.GetWord(4200053));
			tblDeviceWVCS854Series.Add(1, m_wordCtrl.GetWord(4200052));
			#endregion
			#region Quad解像度
			// Keys 0 and 1 read ids 4200056 and 4200057, then keys 2 and 3 jump to 4200112 and
			// 4200113, so the id is not the key plus a fixed base. The first two words are fetched
			// again into the separate two-entry table tblStr528, which is registered under 528.
			Hashtable tblResolutionNwHdQuad = new Hashtable();
			tblResolutionNwHdQuad.Add(0, m_wordCtrl.GetWord(4200056));
			tblResolutionNwHdQuad.Add(1, m_wordCtrl.GetWord(4200057));
			tblResolutionNwHdQuad.Add(2, m_wordCtrl.GetWord(4200112));
			tblResolutionNwHdQuad.Add(3, m_wordCtrl.GetWord(4200113));
			#endregion
			#region 機種情報スピードプロジェクター
			// As in tblDeviceWVCS854Series, key 0 maps to the higher id (4200073) and key 1 to the
			// lower (4200072).
			Hashtable tblDeviceSpeedProjector = new Hashtable();
			tblDeviceSpeedProjector.Add(0, m_wordCtrl.GetWord(4200073));
			tblDeviceSpeedProjector.Add(1, m_wordCtrl.GetWord(4200072));
			#endregion

			// =====================================================================
			// 機器情報用文字列
			// =====================================================================
			#region 機器情報用文字列
			Hashtable tblDeviceMemory = new Hashtable();
			// Keys 0 to 7 follow word id 2000600 plus the key, so key 6 reads 2000606 and key 0
			// reads 2000600.
			tblDeviceMemory.Add(0, m_wordCtrl.GetWord(2000600));
			tblDeviceMemory.Add(1, m_wordCtrl.GetWord(2000601));
			tblDeviceMemory.Add(2, m_wordCtrl.GetWord(2000602));
			tblDeviceMemory.Add(3, m_wordCtrl.GetWord(2000603));
			tblDeviceMemory.Add(4, m_wordCtrl.GetWord(2000604));
			tblDeviceMemory.Add(5, m_wordCtrl.GetWord(2000605));
			tblDeviceMemory.Add(6, m_wordCtrl.GetWord(2000606));
			tblDeviceMemory.Add(7, m_wordCtrl.GetWord(2000607));
			// From key 8 on, the keys are sparse. Keys 8, 10, 12 to 16, 22 to 24 and 27 exist,
			// while 9, 11, 17 to 21, 25 and 26 do not, so a value in one of those gaps reads null
			// from this table.
			tblDeviceMemory.Add(8, m_wordCtrl.GetWord(4200042));
			// The ids in this block are not in key order. Key 10 reads 4200122 and key 12 reads
			// 4200123, while keys 13 and 14 step back to 4200120 and 4200121. Each pair therefore
			// has to be kept exactly as written.
			tblDeviceMemory.Add(10, m_wordCtrl.GetWord(4200122));
			tblDeviceMemory.Add(12, m_wordCtrl.GetWord(4200123));
			tblDeviceMemory.Add(13, m_wordCtrl.GetWord(4200120));
			tblDeviceMemory.Add(14, m_wordCtrl.GetWord(4200121));
			tblDeviceMemory.Add(15, m_wordCtrl.GetWord(4200124));
			tblDeviceMemory.Add(16, m_wordCtrl.GetWord(4200125));
			// Keys 22 and 23 cross over again: 22 reads 4200127 and 23 reads 4200126. Key 27
			// closes the table with 4200129.
			tblDeviceMemory.Add(22, m_wordCtrl.GetWord(4200127));
			tblDeviceMemory.Add(23, m_wordCtrl.GetWord(4200126));
			tblDeviceMemory.Add(24, m_wordCtrl.GetWord(4200128));
			tblDeviceMemory.Add(27, m_wordCtrl.GetWord(4200129));
			#endregion

			// =====================================================================
			// ウォッチドック監視用文字列
			// =====================================================================
			#region ウォッチドック監視用文字列
			Hashtable tblWatchDog = new Hashtable();
			// Six consecutive keys, 0 to 5. Keys 3 and 4 read 4200047 and 4200046, so the ids are
			// swapped for that pair, and key 5 jumps to 4200083. The same ids for keys 0, 1, 2, 4
			// and 5 are fetched again into the separate table tmpH, which is registered under 569
			// and 570, so edits here do not reach those keys.
			tblWatchDog.Add(0, m_wordCtrl.GetWord(4200043));
			tblWatchDog.Add(1, m_wordCtrl.GetWord(4200044));
			tblWatchDog.Add(2, m_wordCtrl.GetWord(4200045));
			tblWatchDog.Add(3, m_wordCtrl.GetWord(4200047));
			tblWatchDog.Add(4, m_wordCtrl.GetWord(4200046));
			tblWatchDog.Add(5, m_wordCtrl.GetWord(4200083));
			#endregion
			#region 機種情報WV-CS574
			Hashtable tblDeviceWVCS574 = new Hashtable();
			// Keys 1 to 32 map to word id 4000951 plus the key, so key 1 reads 4000952 and key 32
			// reads 4000983. There is no key 0, so a zero value reads null here. The tables
			// registered under 539 and 546 use the same rule for 1 to 32 but do add key 0.
			tblDeviceWVCS574.Add(1, m_wordCtrl.GetWord(4000952));
			tblDeviceWVCS574.Add(2, m_wordCtrl.GetWord(4000953));
			tblDeviceWVCS574.Add(3, m_wordCtrl.GetWord(4000954));
			tblDeviceWVCS574.Add(4, m_wordCtrl.GetWord(4000955));
			tblDeviceWVCS574.Add(5, m_wordCtrl.GetWord(4000956));
			tblDeviceWVCS574.Add(6, m_wordCtrl.GetWord(4000957));
			tblDeviceWVCS574.Add(7, m_wordCtrl.GetWord(4000958));
			tblDeviceWVCS574.Add(8, m_wordCtrl.GetWord(4000959));
			tblDeviceWVCS574.Add(9, m_wordCtrl.GetWord(4000960));
			tblDeviceWVCS574.Add(10, m_wordCtrl.GetWord(4000961));
			tblDeviceWVCS574.Add(11, m_wordCtrl.GetWord(4000962));
			tblDeviceWVCS574.Add(12, m_wordCtrl.GetWord(4000963));
			tblDeviceWVCS574.Add(13, m_wordCtrl.GetWord(4000964));
			tblDeviceWVCS574.Add(14, m_wordCtrl.GetWord(4000965));
			tblDeviceWVCS574.Add(15, m_wordCtrl.GetWord(4000966));
			tblDeviceWVCS574.Add(16, m_wordCtrl.GetWord(4000967));
			tblDeviceWVCS574.Add(17, m_wordCtrl.GetWord(4000968));
			tblDeviceWVCS574.Add(18, m_wordCtrl.GetWord(4000969));
			tblDeviceWVCS574.Add(19, m_wordCtrl.GetWord(4000970));
			tblDeviceWVCS574.Add(20, m_wordCtrl.GetWord(4000971));
			tblDeviceWVCS574.Add(21, m_wordCtrl.GetWord(4000972));
			tblDeviceWVCS574.Add(22, m_wordCtrl.GetWord(4000973));
			tblDeviceWVCS574.Add(23, m_wordCtrl.GetWord(4000974));
			tblDeviceWVCS574.Add(24, m_wordCtrl.GetWord(4000975));
			tblDeviceWVCS574.Add(25, m_wordCtrl.GetWord(4000976));
			tblDeviceWVCS574.Add(26, m_wordCtrl.GetWord(4000977));
			tblDeviceWVCS574.Add(27, m_wordCtrl.GetWord(4000978));
			tblDeviceWVCS574.Add(28, m_wordCtrl.GetWord(4000979));
			tblDeviceWVCS574.Add(29, m_wordCtrl.GetWord(4000980));
			tblDeviceWVCS574.Add(30, m_wordCtrl.GetWord(4000981));
			tblDeviceWVCS574.Add(31, m_wordCtrl.GetWord(4000982));
			tblDeviceWVCS574.Add(32, m_wordCtrl.GetWord(4000983));
			// Keys 33 to 43 take ids from a block that is not in key order. Keys 33 to 36 read
			// 4000478 to 4000481 and 37 to 40 read 4000446 to 4000449. Key 41 reads 4000488, and
			// 42 and 43 go back to 4000450 and 4000451.
			tblDeviceWVCS574.Add(33, m_wordCtrl.GetWord(4000478));
			tblDeviceWVCS574.Add(34, m_wordCtrl.GetWord(4000479));
			tblDeviceWVCS574.Add(35, m_wordCtrl.GetWord(4000480));
			tblDeviceWVCS574.Add(36, m_wordCtrl.GetWord(4000481));
			tblDeviceWVCS574.Add(37, m_wordCtrl.GetWord(4000446));
			tblDeviceWVCS574.Add(38, m_wordCtrl.GetWord(4000447));
			tblDeviceWVCS574.Add(39, m_wordCtrl.GetWord(4000448));
			tblDeviceWVCS574.Add(40, m_wordCtrl.GetWord(4000449));
			tblDeviceWVCS574.Add(41, m_wordCtrl.GetWord(4000488));
			tblDeviceWVCS574.Add(42, m_wordCtrl.GetWord(4000450));
			tblDeviceWVCS574.Add(43, m_wordCtrl.GetWord(4000451));
			// Keys 44 to 47 read 4200048 to 4200051, which is the key plus 4200004. The same 47
			// entries, plus key 48, are fetched again into tmpA669 as a separate Hashtable, so
			// changing an entry here does not change the tables under 669 and 674.
			tblDeviceWVCS574.Add(44, m_wordCtrl.GetWord(4200048));
			tblDeviceWVCS574.Add(45, m_wordCtrl.GetWord(4200049));
			tblDeviceWVCS574.Add(46, m_wordCtrl.GetWord(4200050));
			tblDeviceWVCS574.Add(47, m_wordCtrl.GetWord(4200051));
			#endregion

			// =====================================================================
			// LAN
			// =====================================================================
			#region LAN
			Hashtable tblResolutionNwHd = new Hashtable();
			// Each value is built here, as one string: a base word, a space, and one of three
			// suffix words with ids 2000507, 2000500 or 2000501. Key 231 therefore stores
			// GetWord(2001065), then a space, then GetWord(2000507). Keys are inserted out of
			// numeric order. That has no effect on lookups, and a Hashtable keeps neither
			// insertion order nor numeric order when it is enumerated. Any code listing these
			// entries must sort them itself if order matters.
			tblResolutionNwHd.Add(231, m_wordCtrl.GetWord(2001065) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(232, m_wordCtrl.GetWord(2001065) + " " + m_wordCtrl.GetWord(2000500));
			// Keys 61 to 72 form four runs of three. The base id is 2001020 plus (key − 61) / 3,
			// and (key − 61) % 3 picks the suffix in the order 2000507, 2000500, 2000501. For key
			// 68, (68 − 61) / 3 = 2 gives base 2001022, and the remainder 1 picks 2000500, which
			// is exactly the entry written for 68.
			tblResolutionNwHd.Add(61, m_wordCtrl.GetWord(2001020) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(62, m_wordCtrl.GetWord(2001020) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(63, m_wordCtrl.GetWord(2001020) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(64, m_wordCtrl.GetWord(2001021) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(65, m_wordCtrl.GetWord(2001021) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(66, m_wordCtrl.GetWord(2001021) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(67, m_wordCtrl.GetWord(2001022) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(68, m_wordCtrl.GetWord(2001022) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(69, m_wordCtrl.GetWord(2001022) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(70, m_wordCtrl.GetWord(2001023) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(71, m_wordCtrl.GetWord(2001023) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(72, m_wordCtrl.GetWord(2001023) + " " + m_wordCtrl.GetWord(2000501));
			// Keys 1 and 2 carry only the 2000500 and 2000501 suffixes. Base 2001511 has no
			// 2000507 form, and key 0 is absent from this table.
			tblResolutionNwHd.Add(1, m_wordCtrl.GetWord(2001511) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(2, m_wordCtrl.GetWord(2001511) + " " + m_wordCtrl.GetWord(2000501));
			// Most later bases follow the same three-key run, for example 145 to 147 for 2001512
			// and 81 to 83 for 2001018. Inside each run the suffix order is 2000507, 2000500,
			// 2000501.
			tblResolutionNwHd.Add(145, m_wordCtrl.GetWord(2001512) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(146, m_wordCtrl.GetWord(2001512) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(147, m_wordCtrl.GetWord(2001512) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(81, m_wordCtrl.GetWord(2001018) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(82, m_wordCtrl.GetWord(2001018) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(83, m_wordCtrl.GetWord(2001018) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(90, m_wordCtrl.GetWord(2001019) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(91, m_wordCtrl.GetWord(2001019) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(92, m_wordCtrl.GetWord(2001019) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(123, m_wordCtrl.GetWord(2001035) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(124, m_wordCtrl.GetWord(2001035) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(125, m_wordCtrl.GetWord(2001035) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(126, m_wordCtrl.GetWord(2001034) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(127, m_wordCtrl.GetWord(2001034) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(128, m_wordCtrl.GetWord(2001034) + " " + m_wordCtrl.GetWord(2000501));
			// The three keys for base 2001046 are not consecutive: 170 comes first, then 185 and
			// 186. A fourth key for this base, 187, is added much further down.
			tblResolutionNwHd.Add(170, m_wordCtrl.GetWord(2001046) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(185, m_wordCtrl.GetWord(2001046) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(186, m_wordCtrl.GetWord(2001046) + " " + m_wordCtrl.GetWord(2000501));
			// Several two-suffix bases skip a key between their pair, such as 304 and 306 here,
			// 310 and 312, and 316 and 318. In this table 305, 311 and 317 have no entry and read
			// null.
			tblResolutionNwHd.Add(304, m_wordCtrl.GetWord(2001069) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(306, m_wordCtrl.GetWord(2001069) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(148, m_wordCtrl.GetWord(2001041) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(149, m_wordCtrl.GetWord(2001041) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(150, m_wordCtrl.GetWord(2001042) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(151, m_wordCtrl.GetWord(2001042) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(310, m_wordCtrl.GetWord(2001072) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(312, m_wordCtrl.GetWord(2001072) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(95, m_wordCtrl.GetWord(2001024) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(96, m_wordCtrl.GetWord(2001024) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(97, m_wordCtrl.GetWord(2001024) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(98, m_wordCtrl.GetWord(2001025) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(99, m_wordCtrl.GetWord(2001025) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(100, m_wordCtrl.GetWord(2001025) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(101, m_wordCtrl.GetWord(2001026) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(102, m_wordCtrl.GetWord(2001026) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(103, m_wordCtrl.GetWord(2001026) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(104, m_wordCtrl.GetWord(2001027) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(105, m_wordCtrl.GetWord(2001027) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(106, m_wordCtrl.GetWord(2001027) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(316, m_wordCtrl.GetWord(2001074) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(318, m_wordCtrl.GetWord(2001074) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(138, m_wordCtrl.GetWord(2001040) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(139, m_wordCtrl.GetWord(2001040) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(140, m_wordCtrl.GetWord(2001040) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(141, m_wordCtrl.GetWord(2001039) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(142, m_wordCtrl.GetWord(2001039) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(143, m_wordCtrl.GetWord(2001039) + " " + m_wordCtrl.GetWord(2000501));
			// From base 2001066 onward, literal text is inserted between the word and the space.
			// Key 256 stores GetWord(2001066), then "(DP)", then a space and GetWord(2000507).
			// These literals go into the string verbatim, so changing one spelling changes only
			// the keys written with it.
			tblResolutionNwHd.Add(256, m_wordCtrl.GetWord(2001066) + "(DP)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(257, m_wordCtrl.GetWord(2001066) + "(P)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(258, m_wordCtrl.GetWord(2001066) + "(FE)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(259, m_wordCtrl.GetWord(2001066) + "(FE)" + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(260, m_wordCtrl.GetWord(2001066) + "(4PTZ)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(261, m_wordCtrl.GetWord(2001066) + "(4PTZ)" + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(262, m_wordCtrl.GetWord(2001066) + "(1PTZ)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(263, m_wordCtrl.GetWord(2001066) + "(1PTZ)" + " " + m_wordCtrl.GetWord(2000500));
			// Key 398 belongs to the 2001066 run by its text, but it sits far from 256 to 267
			// numerically. Keys of one run therefore cannot be found by key range alone.
			tblResolutionNwHd.Add(398, m_wordCtrl.GetWord(2001066) + "(FE+4PTZ)" + " " + m_wordCtrl.GetWord(2000507));
			// Keys 264 to 267 append the literals -1 to -4 to the base word instead of a
			// parenthesised tag, all with suffix 2000507.
			tblResolutionNwHd.Add(264, m_wordCtrl.GetWord(2001066) + "-1" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(265, m_wordCtrl.GetWord(2001066) + "-2" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(266, m_wordCtrl.GetWord(2001066) + "-3" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(267, m_wordCtrl.GetWord(2001066) + "-4" + " " + m_wordCtrl.GetWord(2000507));
			// The 2001068 run mirrors the 2001066 run with every key shifted by 66: 256 + 66 = 322
			// and 267 + 66 = 333. The tags and suffixes are the same and in the same order, and
			// 399 matches 398.
			tblResolutionNwHd.Add(322, m_wordCtrl.GetWord(2001068) + "(DP)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(323, m_wordCtrl.GetWord(2001068) + "(P)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(324, m_wordCtrl.GetWord(2001068) + "(FE)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(325, m_wordCtrl.GetWord(2001068) + "(FE)" + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(326, m_wordCtrl.GetWord(2001068) + "(4PTZ)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(327, m_wordCtrl.GetWord(2001068) + "(4PTZ)" + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(328, m_wordCtrl.GetWord(2001068) + "(1PTZ)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(329, m_wordCtrl.GetWord(2001068) + "(1PTZ)" + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(399, m_wordCtrl.GetWord(2001068) + "(FE+4PTZ)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(330, m_wordCtrl.GetWord(2001068) + "-1" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(331, m_wordCtrl.GetWord(2001068) + "-2" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(332, m_wordCtrl.GetWord(2001068) + "-3" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(333, m_wordCtrl.GetWord(2001068) + "-4" + " " + m_wordCtrl.GetWord(2000507));
			// Bases 2001059 to 2001062 each take a pair with a gap: 219/221, 222/224, 225/227 and
			// 228/230. The skipped keys 220, 223, 226 and 229 are added further down with the
			// 2000507 suffix, so they do exist, only out of sequence. Each has the same text as
			// the first key of its pair.
			tblResolutionNwHd.Add(219, m_wordCtrl.GetWord(2001059) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(221, m_wordCtrl.GetWord(2001059) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(222, m_wordCtrl.GetWord(2001060) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(224, m_wordCtrl.GetWord(2001060) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(225, m_wordCtrl.GetWord(2001061) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(227, m_wordCtrl.GetWord(2001061) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(228, m_wordCtrl.GetWord(2001062) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(230, m_wordCtrl.GetWord(2001062) + " " + m_wordCtrl.GetWord(2000500));
			// From 372 the bases switch to the 4200xxx range and come in pairs on consecutive
			// keys, 2000507 first and then 2000500. For example, 372 and 373 both use base
			// 4200014.
			tblResolutionNwHd.Add(372, m_wordCtrl.GetWord(4200014) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(373, m_wordCtrl.GetWord(4200014) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(374, m_wordCtrl.GetWord(4200015) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(375, m_wordCtrl.GetWord(4200015) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(345, m_wordCtrl.GetWord(4200006) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(346, m_wordCtrl.GetWord(4200006) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(347, m_wordCtrl.GetWord(4200007) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(348, m_wordCtrl.GetWord(4200007) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(376, m_wordCtrl.GetWord(4200016) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(377, m_wordCtrl.GetWord(4200016) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(378, m_wordCtrl.GetWord(4200017) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(379, m_wordCtrl.GetWord(4200017) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(349, m_wordCtrl.GetWord(4200008) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(350, m_wordCtrl.GetWord(4200008) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(351, m_wordCtrl.GetWord(4200009) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(352, m_wordCtrl.GetWord(4200009) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(380, m_wordCtrl.GetWord(4200018) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(381, m_wordCtrl.GetWord(4200018) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(382, m_wordCtrl.GetWord(4200019) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(383, m_wordCtrl.GetWord(4200019) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(353, m_wordCtrl.GetWord(4200010) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(354, m_wordCtrl.GetWord(4200010) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(355, m_wordCtrl.GetWord(4200011) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(356, m_wordCtrl.GetWord(4200011) + " " + m_wordCtrl.GetWord(2000500));
			// Key 401 has only the 2000507 form for base 4200080. No 2000500 key is added for that
			// base.
			tblResolutionNwHd.Add(401, m_wordCtrl.GetWord(4200080) + " " + m_wordCtrl.GetWord(2000507));
			// Some bases have no 2000501 form. Keys 107 and 108 cover base 2001032 with two keys
			// only, while 111 to 122 return to full three-key runs on bases 2001028 to 2001031.
			tblResolutionNwHd.Add(107, m_wordCtrl.GetWord(2001032) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(108, m_wordCtrl.GetWord(2001032) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(384, m_wordCtrl.GetWord(4200005) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(385, m_wordCtrl.GetWord(4200005) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(109, m_wordCtrl.GetWord(2001033) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(110, m_wordCtrl.GetWord(2001033) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(111, m_wordCtrl.GetWord(2001028) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(112, m_wordCtrl.GetWord(2001028) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(113, m_wordCtrl.GetWord(2001028) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(114, m_wordCtrl.GetWord(2001029) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(115, m_wordCtrl.GetWord(2001029) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(116, m_wordCtrl.GetWord(2001029) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(117, m_wordCtrl.GetWord(2001030) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(118, m_wordCtrl.GetWord(2001030) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(119, m_wordCtrl.GetWord(2001030) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(120, m_wordCtrl.GetWord(2001031) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(121, m_wordCtrl.GetWord(2001031) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(122, m_wordCtrl.GetWord(2001031) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(319, m_wordCtrl.GetWord(2001073) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(321, m_wordCtrl.GetWord(2001073) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(188, m_wordCtrl.GetWord(2001050) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(189, m_wordCtrl.GetWord(2001050) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(191, m_wordCtrl.GetWord(2001051) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(192, m_wordCtrl.GetWord(2001051) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(386, m_wordCtrl.GetWord(4200020) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(387, m_wordCtrl.GetWord(4200020) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(388, m_wordCtrl.GetWord(4200021) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(389, m_wordCtrl.GetWord(4200021) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(366, m_wordCtrl.GetWord(4200012) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(367, m_wordCtrl.GetWord(4200012) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(402, m_wordCtrl.GetWord(4200081) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(403, m_wordCtrl.GetWord(4200081) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(368, m_wordCtrl.GetWord(4200013) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(369, m_wordCtrl.GetWord(4200013) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(404, m_wordCtrl.GetWord(4200082) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(405, m_wordCtrl.GetWord(4200082) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(211, m_wordCtrl.GetWord(2001058) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(212, m_wordCtrl.GetWord(2001058) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(213, m_wordCtrl.GetWord(2001057) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(216, m_wordCtrl.GetWord(2001057) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(519, m_wordCtrl.GetWord(4200180) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(520, m_wordCtrl.GetWord(4200180) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(357, m_wordCtrl.GetWord(4200004) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(358, m_wordCtrl.GetWord(4200004) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(153, m_wordCtrl.GetWord(2001043) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(154, m_wordCtrl.GetWord(2001043) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(155, m_wordCtrl.GetWord(2001044) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(156, m_wordCtrl.GetWord(2001044) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(313, m_wordCtrl.GetWord(2001071) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(315, m_wordCtrl.GetWord(2001071) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(203, m_wordCtrl.GetWord(2001056) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(204, m_wordCtrl.GetWord(2001056) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(208, m_wordCtrl.GetWord(2001054) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(210, m_wordCtrl.GetWord(2001054) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(205, m_wordCtrl.GetWord(2001055) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(207, m_wordCtrl.GetWord(2001055) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(162, m_wordCtrl.GetWord(2001049) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(163, m_wordCtrl.GetWord(2001049) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(164, m_wordCtrl.GetWord(2001049) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(166, m_wordCtrl.GetWord(2001048) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(167, m_wordCtrl.GetWord(2001048) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(168, m_wordCtrl.GetWord(2001048) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(132, m_wordCtrl.GetWord(2001038) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(133, m_wordCtrl.GetWord(2001038) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(134, m_wordCtrl.GetWord(2001038) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(135, m_wordCtrl.GetWord(2001037) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(136, m_wordCtrl.GetWord(2001037) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(137, m_wordCtrl.GetWord(2001037) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(129, m_wordCtrl.GetWord(2001036) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(130, m_wordCtrl.GetWord(2001036) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(131, m_wordCtrl.GetWord(2001036) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(158, m_wordCtrl.GetWord(2001045) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(159, m_wordCtrl.GetWord(2001045) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(160, m_wordCtrl.GetWord(2001045) + " " + m_wordCtrl.GetWord(2000501));
			// The 2001067 run repeats the 2001066 layout with keys shifted by 24: 256 + 24 = 280
			// and 267 + 24 = 291. Key 400 plays the role of 398 and 399 in the other two runs.
			tblResolutionNwHd.Add(280, m_wordCtrl.GetWord(2001067) + "(DP)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(281, m_wordCtrl.GetWord(2001067) + "(P)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(282, m_wordCtrl.GetWord(2001067) + "(FE)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(283, m_wordCtrl.GetWord(2001067) + "(FE)" + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(284, m_wordCtrl.GetWord(2001067) + "(4PTZ)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(285, m_wordCtrl.GetWord(2001067) + "(4PTZ)" + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(286, m_wordCtrl.GetWord(2001067) + "(1PTZ)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(287, m_wordCtrl.GetWord(2001067) + "(1PTZ)" + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(400, m_wordCtrl.GetWord(2001067) + "(FE+4PTZ)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(288, m_wordCtrl.GetWord(2001067) + "-1" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(289, m_wordCtrl.GetWord(2001067) + "-2" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(290, m_wordCtrl.GetWord(2001067) + "-3" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(291, m_wordCtrl.GetWord(2001067) + "-4" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(195, m_wordCtrl.GetWord(2001052) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(196, m_wordCtrl.GetWord(2001052) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(198, m_wordCtrl.GetWord(2001053) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(199, m_wordCtrl.GetWord(2001053) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(307, m_wordCtrl.GetWord(2001070) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(309, m_wordCtrl.GetWord(2001070) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(217, m_wordCtrl.GetWord(2001075) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(218, m_wordCtrl.GetWord(2001075) + " " + m_wordCtrl.GetWord(2000500));
			// Keys 30 and 31 carry only the 2000500 suffix, and each has its own base id (2002011,
			// 2002012).
			tblResolutionNwHd.Add(30, m_wordCtrl.GetWord(2002011) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(31, m_wordCtrl.GetWord(2002012) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(35, m_wordCtrl.GetWord(2002013) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(36, m_wordCtrl.GetWord(2002013) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(37, m_wordCtrl.GetWord(2002013) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(252, m_wordCtrl.GetWord(2001063) + " " + m_wordCtrl.GetWord(2000507));
			// Key 202, with base 2001520, is inserted between the 252 and 253 entries for base
			// 2001063. Insertion order has no effect on lookups.
			tblResolutionNwHd.Add(202, m_wordCtrl.GetWord(2001520) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(253, m_wordCtrl.GetWord(2001063) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(250, m_wordCtrl.GetWord(2001064) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(251, m_wordCtrl.GetWord(2001064) + " " + m_wordCtrl.GetWord(2000500));
			// Keys 41 to 48 and 144 each take a separate base with only the 2000500 suffix. Keys
			// 47 and 48 use 2002002 and 2002003, which are below the 2002016 to 2002022 ids used
			// just before them.
			tblResolutionNwHd.Add(41, m_wordCtrl.GetWord(2002016) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(42, m_wordCtrl.GetWord(2002017) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(43, m_wordCtrl.GetWord(2002018) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(44, m_wordCtrl.GetWord(2002019) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(45, m_wordCtrl.GetWord(2002020) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(144, m_wordCtrl.GetWord(2002021) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(46, m_wordCtrl.GetWord(2002022) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(47, m_wordCtrl.GetWord(2002002) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(48, m_wordCtrl.GetWord(2002003) + " " + m_wordCtrl.GetWord(2000500));
			// Keys 49 to 60 are four three-key runs on bases 2002023 to 2002026, laid out like 61
			// to 72. The base is 2002023 plus (key − 49) / 3, so key 57 gives 8 / 3 = 2, base
			// 2002025, and remainder 2 picks suffix 2000501, as written for 57.
			tblResolutionNwHd.Add(49, m_wordCtrl.GetWord(2002023) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(50, m_wordCtrl.GetWord(2002023) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(51, m_wordCtrl.GetWord(2002023) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(52, m_wordCtrl.GetWord(2002024) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(53, m_wordCtrl.GetWord(2002024) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(54, m_wordCtrl.GetWord(2002024) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(55, m_wordCtrl.GetWord(2002025) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(56, m_wordCtrl.GetWord(2002025) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(57, m_wordCtrl.GetWord(2002025) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(58, m_wordCtrl.GetWord(2002026) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(59, m_wordCtrl.GetWord(2002026) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(60, m_wordCtrl.GetWord(2002026) + " " + m_wordCtrl.GetWord(2000501));
			// Keys 73 to 94 pair a base with only the 2000500 and 2000501 suffixes, for example 73
			// and 74 on 2001000. Keys 81 to 83 and 90 to 92, set earlier, fill the gaps with full
			// three-key runs on other bases, so the range 73 to 94 has no hole.
			tblResolutionNwHd.Add(73, m_wordCtrl.GetWord(2001000) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(74, m_wordCtrl.GetWord(2001000) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(75, m_wordCtrl.GetWord(2001001) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(76, m_wordCtrl.GetWord(2001001) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(77, m_wordCtrl.GetWord(2001002) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(78, m_wordCtrl.GetWord(2001002) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(79, m_wordCtrl.GetWord(2001004) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(80, m_wordCtrl.GetWord(2001004) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(84, m_wordCtrl.GetWord(2001006) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(85, m_wordCtrl.GetWord(2001006) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(86, m_wordCtrl.GetWord(2001007) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(87, m_wordCtrl.GetWord(2001007) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(88, m_wordCtrl.GetWord(2001008) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(89, m_wordCtrl.GetWord(2001008) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(93, m_wordCtrl.GetWord(2001009) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(94, m_wordCtrl.GetWord(2001009) + " " + m_wordCtrl.GetWord(2000501));
			tblResolutionNwHd.Add(214, m_wordCtrl.GetWord(2001521) + " " + m_wordCtrl.GetWord(2000500));
			// From 172 on, many keys repeat a text that another key already produces. Key 172
			// gives the same string as 81 (GetWord(2001018), a space, GetWord(2000507)), and 173
			// gives the same as 90. Because of such repeats, the text alone cannot identify a
			// single key.
			tblResolutionNwHd.Add(172, m_wordCtrl.GetWord(2001018) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(173, m_wordCtrl.GetWord(2001019) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(174, m_wordCtrl.GetWord(2001025) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(175, m_wordCtrl.GetWord(2001026) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(176, m_wordCtrl.GetWord(2001027) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(177, m_wordCtrl.GetWord(2001029) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(178, m_wordCtrl.GetWord(2001030) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(179, m_wordCtrl.GetWord(2001031) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(180, m_wordCtrl.GetWord(2001035) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(181, m_wordCtrl.GetWord(2001034) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(182, m_wordCtrl.GetWord(2001037) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(183, m_wordCtrl.GetWord(2001036) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(184, m_wordCtrl.GetWord(2001039) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(152, m_wordCtrl.GetWord(2001042) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(157, m_wordCtrl.GetWord(2001044) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(161, m_wordCtrl.GetWord(2001045) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(165, m_wordCtrl.GetWord(2001049) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(169, m_wordCtrl.GetWord(2001048) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(187, m_wordCtrl.GetWord(2001046) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(190, m_wordCtrl.GetWord(2001050) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(193, m_wordCtrl.GetWord(2001051) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(197, m_wordCtrl.GetWord(2001052) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(200, m_wordCtrl.GetWord(2001053) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(206, m_wordCtrl.GetWord(2001055) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(209, m_wordCtrl.GetWord(2001054) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(215, m_wordCtrl.GetWord(2001057) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(220, m_wordCtrl.GetWord(2001059) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(223, m_wordCtrl.GetWord(2001060) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(226, m_wordCtrl.GetWord(2001061) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(229, m_wordCtrl.GetWord(2001062) + " " + m_wordCtrl.GetWord(2000507));
			// Keys 292 to 295 reproduce the texts of 256, 257, 260 and 262. Keys 300 to 303
			// reproduce 280, 281, 284 and 286.
			tblResolutionNwHd.Add(292, m_wordCtrl.GetWord(2001066) + "(DP)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(293, m_wordCtrl.GetWord(2001066) + "(P)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(294, m_wordCtrl.GetWord(2001066) + "(4PTZ)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(295, m_wordCtrl.GetWord(2001066) + "(1PTZ)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(300, m_wordCtrl.GetWord(2001067) + "(DP)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(301, m_wordCtrl.GetWord(2001067) + "(P)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(302, m_wordCtrl.GetWord(2001067) + "(4PTZ)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(303, m_wordCtrl.GetWord(2001067) + "(1PTZ)" + " " + m_wordCtrl.GetWord(2000507));
			// Keys 334 to 344, 359 to 371, 390 to 397, 406 and 407 are further single 2000507
			// entries whose text matches an earlier key. For example, 334 matches 304 and 359
			// matches 345.
			tblResolutionNwHd.Add(334, m_wordCtrl.GetWord(2001069) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(335, m_wordCtrl.GetWord(2001070) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(336, m_wordCtrl.GetWord(2001072) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(337, m_wordCtrl.GetWord(2001071) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(338, m_wordCtrl.GetWord(2001074) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(339, m_wordCtrl.GetWord(2001073) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(340, m_wordCtrl.GetWord(2001068) + "(DP)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(341, m_wordCtrl.GetWord(2001068) + "(P)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(342, m_wordCtrl.GetWord(2001068) + "(4PTZ)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(343, m_wordCtrl.GetWord(2001068) + "(1PTZ)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(344, m_wordCtrl.GetWord(2001033) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(359, m_wordCtrl.GetWord(4200006) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(360, m_wordCtrl.GetWord(4200007) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(361, m_wordCtrl.GetWord(4200008) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(362, m_wordCtrl.GetWord(4200009) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(363, m_wordCtrl.GetWord(4200010) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(364, m_wordCtrl.GetWord(4200011) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(365, m_wordCtrl.GetWord(4200004) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(370, m_wordCtrl.GetWord(4200012) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(371, m_wordCtrl.GetWord(4200013) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(390, m_wordCtrl.GetWord(4200014) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(391, m_wordCtrl.GetWord(4200015) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(392, m_wordCtrl.GetWord(4200016) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(393, m_wordCtrl.GetWord(4200017) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(394, m_wordCtrl.GetWord(4200018) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(395, m_wordCtrl.GetWord(4200019) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(396, m_wordCtrl.GetWord(4200020) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(397, m_wordCtrl.GetWord(4200021) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(406, m_wordCtrl.GetWord(4200081) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(407, m_wordCtrl.GetWord(4200082) + " " + m_wordCtrl.GetWord(2000507));
			// Base 4200114 uses literal tags that differ from the 2001066 group, such as
			// "(FE+DP)", "(FE4+PTZ)" and "(_1)". Key 425 is inserted before 423 and 424, which has
			// no effect on lookups.
			tblResolutionNwHd.Add(425, m_wordCtrl.GetWord(4200114) + "(FE)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(426, m_wordCtrl.GetWord(4200114) + "(FE)" + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(423, m_wordCtrl.GetWord(4200114) + "(DP)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(424, m_wordCtrl.GetWord(4200114) + "(P)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(427, m_wordCtrl.GetWord(4200114) + "(FE+DP)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(428, m_wordCtrl.GetWord(4200114) + "(FE+P)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(429, m_wordCtrl.GetWord(4200114) + "(FE4+PTZ)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(430, m_wordCtrl.GetWord(4200114) + "(_1)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(431, m_wordCtrl.GetWord(4200114) + "(_2)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(432, m_wordCtrl.GetWord(4200114) + "(_3)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(433, m_wordCtrl.GetWord(4200114) + "(_4)" + " " + m_wordCtrl.GetWord(2000507));
			// Base 4200115 repeats the 4200114 tag set on keys 434 to 444, eleven keys after 423
			// to 433, in the same order.
			tblResolutionNwHd.Add(436, m_wordCtrl.GetWord(4200115) + "(FE)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(437, m_wordCtrl.GetWord(4200115) + "(FE)" + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(434, m_wordCtrl.GetWord(4200115) + "(DP)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(435, m_wordCtrl.GetWord(4200115) + "(P)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(438, m_wordCtrl.GetWord(4200115) + "(FE+DP)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(439, m_wordCtrl.GetWord(4200115) + "(FE+P)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(440, m_wordCtrl.GetWord(4200115) + "(FE4+PTZ)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(441, m_wordCtrl.GetWord(4200115) + "(_1)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(442, m_wordCtrl.GetWord(4200115) + "(_2)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(443, m_wordCtrl.GetWord(4200115) + "(_3)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(444, m_wordCtrl.GetWord(4200115) + "(_4)" + " " + m_wordCtrl.GetWord(2000507));
			// Keys 410 to 422 and 453 to 456 are mostly two-suffix pairs. Key 420 has only the
			// 2000500 form, and 417 and 419 repeat the 2000507 texts of 410 and 414.
			tblResolutionNwHd.Add(410, m_wordCtrl.GetWord(4200098) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(411, m_wordCtrl.GetWord(4200098) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(453, m_wordCtrl.GetWord(4200116) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(454, m_wordCtrl.GetWord(4200116) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(455, m_wordCtrl.GetWord(4200117) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(456, m_wordCtrl.GetWord(4200117) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(414, m_wordCtrl.GetWord(4200100) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(415, m_wordCtrl.GetWord(4200100) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(420, m_wordCtrl.GetWord(4200118) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(421, m_wordCtrl.GetWord(2002004) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(422, m_wordCtrl.GetWord(2002004) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(417, m_wordCtrl.GetWord(4200098) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(419, m_wordCtrl.GetWord(4200100) + " " + m_wordCtrl.GetWord(2000507));
			// Keys 445 to 452 reproduce the tagged texts of 430 to 433 and 441 to 444. Keys 457
			// and 458 repeat 453 and 455.
			tblResolutionNwHd.Add(445, m_wordCtrl.GetWord(4200114) + "(_1)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(446, m_wordCtrl.GetWord(4200114) + "(_2)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(447, m_wordCtrl.GetWord(4200114) + "(_3)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(448, m_wordCtrl.GetWord(4200114) + "(_4)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(449, m_wordCtrl.GetWord(4200115) + "(_1)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(450, m_wordCtrl.GetWord(4200115) + "(_2)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(451, m_wordCtrl.GetWord(4200115) + "(_3)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(452, m_wordCtrl.GetWord(4200115) + "(_4)" + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(457, m_wordCtrl.GetWord(4200116) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(458, m_wordCtrl.GetWord(4200117) + " " + m_wordCtrl.GetWord(2000507));
			// Keys 463 to 514 are mostly pairs on bases in the 4200135 to 4200170 range, with
			// 2000507 first and 2000500 second. Single-suffix keys such as 489 to 495, 498, 505,
			// 506 and 515 to 518 repeat the 2000507 texts of those pairs; for example, 489 matches
			// 463.
			tblResolutionNwHd.Add(463, m_wordCtrl.GetWord(4200140) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(464, m_wordCtrl.GetWord(4200140) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(465, m_wordCtrl.GetWord(4200141) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(466, m_wordCtrl.GetWord(4200141) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(471, m_wordCtrl.GetWord(4200142) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(472, m_wordCtrl.GetWord(4200142) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(473, m_wordCtrl.GetWord(4200143) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(474, m_wordCtrl.GetWord(4200143) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(479, m_wordCtrl.GetWord(4200144) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(480, m_wordCtrl.GetWord(4200144) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(496, m_wordCtrl.GetWord(4200135) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(497, m_wordCtrl.GetWord(4200135) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(485, m_wordCtrl.GetWord(4200145) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(486, m_wordCtrl.GetWord(4200145) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(487, m_wordCtrl.GetWord(4200146) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(488, m_wordCtrl.GetWord(4200146) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(412, m_wordCtrl.GetWord(4200099) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(413, m_wordCtrl.GetWord(4200099) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(499, m_wordCtrl.GetWord(4200163) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(500, m_wordCtrl.GetWord(4200163) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(501, m_wordCtrl.GetWord(4200165) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(502, m_wordCtrl.GetWord(4200165) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(503, m_wordCtrl.GetWord(4200166) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(504, m_wordCtrl.GetWord(4200166) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(507, m_wordCtrl.GetWord(4200167) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(508, m_wordCtrl.GetWord(4200167) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(509, m_wordCtrl.GetWord(4200168) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(510, m_wordCtrl.GetWord(4200168) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(511, m_wordCtrl.GetWord(4200169) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(512, m_wordCtrl.GetWord(4200169) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(513, m_wordCtrl.GetWord(4200170) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(514, m_wordCtrl.GetWord(4200170) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(489, m_wordCtrl.GetWord(4200140) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(490, m_wordCtrl.GetWord(4200141) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(491, m_wordCtrl.GetWord(4200142) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(492, m_wordCtrl.GetWord(4200143) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(493, m_wordCtrl.GetWord(4200144) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(494, m_wordCtrl.GetWord(4200145) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(495, m_wordCtrl.GetWord(4200146) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(498, m_wordCtrl.GetWord(4200135) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(418, m_wordCtrl.GetWord(4200099) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(505, m_wordCtrl.GetWord(4200165) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(506, m_wordCtrl.GetWord(4200166) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(515, m_wordCtrl.GetWord(4200167) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(516, m_wordCtrl.GetWord(4200168) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(517, m_wordCtrl.GetWord(4200169) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(518, m_wordCtrl.GetWord(4200170) + " " + m_wordCtrl.GetWord(2000507));
			// Key 462 is the only entry built from id 4000884, and it has no 2000500 form.
			tblResolutionNwHd.Add(462, m_wordCtrl.GetWord(4000884) + " " + m_wordCtrl.GetWord(2000507));
			// Keys 467 to 470 alternate two identical strings: 467 and 469 store the same text,
			// and so do 468 and 470. The same holds for 475 to 478 with base 4200115 and 481 to
			// 484 with base 4200147.
			tblResolutionNwHd.Add(467, m_wordCtrl.GetWord(4200114) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(468, m_wordCtrl.GetWord(4200114) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(469, m_wordCtrl.GetWord(4200114) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(470, m_wordCtrl.GetWord(4200114) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(475, m_wordCtrl.GetWord(4200115) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(476, m_wordCtrl.GetWord(4200115) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(477, m_wordCtrl.GetWord(4200115) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(478, m_wordCtrl.GetWord(4200115) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(481, m_wordCtrl.GetWord(4200147) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(482, m_wordCtrl.GetWord(4200147) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(483, m_wordCtrl.GetWord(4200147) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(484, m_wordCtrl.GetWord(4200147) + " " + m_wordCtrl.GetWord(2000500));
			// For keys 521 to 536 the base is 4200200 plus (key − 521) / 2, odd keys take 2000507
			// and even keys take 2000500. Key 531 gives (531 − 521) / 2 = 5, so base 4200205 with
			// 2000507, as written for 531. From 537 the bases jump to 4200212 and later skip ids,
			// so the formula stops there and each entry must be read as written.
			tblResolutionNwHd.Add(521, m_wordCtrl.GetWord(4200200) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(522, m_wordCtrl.GetWord(4200200) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(523, m_wordCtrl.GetWord(4200201) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(524, m_wordCtrl.GetWord(4200201) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(525, m_wordCtrl.GetWord(4200202) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(526, m_wordCtrl.GetWord(4200202) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(527, m_wordCtrl.GetWord(4200203) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(528, m_wordCtrl.GetWord(4200203) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(529, m_wordCtrl.GetWord(4200204) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(530, m_wordCtrl.GetWord(4200204) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(531, m_wordCtrl.GetWord(4200205) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(532, m_wordCtrl.GetWord(4200205) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(533, m_wordCtrl.GetWord(4200206) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(534, m_wordCtrl.GetWord(4200206) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(535, m_wordCtrl.GetWord(4200207) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(536, m_wordCtrl.GetWord(4200207) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(537, m_wordCtrl.GetWord(4200212) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(538, m_wordCtrl.GetWord(4200212) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(539, m_wordCtrl.GetWord(4200213) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(540, m_wordCtrl.GetWord(4200213) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(541, m_wordCtrl.GetWord(4200214) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(542, m_wordCtrl.GetWord(4200214) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(543, m_wordCtrl.GetWord(4200215) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(544, m_wordCtrl.GetWord(4200215) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(545, m_wordCtrl.GetWord(4200216) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(546, m_wordCtrl.GetWord(4200216) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(547, m_wordCtrl.GetWord(4200219) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(548, m_wordCtrl.GetWord(4200219) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(549, m_wordCtrl.GetWord(4200220) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(550, m_wordCtrl.GetWord(4200220) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(551, m_wordCtrl.GetWord(4200223) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(552, m_wordCtrl.GetWord(4200223) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(553, m_wordCtrl.GetWord(4200224) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(554, m_wordCtrl.GetWord(4200224) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(555, m_wordCtrl.GetWord(4200225) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(556, m_wordCtrl.GetWord(4200225) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(557, m_wordCtrl.GetWord(4200228) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(558, m_wordCtrl.GetWord(4200228) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(559, m_wordCtrl.GetWord(4200231) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(560, m_wordCtrl.GetWord(4200231) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(561, m_wordCtrl.GetWord(4200232) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(562, m_wordCtrl.GetWord(4200232) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(563, m_wordCtrl.GetWord(4200233) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(564, m_wordCtrl.GetWord(4200233) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(565, m_wordCtrl.GetWord(4200234) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(566, m_wordCtrl.GetWord(4200234) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(567, m_wordCtrl.GetWord(4200235) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(568, m_wordCtrl.GetWord(4200235) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(569, m_wordCtrl.GetWord(4200236) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(570, m_wordCtrl.GetWord(4200236) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(571, m_wordCtrl.GetWord(4200237) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(572, m_wordCtrl.GetWord(4200237) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(573, m_wordCtrl.GetWord(4200238) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(574, m_wordCtrl.GetWord(4200238) + " " + m_wordCtrl.GetWord(2000500));
			// Keys 575 to 595 repeat the 2000507 texts of the pairs above, one key per base. For
			// example, 575 matches 521 and 594 matches 571.
			tblResolutionNwHd.Add(575, m_wordCtrl.GetWord(4200200) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(576, m_wordCtrl.GetWord(4200201) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(577, m_wordCtrl.GetWord(4200202) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(578, m_wordCtrl.GetWord(4200203) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(579, m_wordCtrl.GetWord(4200204) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(580, m_wordCtrl.GetWord(4200205) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(581, m_wordCtrl.GetWord(4200206) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(582, m_wordCtrl.GetWord(4200207) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(583, m_wordCtrl.GetWord(4200212) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(584, m_wordCtrl.GetWord(4200213) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(585, m_wordCtrl.GetWord(4200214) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(586, m_wordCtrl.GetWord(4200215) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(587, m_wordCtrl.GetWord(4200216) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(588, m_wordCtrl.GetWord(4200219) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(589, m_wordCtrl.GetWord(4200220) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(590, m_wordCtrl.GetWord(4200223) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(591, m_wordCtrl.GetWord(4200224) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(592, m_wordCtrl.GetWord(4200225) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(593, m_wordCtrl.GetWord(4200228) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(594, m_wordCtrl.GetWord(4200237) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(595, m_wordCtrl.GetWord(4200238) + " " + m_wordCtrl.GetWord(2000507));
			// Bases 6203236 to 6203240 take the pairs 596 to 605, and 606 to 610 repeat their
			// 2000507 texts in the same base order.
			tblResolutionNwHd.Add(596, m_wordCtrl.GetWord(6203236) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(597, m_wordCtrl.GetWord(6203236) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(598, m_wordCtrl.GetWord(6203237) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(599, m_wordCtrl.GetWord(6203237) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(600, m_wordCtrl.GetWord(6203238) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(601, m_wordCtrl.GetWord(6203238) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(602, m_wordCtrl.GetWord(6203239) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(603, m_wordCtrl.GetWord(6203239) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(604, m_wordCtrl.GetWord(6203240) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(605, m_wordCtrl.GetWord(6203240) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(606, m_wordCtrl.GetWord(6203236) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(607, m_wordCtrl.GetWord(6203237) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(608, m_wordCtrl.GetWord(6203238) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(609, m_wordCtrl.GetWord(6203239) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(610, m_wordCtrl.GetWord(6203240) + " " + m_wordCtrl.GetWord(2000507));
			// From 611 the tags come from the fields m_word_FE, m_word_DP, m_word_P, m_word_4PTZ,
			// m_word_1PTZ, m_word_FEDP, m_word_FEP, m_word_FE4PTZ and m_word_st1 to m_word_st4
			// instead of literals. Those fields are not assigned in this method, so their values
			// must be set before this point. Each base from 6203247 to 6203251 takes a block of 15
			// keys with the same tag and suffix order.
			tblResolutionNwHd.Add(611, m_wordCtrl.GetWord(6203247) + m_word_FE + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(612, m_wordCtrl.GetWord(6203247) + m_word_FE + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(613, m_wordCtrl.GetWord(6203247) + m_word_DP + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(614, m_wordCtrl.GetWord(6203247) + m_word_P + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(615, m_wordCtrl.GetWord(6203247) + m_word_4PTZ + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(616, m_wordCtrl.GetWord(6203247) + m_word_4PTZ + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(617, m_wordCtrl.GetWord(6203247) + m_word_1PTZ + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(618, m_wordCtrl.GetWord(6203247) + m_word_1PTZ + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(619, m_wordCtrl.GetWord(6203247) + m_word_FEDP + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(620, m_wordCtrl.GetWord(6203247) + m_word_FEP + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(621, m_wordCtrl.GetWord(6203247) + m_word_FE4PTZ + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(622, m_wordCtrl.GetWord(6203247) + m_word_st1 + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(623, m_wordCtrl.GetWord(6203247) + m_word_st2 + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(624, m_wordCtrl.GetWord(6203247) + m_word_st3 + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(625, m_wordCtrl.GetWord(6203247) + m_word_st4 + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(626, m_wordCtrl.GetWord(6203248) + m_word_FE + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(627, m_wordCtrl.GetWord(6203248) + m_word_FE + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(628, m_wordCtrl.GetWord(6203248) + m_word_DP + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(629, m_wordCtrl.GetWord(6203248) + m_word_P + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(630, m_wordCtrl.GetWord(6203248) + m_word_4PTZ + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(631, m_wordCtrl.GetWord(6203248) + m_word_4PTZ + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(632, m_wordCtrl.GetWord(6203248) + m_word_1PTZ + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(633, m_wordCtrl.GetWord(6203248) + m_word_1PTZ + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(634, m_wordCtrl.GetWord(6203248) + m_word_FEDP + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(635, m_wordCtrl.GetWord(6203248) + m_word_FEP + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(636, m_wordCtrl.GetWord(6203248) + m_word_FE4PTZ + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(637, m_wordCtrl.GetWord(6203248) + m_word_st1 + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(638, m_wordCtrl.GetWord(6203248) + m_word_st2 + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(639, m_wordCtrl.GetWord(6203248) + m_word_st3 + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(640, m_wordCtrl.GetWord(6203248) + m_word_st4 + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(641, m_wordCtrl.GetWord(6203249) + m_word_FE + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(642, m_wordCtrl.GetWord(6203249) + m_word_FE + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(643, m_wordCtrl.GetWord(6203249) + m_word_DP + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(644, m_wordCtrl.GetWord(6203249) + m_word_P + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(645, m_wordCtrl.GetWord(6203249) + m_word_4PTZ + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(646, m_wordCtrl.GetWord(6203249) + m_word_4PTZ + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(647, m_wordCtrl.GetWord(6203249) + m_word_1PTZ + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(648, m_wordCtrl.GetWord(6203249) + m_word_1PTZ + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(649, m_wordCtrl.GetWord(6203249) + m_word_FEDP + " " + m_wordCtrl.GetWord(2000507));
			// Key 650 shows the block arithmetic. The base is 6203247 plus (key − 611) / 15, and
			// (key − 611) % 15 picks the position: FE with 2000507, FE with 2000500, DP, P, 4PTZ
			// twice, 1PTZ twice, FEDP, FEP, FE4PTZ, then st1 to st4. For 650, 39 / 15 = 2 gives
			// 6203249, and 39 % 15 = 9 gives the m_word_FEP tag with 2000507.
			tblResolutionNwHd.Add(650, m_wordCtrl.GetWord(6203249) + m_word_FEP + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(651, m_wordCtrl.GetWord(6203249) + m_word_FE4PTZ + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(652, m_wordCtrl.GetWord(6203249) + m_word_st1 + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(653, m_wordCtrl.GetWord(6203249) + m_word_st2 + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(654, m_wordCtrl.GetWord(6203249) + m_word_st3 + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(655, m_wordCtrl.GetWord(6203249) + m_word_st4 + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(656, m_wordCtrl.GetWord(6203250) + m_word_FE + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(657, m_wordCtrl.GetWord(6203250) + m_word_FE + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(658, m_wordCtrl.GetWord(6203250) + m_word_DP + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(659, m_wordCtrl.GetWord(6203250) + m_word_P + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(660, m_wordCtrl.GetWord(6203250) + m_word_4PTZ + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(661, m_wordCtrl.GetWord(6203250) + m_word_4PTZ + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(662, m_wordCtrl.GetWord(6203250) + m_word_1PTZ + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(663, m_wordCtrl.GetWord(6203250) + m_word_1PTZ + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(664, m_wordCtrl.GetWord(6203250) + m_word_FEDP + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(665, m_wordCtrl.GetWord(6203250) + m_word_FEP + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(666, m_wordCtrl.GetWord(6203250) + m_word_FE4PTZ + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(667, m_wordCtrl.GetWord(6203250) + m_word_st1 + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(668, m_wordCtrl.GetWord(6203250) + m_word_st2 + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(669, m_wordCtrl.GetWord(6203250) + m_word_st3 + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(670, m_wordCtrl.GetWord(6203250) + m_word_st4 + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(671, m_wordCtrl.GetWord(6203251) + m_word_FE + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(672, m_wordCtrl.GetWord(6203251) + m_word_FE + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(673, m_wordCtrl.GetWord(6203251) + m_word_DP + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(674, m_wordCtrl.GetWord(6203251) + m_word_P + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(675, m_wordCtrl.GetWord(6203251) + m_word_4PTZ + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(676, m_wordCtrl.GetWord(6203251) + m_word_4PTZ + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(677, m_wordCtrl.GetWord(6203251) + m_word_1PTZ + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(678, m_wordCtrl.GetWord(6203251) + m_word_1PTZ + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(679, m_wordCtrl.GetWord(6203251) + m_word_FEDP + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(680, m_wordCtrl.GetWord(6203251) + m_word_FEP + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(681, m_wordCtrl.GetWord(6203251) + m_word_FE4PTZ + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(682, m_wordCtrl.GetWord(6203251) + m_word_st1 + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(683, m_wordCtrl.GetWord(6203251) + m_word_st2 + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(684, m_wordCtrl.GetWord(6203251) + m_word_st3 + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(685, m_wordCtrl.GetWord(6203251) + m_word_st4 + " " + m_wordCtrl.GetWord(2000507));
			// Bases 6203252 to 6203254 and 6203257 to 6203264 return to untagged pairs on keys 686
			// to 707. Even keys take 2000507 and odd keys take 2000500.
			tblResolutionNwHd.Add(686, m_wordCtrl.GetWord(6203252) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(687, m_wordCtrl.GetWord(6203252) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(688, m_wordCtrl.GetWord(6203253) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(689, m_wordCtrl.GetWord(6203253) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(690, m_wordCtrl.GetWord(6203254) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(691, m_wordCtrl.GetWord(6203254) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(692, m_wordCtrl.GetWord(6203257) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(693, m_wordCtrl.GetWord(6203257) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(694, m_wordCtrl.GetWord(6203258) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(695, m_wordCtrl.GetWord(6203258) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(696, m_wordCtrl.GetWord(6203259) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(697, m_wordCtrl.GetWord(6203259) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(698, m_wordCtrl.GetWord(6203260) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(699, m_wordCtrl.GetWord(6203260) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(700, m_wordCtrl.GetWord(6203261) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(701, m_wordCtrl.GetWord(6203261) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(702, m_wordCtrl.GetWord(6203262) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(703, m_wordCtrl.GetWord(6203262) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(704, m_wordCtrl.GetWord(6203263) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(705, m_wordCtrl.GetWord(6203263) + " " + m_wordCtrl.GetWord(2000500));
			tblResolutionNwHd.Add(706, m_wordCtrl.GetWord(6203264) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(707, m_wordCtrl.GetWord(6203264) + " " + m_wordCtrl.GetWord(2000500));
			// Keys 708 to 715 repeat the 2000507 texts of 692 to 706 in step, so 708 matches 692
			// and 715 matches 706.
			tblResolutionNwHd.Add(708, m_wordCtrl.GetWord(6203257) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(709, m_wordCtrl.GetWord(6203258) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(710, m_wordCtrl.GetWord(6203259) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(711, m_wordCtrl.GetWord(6203260) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(712, m_wordCtrl.GetWord(6203261) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(713, m_wordCtrl.GetWord(6203262) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(714, m_wordCtrl.GetWord(6203263) + " " + m_wordCtrl.GetWord(2000507));
			tblResolutionNwHd.Add(715, m_wordCtrl.GetWord(6203264) + " " + m_wordCtrl.GetWord(2000507));
			#endregion
			#region 機種情報マルチ通信端子
			Hashtable tblDeviceMultiserial = new Hashtable();
			tblDeviceMultiserial.Add(0, m_wordCtrl.GetWord(4200087));
			tblDeviceMultiserial.Add(1, m_wordCtrl.GetWord(4200088));
			#endregion
			// Built here but registered under 475 in the batch below. Like the other two-entry
			// tables, it holds values 0 and 1 only and reads null for anything else.
			Hashtable tblWatchDogNwHd = new Hashtable();
			tblWatchDogNwHd.Add(0, m_wordCtrl.GetWord(6040213));
			tblWatchDogNwHd.Add(1, m_wordCtrl.GetWord(6040214));
			// Registers m_tblStrOnOff under 525. This method uses that table but never fills it.
			// The same instance also goes under 483, 566 and 572, so all four keys see any change
			// made to it through any one of them.
			m_tblStrings.Add(525, m_tblStrOnOff);
			Hashtable tblStr528 = new Hashtable();
			// A separate table with the same two word ids as keys 0 and 1 of
			// tblResolutionNwHdQuad. It is a new Hashtable, not a reference to that one, so key
			// 528 never shows entries 2 or 3.
			tblStr528.Add(0, m_wordCtrl.GetWord(4200056));
			tblStr528.Add(1, m_wordCtrl.GetWord(4200057));
			// None of the local tables built above can be reached through m_tblStrings until these
			// Adds run. Each table in this batch goes under exactly one key, and keys 470 to 472
			// and 474 are not added anywhere in this method.
			m_tblStrings.Add(461, tblResolution);
			m_tblStrings.Add(462, tblInputDevice);
			m_tblStrings.Add(463, tblDeviceWVCS854Series);
			m_tblStrings.Add(465, tblResolutionNwHdQuad);
			// Key 469 is registered here, before the later l_CopyStringTable calls that name 469
			// as their second key. Those calls therefore run with 469 already present in
			// m_tblStrings.
			m_tblStrings.Add(469, tblDeviceSpeedProjector);
			m_tblStrings.Add(466, tblWatchDog);
			m_tblStrings.Add(467, tblDeviceMemory);
			m_tblStrings.Add(468, tblDeviceWVCS574);
			m_tblStrings.Add(464, tblResolutionNwHd);
			m_tblStrings.Add(473, tblDeviceMultiserial);
			m_tblStrings.Add(475, tblWatchDogNwHd);
			m_tblStrings.Add(528, tblStr528);
			#endregion

			// =====================================================================
			// NCD監視用文字列
			// =====================================================================
			#region NCD監視用文字列
			m_tblStrings.Add(483, m_tblStrOnOff);
			// A sparse table with keys 2, 5, 10, 12 to 16, 18, 23, 24, 30 and 31; every other
			// value reads null. Key 31 takes 2000041, which is below all the other ids here.
			Hashtable tblNcd = new Hashtable();
			tblNcd.Add(2, m_wordCtrl.GetWord(2000045));
			tblNcd.Add(5, m_wordCtrl.GetWord(2000048));
			tblNcd.Add(10, m_wordCtrl.GetWord(2000053));
			tblNcd.Add(12, m_wordCtrl.GetWord(2000054));
			tblNcd.Add(13, m_wordCtrl.GetWord(2000055));
			tblNcd.Add(14, m_wordCtrl.GetWord(2000056));
			tblNcd.Add(15, m_wordCtrl.GetWord(2000057));
			tblNcd.Add(16, m_wordCtrl.GetWord(2000058));
			tblNcd.Add(18, m_wordCtrl.GetWord(2000060));
			tblNcd.Add(23, m_wordCtrl.GetWord(2000065));
			tblNcd.Add(24, m_wordCtrl.GetWord(2000066));
			tblNcd.Add(30, m_wordCtrl.GetWord(2000072));
			tblNcd.Add(31, m_wordCtrl.GetWord(2000041));
			m_tblStrings.Add(504, tblNcd);
			// Keys 5 and 10 reuse the same word ids as tblNcd (2000048, 2000053), and key 11 reads
			// 2000018, the id that tmpA uses for key 15. This is a separate table with keys 0, 5,
			// 10 and 11, so a change to one table does not reach the other.
			Hashtable tblNcdUnits = new Hashtable();
			tblNcdUnits.Add(0, m_wordCtrl.GetWord(2000200));  //  (未設定)
			tblNcdUnits.Add(5, m_wordCtrl.GetWord(2000048));
			tblNcdUnits.Add(10, m_wordCtrl.GetWord(2000053));
			tblNcdUnits.Add(11, m_wordCtrl.GetWord(2000018));
			m_tblStrings.Add(505, tblNcdUnits);
			#endregion
			// ================
			// 機器情報
			//  機器情報の文字列はベーステーブルから取得しているが、
			//  機器情報の取得先が拡張され、一部の文字列にファイル名称番号が
			//  再定義されている。[ファイル名称番号=文字コード]
			//  したがって、ベーステーブルの値を使用する場合は再コピーが必要
			// ================
			#region 機器情報
			l_CopyStringTable(514, 9);
			l_CopyStringTable(515, 9);
			// For keys 1 to 39 the word id is the key plus 2000003, so key 20 reads 2000023 and
			// key 39 reads 2000042. Key 0 breaks the pattern with 2000200, the same id that
			// tblNcdUnits uses for its key 0.
			Hashtable tmpA = new Hashtable();
			tmpA.Add(0, m_wordCtrl.GetWord(2000200)); // (未設定)
			tmpA.Add(1, m_wordCtrl.GetWord(2000004));
			tmpA.Add(2, m_wordCtrl.GetWord(2000005));
			tmpA.Add(3, m_wordCtrl.GetWord(2000006));
			tmpA.Add(4, m_wordCtrl.GetWord(2000007));
			tmpA.Add(5, m_wordCtrl.GetWord(2000008));
			tmpA.Add(6, m_wordCtrl.GetWord(2000009));
			tmpA.Add(7, m_wordCtrl.GetWord(2000010));
			tmpA.Add(8, m_wordCtrl.GetWord(2000011));
			tmpA.Add(9, m_wordCtrl.GetWord(2000012));
			tmpA.Add(10, m_wordCtrl.GetWord(2000013));
			tmpA.Add(11, m_wordCtrl.GetWord(2000014));
			tmpA.Add(12, m_wordCtrl.GetWord(2000015));
			tmpA.Add(13, m_wordCtrl.GetWord(2000016));
			tmpA.Add(14, m_wordCtrl.GetWord(2000017));
			tmpA.Add(15, m_wordCtrl.GetWord(2000018));
			tmpA.Add(16, m_wordCtrl.GetWord(2000019));
			tmpA.Add(17, m_wordCtrl.GetWord(2000020));
			tmpA.Add(18, m_wordCtrl.GetWord(2000021));
			tmpA.Add(19, m_wordCtrl.GetWord(2000022));
			tmpA.Add(20, m_wordCtrl.GetWord(2000023));
			tmpA.Add(21, m_wordCtrl.GetWord(2000024));
			tmpA.Add(22, m_wordCtrl.GetWord(2000025));
			tmpA.Add(23, m_wordCtrl.GetWord(2000026));
			tmpA.Add(24, m_wordCtrl.GetWord(2000027));
			tmpA.Add(25, m_wordCtrl.GetWord(2000028));
			tmpA.Add(26, m_wordCtrl.GetWord(2000029));
			tmpA.Add(27, m_wordCtrl.GetWord(2000030));
			tmpA.Add(28, m_wordCtrl.GetWord(2000031));
			tmpA.Add(29, m_wordCtrl.GetWord(2000032));
			tmpA.Add(30, m_wordCtrl.GetWord(2000033));
			tmpA.Add(31, m_wordCtrl.GetWord(2000034));
			tmpA.Add(32, m_wordCtrl.GetWord(2000035));
			tmpA.Add(33, m_wordCtrl.GetWord(2000036));
			tmpA.Add(34, m_wordCtrl.GetWord(2000037));
			tmpA.Add(35, m_wordCtrl.GetWord(2000038));
			tmpA.Add(36, m_wordCtrl.GetWord(2000039));
			tmpA.Add(37, m_wordCtrl.GetWord(2000040));
			tmpA.Add(38, m_wordCtrl.GetWord(2000041));
			tmpA.Add(39, m_wordCtrl.GetWord(2000042));
			// The same tmpA instance is registered under 529, 530 and 531, so the three keys share
			// one table. Adding or changing an entry through one key shows under all three.
			m_tblStrings.Add(529, tmpA);
			m_tblStrings.Add(530, tmpA);
			m_tblStrings.Add(531, tmpA);
			l_CopyStringTable(532, 9);

			// Three values: 0 and 1 read 2000002 and 2000001, in falling order, and 2 reads
			// 4000219. The table is registered under 533.
			Hashtable tmpA525 = new Hashtable();
			tmpA525.Add(0, m_wordCtrl.GetWord(2000002));
			tmpA525.Add(1, m_wordCtrl.GetWord(2000001));
			tmpA525.Add(2, m_wordCtrl.GetWord(4000219));
			m_tblStrings.Add(533, tmpA525);
			// Keys 534 and 536 name 456 and 469 as second keys, and 537 names 9. The same pattern
			// of x with 456, x + 2 with 469 and x + 3 with 9 repeats for x = 541 and x = 548,
			// stepping by 7.
			l_CopyStringTable(534, 456);
			l_CopyStringTable(536, 469);
			l_CopyStringTable(537, 9);
			// A two-entry table on consecutive ids 2232150 and 2232151 for values 0 and 1.
			Hashtable tmpB = new Hashtable();
			tmpB.Add(0, m_wordCtrl.GetWord(2232150));
			tmpB.Add(1, m_wordCtrl.GetWord(2232151));
			m_tblStrings.Add(538, tmpB);
			// Keys 1 to 32 follow the same id rule as tblDeviceWVCS574 (the key plus 4000951),
			// with key 0 added. Key 99 is the only entry above 32, so values 33 to 98 read null.
			Hashtable tmpC = new Hashtable();
			tmpC.Add(0, m_wordCtrl.GetWord(2000002)); // "なし"
			tmpC.Add(1, m_wordCtrl.GetWord(4000952)); // "アラーム 1"
			tmpC.Add(2, m_wordCtrl.GetWord(4000953)); // "アラーム 2"
			tmpC.Add(3, m_wordCtrl.GetWord(4000954)); // "アラーム 3"
			tmpC.Add(4, m_wordCtrl.GetWord(4000955)); // "アラーム 4"
			tmpC.Add(5, m_wordCtrl.GetWord(4000956)); // "アラーム 5"
			tmpC.Add(6, m_wordCtrl.GetWord(4000957)); // "アラーム 6"
			tmpC.Add(7, m_wordCtrl.GetWord(4000958)); // "アラーム 7"
			tmpC.Add(8, m_wordCtrl.GetWord(4000959)); // "アラーム 8"
			tmpC.Add(9, m_wordCtrl.GetWord(4000960)); // "アラーム 9"
			tmpC.Add(10, m_wordCtrl.GetWord(4000961)); // "アラーム 10"
			tmpC.Add(11, m_wordCtrl.GetWord(4000962)); // "アラーム 11"
			tmpC.Add(12, m_wordCtrl.GetWord(4000963)); // "アラーム 12"
			tmpC.Add(13, m_wordCtrl.GetWord(4000964)); // "アラーム 13"
			tmpC.Add(14, m_wordCtrl.GetWord(4000965)); // "アラーム 14"
			tmpC.Add(15, m_wordCtrl.GetWord(4000966)); // "アラーム 15"
			tmpC.Add(16, m_wordCtrl.GetWord(4000967)); // "アラーム 16"
			tmpC.Add(17, m_wordCtrl.GetWord(4000968)); // "アラーム 17"
			tmpC.Add(18, m_wordCtrl.GetWord(4000969)); // "アラーム 18"
			tmpC.Add(19, m_wordCtrl.GetWord(4000970)); // "アラーム 19"
			tmpC.Add(20, m_wordCtrl.GetWord(4000971)); // "アラーム 20"
			tmpC.Add(21, m_wordCtrl.GetWord(4000972)); // "アラーム 21"
			tmpC.Add(22, m_wordCtrl.GetWord(4000973)); // "アラーム 22"
			tmpC.Add(23, m_wordCtrl.GetWord(4000974)); // "アラーム 23"
			tmpC.Add(24, m_wordCtrl.GetWord(4000975)); // "アラーム 24"
			tmpC.Add(25, m_wordCtrl.GetWord(4000976)); // "アラーム 25"
			tmpC.Add(26, m_wordCtrl.GetWord(4000977)); // "アラーム 26"
			tmpC.Add(27, m_wordCtrl.GetWord(4000978)); // "アラーム 27"
			tmpC.Add(28, m_wordCtrl.GetWord(4000979)); // "アラーム 28"
			tmpC.Add(29, m_wordCtrl.GetWord(4000980)); // "アラーム 29"
			tmpC.Add(30, m_wordCtrl.GetWord(4000981)); // "アラーム 30"
			tmpC.Add(31, m_wordCtrl.GetWord(4000982)); // "アラーム 31"
			tmpC.Add(32, m_wordCtrl.GetWord(4000983)); // "アラーム 32"
			// Key 99 reads 2262010, a word from outside the 4000952 to 4000983 range used by keys
			// 1 to 32.
			tmpC.Add(99, m_wordCtrl.GetWord(2262010));
			m_tblStrings.Add(539, tmpC);
			l_CopyStringTable(541, 456);
			l_CopyStringTable(543, 469);
			l_CopyStringTable(544, 9);
			// Same entries as tmpC except key 99, built as a new Hashtable. tmpD itself is
			// registered under both 546 and 553 as one shared instance.
			Hashtable tmpD = new Hashtable();
			tmpD.Add(0, m_wordCtrl.GetWord(2000002)); // "なし"
			tmpD.Add(1, m_wordCtrl.GetWord(4000952)); // "アラーム 1"
			tmpD.Add(2, m_wordCtrl.GetWord(4000953)); // "アラーム 2"
			tmpD.Add(3, m_wordCtrl.GetWord(4000954)); // "アラーム 3"
			tmpD.Add(4, m_wordCtrl.GetWord(4000955)); // "アラーム 4"
			tmpD.Add(5, m_wordCtrl.GetWord(4000956)); // "アラーム 5"
			tmpD.Add(6, m_wordCtrl.GetWord(4000957)); // "アラーム 6"
			tmpD.Add(7, m_wordCtrl.GetWord(4000958)); // "アラーム 7"
			tmpD.Add(8, m_wordCtrl.GetWord(4000959)); // "アラーム 8"
			tmpD.Add(9, m_wordCtrl.GetWord(4000960)); // "アラーム 9"
			tmpD.Add(10, m_wordCtrl.GetWord(4000961)); // "アラーム 10"
			tmpD.Add(11, m_wordCtrl.GetWord(4000962)); // "アラーム 11"
			tmpD.Add(12, m_wordCtrl.GetWord(4000963)); // "アラーム 12"
			tmpD.Add(13, m_wordCtrl.GetWord(4000964)); // "アラーム 13"
			tmpD.Add(14, m_wordCtrl.GetWord(4000965)); // "アラーム 14"
			tmpD.Add(15, m_wordCtrl.GetWord(4000966)); // "アラーム 15"
			tmpD.Add(16, m_wordCtrl.GetWord(4000967)); // "アラーム 16"
			tmpD.Add(17, m_wordCtrl.GetWord(4000968)); // "アラーム 17"
			tmpD.Add(18, m_wordCtrl.GetWord(4000969)); // "アラーム 18"
			tmpD.Add(19, m_wordCtrl.GetWord(4000970)); // "アラーム 19"
			tmpD.Add(20, m_wordCtrl.GetWord(4000971)); // "アラーム 20"
			tmpD.Add(21, m_wordCtrl.GetWord(4000972)); // "アラーム 21"
			tmpD.Add(22, m_wordCtrl.GetWord(4000973)); // "アラーム 22"
			tmpD.Add(23, m_wordCtrl.GetWord(4000974)); // "アラーム 23"
			tmpD.Add(24, m_wordCtrl.GetWord(4000975)); // "アラーム 24"
			tmpD.Add(25, m_wordCtrl.GetWord(4000976)); // "アラーム 25"
			tmpD.Add(26, m_wordCtrl.GetWord(4000977)); // "アラーム 26"
			tmpD.Add(27, m_wordCtrl.GetWord(4000978)); // "アラーム 27"
			tmpD.Add(28, m_wordCtrl.GetWord(4000979)); // "アラーム 28"
			tmpD.Add(29, m_wordCtrl.GetWord(4000980)); // "アラーム 29"
			tmpD.Add(30, m_wordCtrl.GetWord(4000981)); // "アラーム 30"
			tmpD.Add(31, m_wordCtrl.GetWord(4000982)); // "アラーム 31"
			tmpD.Add(32, m_wordCtrl.GetWord(4000983)); // "アラーム 32"
			m_tblStrings.Add(546, tmpD);
			l_CopyStringTable(548, 456);
			l_CopyStringTable(550, 469);
			l_CopyStringTable(551, 9);
			m_tblStrings.Add(553, tmpD);
			// Only values 0 and 3 have text; 1 and 2 read null. The instance is shared by 555 and
			// 556.
			Hashtable tmpE = new Hashtable();
			tmpE.Add(0, m_wordCtrl.GetWord(2000002)); // "なし"
			tmpE.Add(3, m_wordCtrl.GetWord(4000207));
			m_tblStrings.Add(555, tmpE);
			m_tblStrings.Add(556, tmpE);
			l_CopyStringTable(558, 469);
			l_CopyStringTable(559, 9);
			l_CopyStringTable(563, 9);
			Hashtable tmpF = new Hashtable();
			// For keys 2, 3, 5 and 10 the id is the key plus 2233099, so key 10 reads 2233109.
			// Other values, including 0 and 1, read null.
			tmpF.Add(2, m_wordCtrl.GetWord(2233101));
			tmpF.Add(3, m_wordCtrl.GetWord(2233102));
			tmpF.Add(5, m_wordCtrl.GetWord(2233104));
			tmpF.Add(10, m_wordCtrl.GetWord(2233109));
			m_tblStrings.Add(564, tmpF);
			m_tblStrings.Add(566, m_tblStrOnOff);
			Hashtable tmpG = new Hashtable();
			// Keys 0 to 3 read ids 4000908 to 4000911, which is the key plus 4000908.
			tmpG.Add(0, m_wordCtrl.GetWord(4000908));
			tmpG.Add(1, m_wordCtrl.GetWord(4000909));
			tmpG.Add(2, m_wordCtrl.GetWord(4000910));
			tmpG.Add(3, m_wordCtrl.GetWord(4000911));
			m_tblStrings.Add(567, tmpG);
			Hashtable tmpH = new Hashtable();
			// Holds the same ids as tblWatchDog for keys 0, 1, 2, 4 and 5, without key 3. The
			// entry for 5 is inserted before 2 and 4, which makes no difference to a Hashtable.
			// One instance serves both 569 and 570.
			tmpH.Add(0, m_wordCtrl.GetWord(4200043));
			tmpH.Add(1, m_wordCtrl.GetWord(4200044));
			tmpH.Add(5, m_wordCtrl.GetWord(4200083));
			tmpH.Add(2, m_wordCtrl.GetWord(4200045));
			tmpH.Add(4, m_wordCtrl.GetWord(4200046));
			m_tblStrings.Add(569, tmpH);
			m_tblStrings.Add(570, tmpH);
			Hashtable tmpI = new Hashtable();
			// Keys 3, 5 and 10 read the key plus 5999999, so 3 reads 6000002 and 10 reads 6000009.
			// This uses the same key set as tmpF minus key 2.
			tmpI.Add(3, m_wordCtrl.GetWord(6000002));
			tmpI.Add(5, m_wordCtrl.GetWord(6000004));
			tmpI.Add(10, m_wordCtrl.GetWord(6000009));
			m_tblStrings.Add(571, tmpI);
			m_tblStrings.Add(572, m_tblStrOnOff);
			// 本文字列は工場設定値関連なので、機能追加するなら、VerUp対応要
			Hashtable tblTempCam578 = new Hashtable();
			// For keys 1 to 32 the id is the key plus 6000349, so key 1 reads 6000350 and key 32
			// reads 6000381. Key 0 takes 6050022, from a different range.
			tblTempCam578.Add(0, m_wordCtrl.GetWord(6050022)); // "- - - - - - - -"
			tblTempCam578.Add(1, m_wordCtrl.GetWord(6000350)); // "シーン 1"
			tblTempCam578.Add(2, m_wordCtrl.GetWord(6000351)); // "シーン 2"
			tblTempCam578.Add(3, m_wordCtrl.GetWord(6000352)); // "シーン 3"
			tblTempCam578.Add(4, m_wordCtrl.GetWord(6000353)); // "シーン 4"
			tblTempCam578.Add(5, m_wordCtrl.GetWord(6000354)); // "シーン 5"
			tblTempCam578.Add(6, m_wordCtrl.GetWord(6000355)); // "シーン 6"
			tblTempCam578.Add(7, m_wordCtrl.GetWord(6000356)); // "シーン 7"
			tblTempCam578.Add(8, m_wordCtrl.GetWord(6000357)); // "シーン 8"
			tblTempCam578.Add(9, m_wordCtrl.GetWord(6000358)); // "シーン 9"
			tblTempCam578.Add(10, m_wordCtrl.GetWord(6000359)); // "シーン 10"
			tblTempCam578.Add(11, m_wordCtrl.GetWord(6000360)); // "シーン 11"
			tblTempCam578.Add(12, m_wordCtrl.GetWord(6000361)); // "シーン 12"
			tblTempCam578.Add(13, m_wordCtrl.GetWord(6000362)); // "シーン 13"
			tblTempCam578.Add(14, m_wordCtrl.GetWord(6000363)); // "シーン 14"
			tblTempCam578.Add(15, m_wordCtrl.GetWord(6000364)); // "シーン 15"
			tblTempCam578.Add(16, m_wordCtrl.GetWord(6000365)); // "シーン 16"
			tblTempCam578.Add(17, m_wordCtrl.GetWord(6000366)); // "シーン 17"
			tblTempCam578.Add(18, m_wordCtrl.GetWord(6000367)); // "シーン 18"
			tblTempCam578.Add(19, m_wordCtrl.GetWord(6000368)); // "シーン 19"
			tblTempCam578.Add(20, m_wordCtrl.GetWord(6000369)); // "シーン 20"
			tblTempCam578.Add(21, m_wordCtrl.GetWord(6000370)); // "シーン 21"
			tblTempCam578.Add(22, m_wordCtrl.GetWord(6000371)); // "シーン 22"
			tblTempCam578.Add(23, m_wordCtrl.GetWord(6000372)); // "シーン 23"
			tblTempCam578.Add(24, m_wordCtrl.GetWord(6000373)); // "シーン 24"
			tblTempCam578.Add(25, m_wordCtrl.GetWord(6000374)); // "シーン 25"
			tblTempCam578.Add(26, m_wordCtrl.GetWord(6000375)); // "シーン 26"
			tblTempCam578.Add(27, m_wordCtrl.GetWord(6000376)); // "シーン 27"
			tblTempCam578.Add(28, m_wordCtrl.GetWord(6000377)); // "シーン 28"
			tblTempCam578.Add(29, m_wordCtrl.GetWord(6000378)); // "シーン 29"
			tblTempCam578.Add(30, m_wordCtrl.GetWord(6000379)); // "シーン 30"
			tblTempCam578.Add(31, m_wordCtrl.GetWord(6000380)); // "シーン 31"
			tblTempCam578.Add(32, m_wordCtrl.GetWord(6000381)); // "シーン 32"
			m_tblStrings.Add(578, tblTempCam578); // シーン選択

			// Keys 587 and 600 take 450 and 276 as second keys; each of those two is named only
			// once in this method.
			l_CopyStringTable(587, 450);
			l_CopyStringTable(600, 276);
			Hashtable tmpA604 = new Hashtable();
			// Values 0, 2, 3 and 4 only, so 1 reads null. Key 3 takes 4000433, while the others
			// come from the 2272012 to 2272015 range.
			tmpA604.Add(0, m_wordCtrl.GetWord(2272012));
			tmpA604.Add(2, m_wordCtrl.GetWord(2272014));
			tmpA604.Add(3, m_wordCtrl.GetWord(4000433));
			tmpA604.Add(4, m_wordCtrl.GetWord(2272015));
			m_tblStrings.Add(604, tmpA604);
			// Keys 605 to 607 take 9, and 608, 612 and 616 each take 455, spaced four keys apart.
			l_CopyStringTable(605, 9);
			l_CopyStringTable(606, 9);
			l_CopyStringTable(607, 9);
			l_CopyStringTable(608, 455);
			l_CopyStringTable(612, 455);
			l_CopyStringTable(616, 455);
			l_CopyStringTable(589, 9);
			// Keys 620 and 631 take 238 and 308, the only uses of those second keys in this
			// method.
			l_CopyStringTable(620, 238);
			l_CopyStringTable(621, 9);
			l_CopyStringTable(628, 9);
			l_CopyStringTable(629, 9);
			l_CopyStringTable(631, 308);
			l_CopyStringTable(633, 9);
			// Keys 652 to 664 take 9, except 654, which takes 451. Key 656 is not named at all in
			// this method.
			l_CopyStringTable(652, 9);
			l_CopyStringTable(653, 9);
			l_CopyStringTable(654, 451);
			l_CopyStringTable(655, 9);
			l_CopyStringTable(657, 9);
			l_CopyStringTable(658, 9);
			l_CopyStringTable(659, 9);
			l_CopyStringTable(660, 9);
			l_CopyStringTable(661, 9);
			l_CopyStringTable(662, 9);
			l_CopyStringTable(663, 9);
			l_CopyStringTable(664, 9);
			Hashtable tmpA668 = new Hashtable();
			// Keys 0 to 3 read 4000461 to 4000464, which is the key plus 4000461. One instance
			// serves 668 and 673.
			tmpA668.Add(0, m_wordCtrl.GetWord(4000461));
			tmpA668.Add(1, m_wordCtrl.GetWord(4000462));
			tmpA668.Add(2, m_wordCtrl.GetWord(4000463));
			tmpA668.Add(3, m_wordCtrl.GetWord(4000464));
			m_tblStrings.Add(668, tmpA668);
			m_tblStrings.Add(673, tmpA668);
			Hashtable tmpA669 = new Hashtable();
			// A new Hashtable with the same ids for keys 1 to 47 as tblDeviceWVCS574. Because it
			// is a separate instance, its extra key 48 is not visible under 468.
			tmpA669.Add(1, m_wordCtrl.GetWord(4000952));
			tmpA669.Add(2, m_wordCtrl.GetWord(4000953));
			tmpA669.Add(3, m_wordCtrl.GetWord(4000954));
			tmpA669.Add(4, m_wordCtrl.GetWord(4000955));
			tmpA669.Add(5, m_wordCtrl.GetWord(4000956));
			tmpA669.Add(6, m_wordCtrl.GetWord(4000957));
			tmpA669.Add(7, m_wordCtrl.GetWord(4000958));
			tmpA669.Add(8, m_wordCtrl.GetWord(4000959));
			tmpA669.Add(9, m_wordCtrl.GetWord(4000960));
			tmpA669.Add(10, m_wordCtrl.GetWord(4000961));
			tmpA669.Add(11, m_wordCtrl.GetWord(4000962));
			tmpA669.Add(12, m_wordCtrl.GetWord(4000963));
			tmpA669.Add(13, m_wordCtrl.GetWord(4000964));
			tmpA669.Add(14, m_wordCtrl.GetWord(4000965));
			tmpA669.Add(15, m_wordCtrl.GetWord(4000966));
			tmpA669.Add(16, m_wordCtrl.GetWord(4000967));
			tmpA669.Add(17, m_wordCtrl.GetWord(4000968));
			tmpA669.Add(18, m_wordCtrl.GetWord(4000969));
			tmpA669.Add(19, m_wordCtrl.GetWord(4000970));
			tmpA669.Add(20, m_wordCtrl.GetWord(4000971));
			tmpA669.Add(21, m_wordCtrl.GetWord(4000972));
			tmpA669.Add(22, m_wordCtrl.GetWord(4000973));
			tmpA669.Add(23, m_wordCtrl.GetWord(4000974));
			tmpA669.Add(24, m_wordCtrl.GetWord(4000975));
			tmpA669.Add(25, m_wordCtrl.GetWord(4000976));
			tmpA669.Add(26, m_wordCtrl.GetWord(4000977));
			tmpA669.Add(27, m_wordCtrl.GetWord(4000978));
			tmpA669.Add(28, m_wordCtrl.GetWord(4000979));
			tmpA669.Add(29, m_wordCtrl.GetWord(4000980));
			tmpA669.Add(30, m_wordCtrl.GetWord(4000981));
			tmpA669.Add(31, m_wordCtrl.GetWord(4000982));
			tmpA669.Add(32, m_wordCtrl.GetWord(4000983));
			tmpA669.Add(33, m_wordCtrl.GetWord(4000478));
			tmpA669.Add(34, m_wordCtrl.GetWord(4000479));
			tmpA669.Add(35, m_wordCtrl.GetWord(4000480));
			tmpA669.Add(36, m_wordCtrl.GetWord(4000481));
			tmpA669.Add(37, m_wordCtrl.GetWord(4000446));
			tmpA669.Add(38, m_wordCtrl.GetWord(4000447));
			tmpA669.Add(39, m_wordCtrl.GetWord(4000448));
			tmpA669.Add(40, m_wordCtrl.GetWord(4000449));
			tmpA669.Add(41, m_wordCtrl.GetWord(4000488));
			tmpA669.Add(42, m_wordCtrl.GetWord(4000450));
			tmpA669.Add(43, m_wordCtrl.GetWord(4000451));
			tmpA669.Add(44, m_wordCtrl.GetWord(4200048));
			tmpA669.Add(45, m_wordCtrl.GetWord(4200049));
			tmpA669.Add(46, m_wordCtrl.GetWord(4200050));
			tmpA669.Add(47, m_wordCtrl.GetWord(4200051));
			// Key 48 is the only entry here beyond the ids shared with the 468 table. Its id,
			// 880100009, lies in a far higher range than the rest.
			tmpA669.Add(48, m_wordCtrl.GetWord(880100009));
			// One instance is registered under 669 and 674, matching how 668 and 673 share
			// tmpA668.
			m_tblStrings.Add(669, tmpA669);
			m_tblStrings.Add(674, tmpA669);
			// Keys 681 and 682 both take 15, and 683 takes 9. The call for 682 comes before the
			// one for 681.
			l_CopyStringTable(682, 15);
			l_CopyStringTable(681, 15);
			l_CopyStringTable(683, 9);
			Hashtable tblTempCam684 = new Hashtable();
			// Key 0 reads 6000299, and keys 1 to 5 read the key plus 6200499, so key 5 reads
			// 6200504. Values above 5 read null.
			tblTempCam684.Add(0, m_wordCtrl.GetWord(6000299));
			tblTempCam684.Add(1, m_wordCtrl.GetWord(6200500));
			tblTempCam684.Add(2, m_wordCtrl.GetWord(6200501));
			tblTempCam684.Add(3, m_wordCtrl.GetWord(6200502));
			tblTempCam684.Add(4, m_wordCtrl.GetWord(6200503));
			tblTempCam684.Add(5, m_wordCtrl.GetWord(6200504));
			m_tblStrings.Add(684, tblTempCam684);
			// Key 685 takes 405, the only use of that key here, and 687 takes 9. Key 686 is
			// neither copied nor added in this method.
			l_CopyStringTable(685, 405);
			l_CopyStringTable(687, 9);
			#endregion
		}
	}
}
