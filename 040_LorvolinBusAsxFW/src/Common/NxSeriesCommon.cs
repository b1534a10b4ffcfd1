/*
 * Tests model and catalog names by substring: IsNxSeries matches NX100, NX200, NX300 or NX400
 * ignoring case, while both two-port checks compare case-sensitively and exclude NX100.
 */
using System;
using System.Linq;

namespace Lorvolin.Bus.Asx.FW.Common
{
	/// <summary>
	/// NXシリーズ用 共通クラス
	/// </summary>
	public class NxSeriesCommon
	{
		/// <summary>
		/// NXシリーズのカメラの型番か？
		/// </summary>
		/// <param name="catalogName"></param>
		/// <returns></returns>
		public static bool IsNxSeries( string catalogName )
		{
			// Precondition: catalogName is non-null, since ToUpper is called on it directly.
			if(catalogName.ToUpper().Contains( "NX400" ) ||
			   catalogName.ToUpper().Contains( "NX200" ) ||
			   catalogName.ToUpper().Contains( "NX300" ) ||
			   catalogName.ToUpper().Contains("NX100"))
			{
				return true;
			}
			return false;
		}

		public static bool IsTwoPortRecoder( string modelName )
		{
			// For example NX400 gives true, NX100 gives false, and a name without NX gives false.
			if (modelName.IndexOf("NX") >= 0 && modelName.Contains("NX100") == false)
			{
				return true;
			}
			return false;
		}

		public static bool IsTwoPortRecoderNV(string modelName)
		{
			// True for any name containing neither NV2 nor NX100, including names outside both
			// series.
			if (modelName.Contains("NV2") == false && modelName.Contains("NX100") == false)
			{
				return true;
			}
			return false;
		}
	}
}
