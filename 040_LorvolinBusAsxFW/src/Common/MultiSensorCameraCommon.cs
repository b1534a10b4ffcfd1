/*
 * Classifies camera catalog names by case-insensitive substring match. X8570, S8530, X8571 and
 * S8531 count as multi-sensor cameras, and only S8530 and S8531 count as having image pattern
 * settings. A null or empty name gives false for both.
 */
using System;
using System.Linq;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// マルチセンサーカメラ用 共通クラス
    /// </summary>
    public class MultiSensorCameraCommon
    {

        /// <summary>
        /// マルチセンサーカメラの型番か？
        /// </summary>
        /// <param name="catalogName"></param>
        /// <returns></returns>
        public static bool IsMultiSensorCamera(string catalogName)
        {
            if (!string.IsNullOrEmpty(catalogName))
            {
                // Substring matching means any longer catalog name containing one of these codes
                // also matches.
                if (catalogName.ToUpper().Contains("X8570") ||
                    catalogName.ToUpper().Contains("S8530") ||
					catalogName.ToUpper().Contains("X8571") ||
                    catalogName.ToUpper().Contains("S8531"))
                {
                    return true;
                }
            }
			return false;
        }

		//マルチセンサーカメラで画像切り替え設定に取り扱いがあるか？
		public static bool IsSetImagePatternCamera(string catalogName)
		{
			if (!string.IsNullOrEmpty(catalogName))
			{
				if (catalogName.ToUpper().Contains("S8530") ||
					catalogName.ToUpper().Contains("S8531"))
				{
					return true;
				}
			}
			return false;
		}
	}
}
