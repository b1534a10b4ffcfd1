/*
 * Decides whether a catalog name belongs to the standard 4K/2K camera housing. It does this by
 * case-insensitive substring matching against the comma-separated codes stored in the constant
 * "Camera4kStdCatalogNames".
 */
using System;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// カメラ4K/2K標準筐体用 共通クラス（標準筐体の型番は定数 Camera4kStdCatalogNames、カンマ区切り）
    /// </summary>
    public class Camera4kStdCommon
    {
        /// <summary>
        /// カメラ4K/2K標準筐体の型番か？（大文字小文字を区別せず、型番を含む名前）
        /// </summary>
        public static bool IsCamera4kStdCommon(string catalogName)
        {
            if (string.IsNullOrEmpty(catalogName))
            {
                return false;
            }
            // RemoveEmptyEntries drops zero-length entries between commas; the constant is read
            // and split again on every call.
            foreach (string code in ConstantManager.Instance.GetAsString("Camera4kStdCatalogNames").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // This is a substring test, not an equality test; for example, codes "AB-1, CD2"
                // and name "ab-100" give "AB-100", which contains "AB-1", so the result is true.
                if (catalogName.ToUpper().Contains(code.Trim().ToUpper()))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
