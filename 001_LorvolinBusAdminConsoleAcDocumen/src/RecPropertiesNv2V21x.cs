/*
 * Stores two one-byte counts and registers each under keys 853 and 854 with a setter and a getter.
 * The bracketed suffix fields are not read in this class.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// NV 系（NV200 V2.1x）プロパティの共通ベース。NV300/NV250 のクラスがこの上に文言とキーを足す。
	/// ここは 853 カメラ台数、854 顔認証カメラ台数のキーと、カメラ種別の文言の接尾辞を持つ。
	/// </summary>
	public class RecPropertiesNv2V21x : RecProperties
	{
		// カメラ種別の接尾辞（解像度の文言に付ける）
		protected string m_word_ = string.Empty;
		protected string m_word_FE = "(FE)";
		protected string m_word_DP = "(DP)";
		protected string m_word_P = "(P)";
		protected string m_word_4PTZ = "(4PTZ)";
		protected string m_word_1PTZ = "(1PTZ)";
		protected string m_word_FEDP = "(FE/DP)";
		protected string m_word_FEP = "(FE/P)";
		protected string m_word_FE4PTZ = "(FE/4PTZ)";
		protected string m_word_st1 = "(st1)";
		protected string m_word_st2 = "(st2)";
		protected string m_word_st3 = "(st3)";
		protected string m_word_st4 = "(st4)";

		protected byte m_bNv2CamNumber;		// カメラ台数
		protected byte m_bNv2FaceNumber;	// 顔認証カメラ台数

		public RecPropertiesNv2V21x()
		{
			Initialize();
		}

		protected override void CreateSetValueTable()
		{
			base.CreateSetValueTable();
			// The base table is filled first, then the two keys are added to it.
			m_fSetValue.Add(853, new RecProperties.SetValInt(SetValCamNumberNv2));
			m_fSetValue.Add(854, new RecProperties.SetValInt(SetValFaceNumberNv2));
		}

		protected override void CreateGetValueTable()
		{
			base.CreateGetValueTable();
			m_fGetValue.Add(853, new RecProperties.GetValInt(GetValCamNumberNv2));
			m_fGetValue.Add(854, new RecProperties.GetValInt(GetValFaceNumberNv2));
		}

		protected virtual int SetValCamNumberNv2(int value)
		{
			// The cast keeps only the low 8 bits in an unchecked context, so 300 is stored and
			// read back as 44, and -1 as 255.
			m_bNv2CamNumber = (byte)value;
			return AC.AC_OK;
		}
		protected virtual int SetValFaceNumberNv2(int value)
		{
			m_bNv2FaceNumber = (byte)value;
			return AC.AC_OK;
		}
		protected virtual int GetValCamNumberNv2(ref int value)
		{
			// Returns the stored byte widened to int, which is 0 until the setter runs.
			value = m_bNv2CamNumber;
			return AC.AC_OK;
		}
		protected virtual int GetValFaceNumberNv2(ref int value)
		{
			value = m_bNv2FaceNumber;
			return AC.AC_OK;
		}
	}
}
