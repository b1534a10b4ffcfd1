/*
 * Builds the property editor's working state and validates edited values against record property
 * rules. The constructor loads wording into the shared instance if none is loaded yet, then
 * creates an in-memory database by running a create script and then an insert script from the data
 * path, and finally creates the camera data. CheckRecProperties walks the edited page rows, sends
 * each known item ID to a check kind on RecProperties, and stops at the first failure. The camera
 * helpers wrap single-value checks. The channel helpers read a channel's camera kind and use
 * CamData to decide whether face-camera or best-shot settings apply.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    using System;
    using System.IO;
    using Lorvolin.Bus.AdminConsole.AcCommon;
    using Lorvolin.Bus.AdminConsole.AcDocument;
    using Lorvolin.Bus.AdminConsole.dbAccess;
    using System.Data;

    public partial class PropEditorNVMainModel
    {
        #region field

        /// <summary>
        /// Set once in the constructor to a DBMemAccess and exposed read-only through ObjDB.
        /// </summary>
        private DBAccess _objDB = null;

        /// <summary>
        /// Public fields with no initializer, so they hold the enum's zero value until a caller
        /// assigns them.
        /// </summary>
        public Define.NvRecType RecType;
        public Define.NvRecVersion RecVersion;

        /// <summary>
        /// Created at the end of the constructor; the channel checks below go through CamData, so
        /// they rely on it being set.
        /// </summary>
        private PropEditorCameraData _camData = null;

        /// <summary>
        /// Reads the static shared wording on every access, so replacing SharedInstance.Wording
        /// anywhere changes what this model returns.
        /// </summary>
        private WordingCtrl WordCtrl
        {
            get
            {
                return SharedInstance.Wording;
            }
        }
        #endregion

        #region property
        public DBAccess ObjDB
        {
            get
            {
                return _objDB;
            }
        }

        public PropEditorCameraData CamData
        {
            get
            {
                return _camData;
            }
        }

        #endregion

        #region function

        public PropEditorNVMainModel()
        {
            // Wording is loaded only when none exists yet, so a later instance reuses whatever
            // language is already loaded instead of resetting to language 0.
            if (this.WordCtrl == null)
            {
                this.SetupWordEnvironment(0);
            }

            // The casts that follow depend on this concrete type. The create script must run
            // before the insert script, because the inserts need the tables it builds.
            this._objDB = new DBMemAccess();

            // DB作成＆初期化
            ((DBMemAccess)this._objDB).ExecFromFile(Path.Combine(SharedInstance.DataPath, Define.DBCreate));
            ((DBMemAccess)this._objDB).ExecFromFile(Path.Combine(SharedInstance.DataPath, Define.DBInsert));

            // Built last, after the database is ready.
            this._camData = new PropEditorCameraData();
        }

        /// <summary>
        /// Passes straight to the shared wording. It assumes SetupWordEnvironment has already
        /// filled SharedInstance.Wording.
        /// </summary>
        public string GetWord(int wordID)
        {
            return this.WordCtrl.GetWord(wordID);
        }

        /// <summary>
        /// The new WordingCtrl is stored in the shared instance before loading. Other code sees the
        /// new object at once, even if LoadFile later throws.
        /// </summary>
        public void SetupWordEnvironment(int nLangID)
        {
            SharedInstance.Wording = new WordingCtrl();

            // All three word tables are loaded together for the one language ID.
            string[] fileList =
            {
                Path.Combine( SharedInstance.DataPath, "words_Common.csv"),
                Path.Combine( SharedInstance.DataPath, "words_prop_editor.csv"),
                Path.Combine( SharedInstance.DataPath, "words_PSICT.csv")
            };

            this.WordCtrl.LoadFile(nLangID, fileList );

            // The standard font face and size are read from the loaded word tables, so they follow
            // the selected language.
            SharedInstance.StdFontFaceName = this.WordCtrl.GetWord(110000000);

            // Any conversion failure falls back to 13.0F. For example, a word of "abc" throws
            // FormatException, which the second handler catches.
            try
            {
                SharedInstance.StdFontSize = Convert.ToSingle(this.WordCtrl.GetWord(110000001));
            }
            catch( InvalidCastException )
            {
                SharedInstance.StdFontSize = 13.0F;
            }
            catch
            {
                SharedInstance.StdFontSize = 13.0F;
            }
        }

        /// <summary>
        /// Returns true when every recognised row passes. Rows whose ItemID has no case are
        /// skipped. errItemID is written only on failure, so when all rows pass the caller's value
        /// stays as it was.
        /// </summary>
        public bool CheckRecProperties(RecProperties recProp, PageDataDS pageDataDS, ref int errItemID)
        {
            bool retVal = true;
            int ret;
            string chkStr;

            // Rows are checked in table order, so the first failing row in that order is the one
            // reported.
            foreach (PageDataDS.PageDataDTRow drPageData in pageDataDS.PageDataDT.Rows)
            {
                // Reset on each row so a DBNull cell is checked as an empty string and not as the
                // previous row's text.
                chkStr = "";

                switch (drPageData.ItemID)
                {
                    // The cell must hold a boxed int here. It is turned into text so the same
                    // string check applies, with the kind supplied by
                    // GetKind_RECEvtEvntCommSiteAlmPortNv3.
                    case 169:
                        chkStr = ((int)drPageData.Value).ToString();
                        ret = recProp.CheckValue(this.GetKind_RECEvtEvntCommSiteAlmPortNv3(), chkStr);
                        if (ret != 0)
                        {
                            errItemID = drPageData.ItemID;
                            retVal = false;
                        }
                        break;
                    // These eight item IDs all share check kind 632.
                    case 256:
                    case 257:
                    case 258:
                    case 259:
                    case 260:
                    case 261:
                    case 262:
                    case 263:
                        // A DBNull cell leaves chkStr empty, so the empty string is what gets
                        // validated.
                        if (!drPageData.Value.Equals(DBNull.Value))
                        {
                            chkStr = (string)drPageData.Value;
                        }
                        ret = recProp.CheckValue(632, chkStr);
                        if (ret != 0)
                        {
                            errItemID = drPageData.ItemID;
                            retVal = false;
                        }
                        break;
                    case 228:
                        if (!drPageData.Value.Equals(DBNull.Value))
                        {
                            chkStr = (string)drPageData.Value;
                        }
                        ret = recProp.CheckValue(618, chkStr);
                        if (ret != 0)
                        {
                            errItemID = drPageData.ItemID;
                            retVal = false;
                        }
                        break;
                    case 231:
                        if (!drPageData.Value.Equals(DBNull.Value))
                        {
                            chkStr = (string)drPageData.Value;
                        }
                        ret = recProp.CheckValue(622, chkStr);
                        if (ret != 0)
                        {
                            errItemID = drPageData.ItemID;
                            retVal = false;
                        }
                        break;
                    case 233:
                        if (!drPageData.Value.Equals(DBNull.Value))
                        {
                            chkStr = (string)drPageData.Value;
                        }
                        ret = recProp.CheckValue(623, chkStr);
                        if (ret != 0)
                        {
                            errItemID = drPageData.ItemID;
                            retVal = false;
                        }
                        break;
                    case 235:
                        if (!drPageData.Value.Equals(DBNull.Value))
                        {
                            chkStr = (string)drPageData.Value;
                        }
                        // This item and items 236 and 269 to 272 use CheckValueEx instead of
                        // CheckValue.
                        ret = recProp.CheckValueEx(624, chkStr);
                        if (ret != 0)
                        {
                            errItemID = drPageData.ItemID;
                            retVal = false;
                        }
                        break;
                    case 236:
                        if (!drPageData.Value.Equals(DBNull.Value))
                        {
                            chkStr = (string)drPageData.Value;
                        }
                        ret = recProp.CheckValueEx(625, chkStr);
                        if (ret != 0)
                        {
                            errItemID = drPageData.ItemID;
                            retVal = false;
                        }
                        break;
                    case 237:
                        if (!drPageData.Value.Equals(DBNull.Value))
                        {
                            chkStr = (string)drPageData.Value;
                        }
                        ret = recProp.CheckValue(626, chkStr);
                        if (ret != 0)
                        {
                            errItemID = drPageData.ItemID;
                            retVal = false;
                        }
                        break;
                    // These four item IDs all share check kind 627.
                    case 240:
                    case 243:
                    case 246:
                    case 249:
                        if (!drPageData.Value.Equals(DBNull.Value))
                        {
                            chkStr = (string)drPageData.Value;
                        }
                        ret = recProp.CheckValue(627, chkStr);
                        if (ret != 0)
                        {
                            errItemID = drPageData.ItemID;
                            retVal = false;
                        }
                        break;
                    case 266:
                        if (!drPageData.Value.Equals(DBNull.Value))
                        {
                            chkStr = (string)drPageData.Value;
                        }
                        ret = recProp.CheckValue(634, chkStr);
                        if (ret != 0)
                        {
                            errItemID = drPageData.ItemID;
                            retVal = false;
                        }
                        break;
                    case 267:
                        if (!drPageData.Value.Equals(DBNull.Value))
                        {
                            chkStr = (string)drPageData.Value;
                        }
                        ret = recProp.CheckValue(635, chkStr);
                        if (ret != 0)
                        {
                            errItemID = drPageData.ItemID;
                            retVal = false;
                        }
                        break;
                    case 269:
                        if (!drPageData.Value.Equals(DBNull.Value))
                        {
                            chkStr = (string)drPageData.Value;
                        }
                        ret = recProp.CheckValueEx(636, chkStr);
                        if (ret != 0)
                        {
                            errItemID = drPageData.ItemID;
                            retVal = false;
                        }
                        break;
                    case 270:
                        if (!drPageData.Value.Equals(DBNull.Value))
                        {
                            chkStr = (string)drPageData.Value;
                        }
                        ret = recProp.CheckValueEx(638, chkStr);
                        if (ret != 0)
                        {
                            errItemID = drPageData.ItemID;
                            retVal = false;
                        }
                        break;
                    case 271:
                        if (!drPageData.Value.Equals(DBNull.Value))
                        {
                            chkStr = (string)drPageData.Value;
                        }
                        ret = recProp.CheckValueEx(639, chkStr);
                        if (ret != 0)
                        {
                            errItemID = drPageData.ItemID;
                            retVal = false;
                        }
                        break;
                    case 272:
                        if (!drPageData.Value.Equals(DBNull.Value))
                        {
                            chkStr = (string)drPageData.Value;
                        }
                        ret = recProp.CheckValueEx(637, chkStr);
                        if (ret != 0)
                        {
                            errItemID = drPageData.ItemID;
                            retVal = false;
                        }
                        break;
                }

                // Stops at the first failure. For example, if row 228 fails, a later row 231 is
                // never checked and errItemID is 228.
                if (retVal == false)
                {
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Each camera helper maps a nonzero result from CheckValue to false.
        /// </summary>
        public bool CheckRecProperties_CamIPAddress(RecProperties recProp, string value)
        {
            bool retVal = true;
            int ret = recProp.CheckValue(489, value);
            if (ret != 0)
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Same pattern as the IP address check, using check kind 492.
        /// </summary>
        public bool CheckRecProperties_CamUserName(RecProperties recProp, string value)
        {
            bool retVal = true;
            int ret = recProp.CheckValue(492, value);
            if (ret != 0)
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Same pattern, using check kind 493.
        /// </summary>
        public bool CheckRecProperties_CamPassword(RecProperties recProp, string value)
        {
            bool retVal = true;
            int ret = recProp.CheckValue(493, value);
            if (ret != 0)
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Same pattern, using check kind 491. The port arrives as a string and is validated as
        /// text.
        /// </summary>
        public bool CheckRecProperties_CamPortNo(RecProperties recProp, string value)
        {
            bool retVal = true;
            int ret = recProp.CheckValue(491, value);
            if (ret != 0)
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Returns true only when the channel has a nonzero camera kind that converts to a nonzero
        /// face-camera kind.
        /// </summary>
        public bool CheckRecProperties_AlarmMode(RecProperties recProp, int ch)
        {
            int camKind = 0;
            // camKind starts at 0, so a zero after the call is treated as an empty setting.
            recProp.GetValue(488, ch, ref camKind);

            if (camKind == 0)
            {
                // 空の場合は対象外
                return false;
            }

            // A zero from the conversion means the kind has no face-camera counterpart.
            int camKindFace = this.CamData.Convert_NormalCamToFaceCam(camKind);
            if (camKindFace == 0)
            {
                // 通常ｶﾒﾗの場合は対象外
                return false;
            }

            return true;
        }

        /// <summary>
        /// Applies the same two gates as CheckRecProperties_AlarmMode, then also requires that the
        /// face camera's data has a nonzero BestShot.
        /// </summary>
        public bool CheckRecProperties_BestShot(RecProperties recProp, int ch)
        {
            int camKind = 0;
            recProp.GetValue(488, ch, ref camKind);

            if (camKind == 0)
            {
                // 空の場合は対象外
                return false;
            }

            int camKindFace = this.CamData.Convert_NormalCamToFaceCam(camKind);
            if (camKindFace == 0)
            {
                // 通常ｶﾒﾗの場合は対象外
                return false;
            }

            // The lookup result is used directly. The face-camera kind from the conversion is
            // expected to have an entry here.
            CameraData camData = this.CamData.SearchCameraData(camKindFace);

            if (camData.BestShot == 0)
            {
                // 未サポートの場合は対象外
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applies the same gates as CheckRecProperties_BestShot but accepts only BestShot equal to
        /// 1. For example, BestShot 2 passes that method but fails this one.
        /// </summary>
        public bool CheckRecProperties_BestShot_UniS(RecProperties recProp, int ch)
        {
            int camKind = 0;
            recProp.GetValue(488, ch, ref camKind);

            if (camKind == 0)
            {
                // 空の場合は対象外
                return false;
            }

            int camKindFace = this.CamData.Convert_NormalCamToFaceCam(camKind);
            if (camKindFace == 0)
            {
                // 通常ｶﾒﾗの場合は対象外
                return false;
            }

            CameraData camData = this.CamData.SearchCameraData(camKindFace);

            // Any value other than exactly 1, including 0, returns false.
            if (camData.BestShot == 1)
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
