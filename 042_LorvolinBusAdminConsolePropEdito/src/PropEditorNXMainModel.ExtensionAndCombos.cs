/*
 * Builds the row tables for the recording-extension pages. Each value is read from a RecProperties
 * object and paired with a localized title from GetWord. Each GetPageData_ method creates a fresh
 * PageDataDS, appends header and item rows in a fixed order, and returns it. Per-face and
 * per-camera items store one List as the row's Value, where list position i matches face or camera
 * index i. The private Make helpers fill a row's SelectedRange with combo choices, its Value with
 * the current setting, or its TextProp. The public Make...ComboData methods build choice lists
 * from bit masks, option lists or resolution strings.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditorNX
{
    /// <summary>
    /// (主に)表示部（ページ）に表示するデータを管理するクラス
    /// </summary>
    public partial class PropEditorNXMainModel
    {
        /// <summary>
        /// PageData作成 録画拡張 業務
        /// </summary>
        /// <param name="recProp">録画設定プロパティ</param>
        /// <returns>PageData</returns>
        public PageDataDS GetPageData_PageExtensionBusinessView(RecProperties recProp)
        {
            // DataTable設定
            PageDataDS pageDataDS = new PageDataDS();
            // Rows are appended in the order the code runs, so the four header rows come first and
            // each item row follows the header it belongs under. Moving a block reorders the
            // table. Per-face items read one value per face index and store the whole List<int> as
            // the row's Value.
            PageDataDS.PageDataDTRow dtRow;

            // Work
            List<int> ll = null;
            int iWork = 0;
            List<bool> lb = null;

            // ヘッダー行を追加
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            // Header rows carry only an ItemID and a Title from GetWord; no Value is set on them.
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.HEADER_REC_EXTEND_BUSINESS;
            dtRow.Title = this.GetWord((int)AcCommon.WORDID.PAGE_DATE);
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // ヘッダー行を追加
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.HEADER_REC_EXTEND_BASIC;
            dtRow.Title = this.GetWord((int)AcCommon.WORDID.PAGE_BASIC);
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // ヘッダー行を追加
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.HEADER_REC_EXTEND_CH;
            dtRow.Title = this.GetWord((int)AcCommon.WORDID.PAGE_CH);
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // ヘッダー行を追加
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.HEADER_REC_EXTEND_CH_ADDITION1;
            dtRow.Title = this.GetWord((int)AcCommon.WORDID.PAGE_CH_ADDITION1);
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // 録画ID
            ll = new List<int>();
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.RECORDING_ID;
            dtRow.Title = this.GetWord((int)AcCommon.WORDID.USED_CHANNEL_SETTING_REC_ID);
            // isListOnly is true here, so MakeComboData only fills SelectedRange and sets Value to
            // 0, and the trailing 0 index is ignored in that mode. The loop below then replaces
            // Value with one entry per face. For example, three faces whose IDs read 5, 0 and 2
            // give the row the Value [5, 0, 2].
            this.MakeComboData((int)PropertyListNX.PROPERTY_LIST_NX.PL_REC_ID_LIST, dtRow, recProp, false, true, 0);
            for (int i = 0; i < Define.RecFaceNum; ++i)
            {
                // iWork is reset to 0 before each read, so a face whose read leaves the ref
                // argument unchanged contributes 0 rather than the previous face's value.
                iWork = 0;
                recProp.GetValue((int)PropertyListNX.PROPERTY_LIST_NX.PL_REC_ID, i, ref iWork);
                ll.Add(iWork);
            }
            dtRow.Value = ll;
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // ライブロケーション
            ll = new List<int>();
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.LIVE_LOCATION;
            dtRow.Title = this.GetWord((int)AcCommon.WORDID.CHANNEL_SETTING_LIVE_LOC);
            this.MakeComboData((int)PropertyListNX.PROPERTY_LIST_NX.PL_LIVE_LOCATION, dtRow, recProp, false, true, 0);
            for (int i = 0; i < Define.RecFaceNum; ++i)
            {
                iWork = 0;
                recProp.GetValue((int)PropertyListNX.PROPERTY_LIST_NX.PL_LIVE_LOCATION, i, ref iWork);
                ll.Add(iWork);
            }
            dtRow.Value = ll;
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // 録画画質
            ll = new List<int>();
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.REC_IMAGE;
            dtRow.Title = this.GetWord((int)AcCommon.WORDID.USED_RECORD_SETTING_QUALITY);
            this.MakeComboData((int)PropertyListNX.PROPERTY_LIST_NX.PL_REC_IMAGE, dtRow, recProp, false, true, 0);
            for (int i = 0; i < Define.RecFaceNum; ++i)
            {
                iWork = 0;
                recProp.GetValue((int)PropertyListNX.PROPERTY_LIST_NX.PL_REC_IMAGE, i, ref iWork);
                ll.Add(iWork);
            }
            dtRow.Value = ll;
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // 固定サイズ設定
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.DATA_SIZE_TRANS;
            dtRow.Title = this.GetWord((int)AcCommon.WORDID.USED_SETTING_DATA_SIZE_TRANS);
            // Unlike the per-face items, this call passes isListOnly false with no index. The
            // row's Value is therefore the single current int that MakeComboData reads through the
            // scalar GetValue form.
            this.MakeComboData((int)PropertyListNX.PROPERTY_LIST_NX.PL_DATA_SIZE_TRANS, dtRow, recProp, false);
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // ヘッダー行を追加
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.HEADER_TRANS;
            dtRow.Title = this.GetWord((int)AcCommon.WORDID.STRING_ID_951);
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // 録画画質（送信）
            ll = new List<int>();
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            // Transmission image quality follows the same pattern as the recording items above: a
            // list-only combo, then a per-face List<int> as Value.
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.TRANS_IMAGE;
            dtRow.Title = this.GetWord((int)AcCommon.WORDID.USED_TRANS_SETTING_QUALITY);
            this.MakeComboData((int)PropertyListNX.PROPERTY_LIST_NX.PL_TRANS_IMAGE, dtRow, recProp, false, true, 0);
            for (int i = 0; i < Define.RecFaceNum; ++i)
            {
                iWork = 0;
                recProp.GetValue((int)PropertyListNX.PROPERTY_LIST_NX.PL_TRANS_IMAGE, i, ref iWork);
                ll.Add(iWork);
            }
            dtRow.Value = ll;
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // ライブロケーション（送信）
            ll = new List<int>();
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.TRANS_LIVE_LOCATION;
            dtRow.Title = this.GetWord((int)AcCommon.WORDID.USED_RECORD_SETTING_QUALITY);
            this.MakeComboData((int)PropertyListNX.PROPERTY_LIST_NX.PL_REC_IMAGE, dtRow, recProp, false, true, 0);
            for (int i = 0; i < Define.RecFaceNum; ++i)
            {
                iWork = 0;
                recProp.GetValue((int)PropertyListNX.PROPERTY_LIST_NX.PL_REC_IMAGE, i, ref iWork);
                ll.Add(iWork);
            }
            dtRow.Value = ll;
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // Builds one flag per face for the switch-timing row. A face stays true when its
            // camera number resolves to CameraData, or when the number is 0 and nothing is found.
            // A nonzero number with no matching camera data sets the flag false. For example,
            // camera numbers 0, 7 and 3 where only 3 is known give [true, false, true].
            lb = new List<bool>();
            for (int i = 0; i < Define.RecFaceNum; ++i)
            {
                lb.Add(true);
                recProp.GetValue((int)PropertyListNX.PROPERTY_LIST_NX.PL_CAM_NO, i, ref iWork);
                CameraData camData = this.CamData.SearchCameraData(iWork);
                if (camData == null)
                {
                    if (iWork == 0)
                    {
                        //続行
                    }
                    else
                    {
                        lb[i] = false;
                    }
                }
            }

            // 送信映像切り替えタイミング
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            // This row has no Title; only the bool list built above is stored as its Value.
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.TRANS_SWITCH_TIMING;
            dtRow.Value = lb;
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // The extra header and the high-image-mode combo are added together and only when the
            // mode is supported, so the header never appears without its item. The combo reads its
            // scalar current value because isListOnly is false.
            if (this.IsSupportedHighImageMode() == true)
            {
                // ヘッダー行を追加
                dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
                dtRow.ItemID = (int)PageDataDS.DATAITEMID.HEADER_REC_EXTEND_OTHERS;
                dtRow.Title = this.GetWord((int)AcCommon.WORDID.PAGE_OTHERS);
                pageDataDS.PageDataDT.Rows.Add(dtRow);

                // 特殊画像モード
                dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
                dtRow.ItemID = (int)PageDataDS.DATAITEMID.HIGH_IMAGE_MODE;
                dtRow.Title = this.GetWord((int)AcCommon.WORDID.REC_SETTING_COMBINE_SIZE);
                this.MakeComboData((int)PropertyListNX.PROPERTY_LIST_NX.PL_HIGH_IMAGE_MODE, dtRow, recProp, false);
                pageDataDS.PageDataDT.Rows.Add(dtRow);
            }

            return pageDataDS;
        }

        /// <summary>
        /// PageData作成 録画拡張 セキュリティ
        /// </summary>
        /// <param name="recProp">録画設定プロパティ</param>
        /// <returns>PageData</returns>
        public PageDataDS GetPageData_PageExtensionSecurityView(RecProperties recProp)
        {
            // DataTable設定
            PageDataDS pageDataDS = new PageDataDS();
            // Builds the security page: a header, the authentication-mode combo with its scalar
            // current value, and the certificate ID as an int plus its TextProperty. The TSL rows
            // are added only when IsSupportedExtSecTSL returns true. The CRL row additionally
            // needs IsSupportedExtSecTSL13.
            PageDataDS.PageDataDTRow dtRow;

            // Work
            int iWork = 0;

            // ヘッダー行を追加
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.HEADER_REC_EXTEND_SECURITY;
            dtRow.Title = this.GetWord((int)AcCommon.WORDID.PAGE_SECURITY);
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // 認証モード
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.AUTH_MODE;
            dtRow.Title = this.GetWord((int)AcCommon.WORDID.PAGE_AUTH_MODE);
            this.MakeComboData((int)PropertyListNX.PROPERTY_LIST_NX.PL_SECURITY_MODE, dtRow, recProp, false);
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // 証明書ID
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.AUTH_CERTIFICATE_ID;
            dtRow.Title = this.GetWord((int)AcCommon.WORDID.PAGE_SECURITY_CERTIFICATE_ID);
            recProp.GetValue((int)PropertyListNX.PROPERTY_LIST_NX.PL_CERTIFICATE_ID, ref iWork);
            dtRow.Value = iWork;
            // MakeTextProp runs after Value is set and throws if the text property cannot be read.
            // In that case this row is never added and the method ends with that exception.
            this.MakeTextProp((int)PropertyListNX.PROPERTY_LIST_NX.PL_CERTIFICATE_ID, dtRow, recProp);
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // TSL管理
            if (this.IsSupportedExtSecTSL() == true)
            {
                dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
                dtRow.ItemID = (int)PageDataDS.DATAITEMID.AUTH_TSL_MANAGEMENT;
                dtRow.Title = this.GetWord((int)AcCommon.WORDID.PAGE_SECURITY_TSL_MANAGEMENT);
                // The TSL-related rows read the same PL_MANAGE_TSL_CERT property at indexes 1, 2
                // and 3 respectively. Each is stored as a plain int Value with no choice list and
                // no TextProp.
                recProp.GetValue((int)PropertyListNX.PROPERTY_LIST_NX.PL_MANAGE_TSL_CERT, 1, ref iWork);
                dtRow.Value = iWork;
                pageDataDS.PageDataDT.Rows.Add(dtRow);

                // OCSP確認
                dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
                dtRow.ItemID = (int)PageDataDS.DATAITEMID.AUTH_OCSP_CONFIRMATION;
                dtRow.Title = this.GetWord((int)AcCommon.WORDID.PAGE_SECURITY_OCSP_CONFIRMATION);
                recProp.GetValue((int)PropertyListNX.PROPERTY_LIST_NX.PL_MANAGE_TSL_CERT, 2, ref iWork);
                dtRow.Value = iWork;
                pageDataDS.PageDataDT.Rows.Add(dtRow);

                // CRL確認
                if (this.IsSupportedExtSecTSL13() == true)
                {
                    dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
                    dtRow.ItemID = (int)PageDataDS.DATAITEMID.AUTH_CRL_CONFIRMATION;
                    dtRow.Title = this.GetWord((int)AcCommon.WORDID.PAGE_SECURITY_CRL_CONFIRMATION);
                    recProp.GetValue((int)PropertyListNX.PROPERTY_LIST_NX.PL_MANAGE_TSL_CERT, 3, ref iWork);
                    dtRow.Value = iWork;
                    pageDataDS.PageDataDT.Rows.Add(dtRow);
                }
            }

            return pageDataDS;
        }

        /// <summary>
        /// PageData作成 録画拡張 接続先クロスカメラ
        /// </summary>
        /// <param name="recProp">録画設定プロパティ</param>
        /// <returns>PageData</returns>
        public PageDataDS GetPageData_PageExtensionConnectView(RecProperties recProp)
        {
            // DataTable設定
            PageDataDS pageDataDS = new PageDataDS();
            // Gathers camera data for every camera index first, then emits rows for the header,
            // model name, IP address, security mode and port, followed by two flag rows. Every
            // list in this method is built for indexes 0..RecCamNum-1, so list position i matches
            // camera i across all rows.
            PageDataDS.PageDataDTRow dtRow;

            // Work
            List<CameraData> clCamData = null;
            List<string> ls = null;
            List<bool> lb1 = null;
            List<bool> lb2 = null;
            Dictionary<int, bool> dicSuppotedCamera = new Dictionary<int, bool>();
            string strWork = string.Empty;
            List<int> lI = null;
            int iWork = 0;

            // カメラデータ取得
            clCamData = new List<CameraData>();
            lb1 = new List<bool>();
            lb2 = new List<bool>();
            // One pass fills three parallel lists. The first holds the CameraData found for the
            // index. The second holds a flag from bit value 1 of that camera's Security field,
            // which is false when nothing is hit. The third holds a flag that is true only when AI
            // cameras are supported and the index's PL_FD_PRIORITY reads above 0. For example,
            // Security 5 gives true because 5 & 1 is 1.
            for (int i = 0; i < Define.RecCamNum; ++i)
            {
                CameraData camData = null;
                bool isSpStream = false;
                bool isHit = GetCameraDataForRecProp(recProp, i, ref camData, ref isSpStream);
                clCamData.Add(camData);
                dicSuppotedCamera.Add(i, isSpStream);

                if (isHit == true)
                {
                    bool blWork = false;
                    if ((camData.Security & 1) == 1)
                    {
                        blWork = true;
                    }
                    lb1.Add(blWork);
                }
                else
                {
                    lb1.Add(false);
                }

                // AIカメラであるか
                lb2.Add(false);
                if (this.IsSupportedAICamera() == true)
                {
                    int iTmp = 0;
                    recProp.GetValue((int)PropertyListNX.PROPERTY_LIST_NX.PL_FD_PRIORITY, i, ref iTmp);
                    if (iTmp > 0)
                    {
                        lb2[i] = true;
                    }
                }
            }

            // ヘッダー行を追加
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.HEADER_REC_EXTEND_CONNECT;
            dtRow.Title = this.GetWord((int)AcCommon.WORDID.CONNECTED_DEVICE_LIST);
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // 機種名
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.CONNECTED_MODEL_NAME;
            dtRow.Title = this.GetWord((int)AcCommon.WORDID.MODEL_NAME);
            ls = new List<string>();
            // Reads ModelName from every collected entry, so this relies on
            // GetCameraDataForRecProp having set camData for each index, whether or not it
            // reported a hit.
            for (int i = 0; i < Define.RecCamNum; ++i)
            {
                ls.Add(clCamData[i].ModelName);
            }
            dtRow.Value = ls;
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // IPAddress
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.CONNECTED_IP_ADDRESS;
            dtRow.Title = this.GetWord((int)AcCommon.WORDID.USED_PROPERTY_SETTING_ADDRESS);
            ls = new List<string>();
            for (int i = 0; i < Define.RecCamNum; ++i)
            {
                // Camera addresses come straight from the recording properties at index i, not
                // from the CameraData gathered above.
                recProp.GetValue((int)PropertyListNX.PROPERTY_LIST_NX.PL_IP_ADDR, i, ref strWork);
                ls.Add(strWork);
            }
            dtRow.Value = ls;
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // セキュリティモード
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.CONNECTED_SECURITY_MODE;
            dtRow.Title = this.GetWord((int)AcCommon.WORDID.PAGE_AUTH_MODE);
            // No index is passed, so the combo only supplies the choice list. Its default Value is
            // replaced by the per-camera auth-method list built next.
            this.MakeComboData((int)PropertyListNX.PROPERTY_LIST_NX.PL_PSM_AUTH_METHOD, dtRow, recProp, false, true);
            lI = new List<int>();
            for (int i = 0; i < Define.RecCamNum; ++i)
            {
                recProp.GetValue((int)PropertyListNX.PROPERTY_LIST_NX.PL_PSM_AUTH_METHOD, i, ref iWork);
                lI.Add(iWork);
            }
            dtRow.Value = lI;
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // ポート番号
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.CONNECTED_PORT_NO;
            dtRow.Title = this.GetWord((int)AcCommon.WORDID.PORT_NO);
            lI = new List<int>();
            for (int i = 0; i < Define.RecCamNum; ++i)
            {
                recProp.GetValue((int)PropertyListNX.PROPERTY_LIST_NX.PL_PORT_NO, i, ref iWork);
                lI.Add(iWork);
            }
            dtRow.Value = lI;
            // Port number keeps a per-camera int list as Value. It also carries the single
            // TextProperty for PL_PORT_NO, which is read without an index and so is shared by all
            // cameras in the row.
            this.MakeTextProp((int)PropertyListNX.PROPERTY_LIST_NX.PL_PORT_NO, dtRow, recProp);
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // VCAトリガー記録時間
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.CONNECTED_VCA_TRIG_REC_TIME;
            // This row and the next have no Title. They pass the Security-bit flags and the
            // AI-camera flags to the page as bool lists, one entry per camera.
            dtRow.Value = lb1;
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // 対象項目のReadOnly用情報
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.CAM_DATA_DELETE;
            dtRow.Value = lb2;
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            return pageDataDS;
        }

        /// <summary>
        /// PageData作成 録画拡張 暗号化
        /// </summary>
        /// <param name="recProp">録画設定プロパティ</param>
        /// <returns>PageData</returns>
        public PageDataDS GetPageData_PageExtensionEncryptView(RecProperties recProp)
        {
            // DataTable設定
            PageDataDS pageDataDS = new PageDataDS();
            // Follows the same gathering pattern as the connect page, with different Security
            // bits. Bit value 4 feeds the read-only flags in lb1. Bit value 16 feeds lb2, which
            // decides whether a per-camera note is shown. The rows are: encryption header,
            // password text, two headers, model names, addresses, audio-encoding text, the
            // algorithm combo, the read-only flags and the note list.
            PageDataDS.PageDataDTRow dtRow;

            // Work
            List<CameraData> clCamData = null;
            List<string> ls = null;
            List<bool> lb1 = null;
            Dictionary<int, bool> dicSuppotedCamera = new Dictionary<int, bool>();
            string strWork = string.Empty;
            List<int> lI = null;
            int iWork = 0;
            // lb2 is allocated here rather than beside lb1, but both lists receive exactly one
            // entry per camera index on every path through the loop.
            List<bool> lb2 = new List<bool>();

            // カメラデータ取得
            clCamData = new List<CameraData>();
            lb1 = new List<bool>();
            for (int i = 0; i < Define.RecCamNum; ++i)
            {
                CameraData camData = null;
                bool isSpStream = false;
                // When isHit is false the Security bits are not consulted, and both flags for that
                // camera are false.
                bool isHit = GetCameraDataForRecProp(recProp, i, ref camData, ref isSpStream);

                clCamData.Add(camData);
                dicSuppotedCamera.Add(i, isSpStream);

                if (isHit == true)
                {
                    bool blWork = false;
                    // Security 20 (16 + 4) gives true for both flags. Security 16 alone gives lb1
                    // false and lb2 true.
                    if ((camData.Security & 4) == 4)
                    {
                        blWork = true;
                    }
                    lb1.Add(blWork);

                    if ((camData.Security & 16) == 16)
                    {
                        lb2.Add(true);
                    }
                    else
                    {
                        lb2.Add(false);
                    }
                }
                else
                {
                    lb1.Add(false);
                    lb2.Add(false);
                }
            }

            // ヘッダー行を追加
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.HEADER_REC_EXTEND_ENCRYPT;
            dtRow.Title = this.GetWord((int)AcCommon.WORDID.PAGE_RECORD_ENCRYPT);
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // パスワード
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.RECORD_PASSWORD;
            dtRow.Title = this.GetWord((int)AcCommon.WORDID.PAGE_RECORD_PASSWORD);
            // The password is read as a single string, not per camera, and MakeTextProp then
            // attaches its TextProperty. A nonzero result there throws before the row is added.
            recProp.GetValue((int)PropertyListNX.PROPERTY_LIST_NX.PL_RECORD_PASSWORD, ref strWork);
            dtRow.Value = strWork;
            this.MakeTextProp((int)PropertyListNX.PROPERTY_LIST_NX.PL_RECORD_PASSWORD, dtRow, recProp);
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // ヘッダー行を追加
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.HEADER_REC_EXTEND_ENCRYPT_TARGET;
            dtRow.Title = this.GetWord((int)AcCommon.WORDID.PAGE_RECORD_ENCRYPT_TARGET);
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // ヘッダー行を追加
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.HEADER_REC_EXTEND_ENCRYPT_CONNECT;
            dtRow.Title = this.GetWord((int)AcCommon.WORDID.CONNECTED_DEVICE_LIST);
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // 機種名
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.CONNECTED_ENCRYPT_MODEL_NAME;
            dtRow.Title = this.GetWord((int)AcCommon.WORDID.MODEL_NAME);
            ls = new List<string>();
            for (int i = 0; i < Define.RecCamNum; ++i)
            {
                ls.Add(clCamData[i].ModelName);
            }
            dtRow.Value = ls;
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // IPAddress
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.CONNECTED_ENCRYPT_IP_ADDRESS;
            dtRow.Title = this.GetWord((int)AcCommon.WORDID.USED_PROPERTY_SETTING_ADDRESS);
            ls = new List<string>();
            for (int i = 0; i < Define.RecCamNum; ++i)
            {
                recProp.GetValue((int)PropertyListNX.PROPERTY_LIST_NX.PL_IP_ADDR, i, ref strWork);
                ls.Add(strWork);
            }
            dtRow.Value = ls;
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // サポート音声
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.CONNECTED_AUDIO_ENCODE;
            dtRow.Title = this.GetWord((int)AcCommon.WORDID.AUDIO_ENCODE);
            ls = new List<string>();
            for (int i = 0; i < Define.RecCamNum; ++i)
            {
                // Microphone models get an empty audio-encoding cell. Every other model shows the
                // word returned for its Compression value.
                if (CamData.IsMicrophone_DispModelName(clCamData[i].ModelNameDisp) == true)
                {
                    ls.Add(string.Empty);
                }
                else
                {
                    ls.Add(PropEditorCameraData.GetCompressionWord(clCamData[i].Compression));
                }
            }
            dtRow.Value = ls;
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // アルゴリズム
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.CONNECTED_ENCRYPT_ALGORITHM;
            dtRow.Title = this.GetWord((int)AcCommon.WORDID.PAGE_RECORD_ALGORITHM);
            // isListOnly is true, so only the algorithm choices are taken from here. The
            // per-camera list built below becomes the Value.
            this.MakeComboData((int)PropertyListNX.PROPERTY_LIST_NX.PL_ENCRYPT_ALGORITHM, dtRow, recProp, false, true);
            lI = new List<int>();
            for (int i = 0; i < Define.RecCamNum; ++i)
            {
                recProp.GetValue((int)PropertyListNX.PROPERTY_LIST_NX.PL_ENCRYPT_ALGORITHM, i, ref iWork);
                lI.Add(iWork);
            }
            dtRow.Value = lI;
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // 対象項目のReadOnly用情報
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.CONNECTED_ENCRYPT_CAM_DATA_DELETE;
            dtRow.Value = lb1;
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            // 文言
            List<string> lsWord = new List<string>();
            dtRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            dtRow.ItemID = (int)PageDataDS.DATAITEMID.CONNECTED_ENCRYPT_WORD;
            // A note appears for camera i only when its lb2 flag is set and its
            // PL_CAM_ENCRYPT_ALGORITHM reads 3. Every other case adds an empty string, keeping one
            // entry per camera. For example, flags [true, true, false] with reads 3 and 1 give
            // [note, "", ""]; the third camera's algorithm is never read.
            for (int i = 0; i < Define.RecCamNum; ++i)
            {
                bool blIsAes256 = lb2[i];
                if (blIsAes256 == true)
                {
                    recProp.GetValue((int)PropertyListNX.PROPERTY_LIST_NX.PL_CAM_ENCRYPT_ALGORITHM, i, ref iWork);

                    if (iWork == 3)
                    {
                        lsWord.Add(GetWord((int)AcCommon.WORDID.PAGE_AES256_NOT_SUPPORTED));
                    }
                    else
                    {
                        lsWord.Add(string.Empty);
                    }
                }
                else
                {
                    lsWord.Add(string.Empty);
                }
            }
            dtRow.Value = lsWord;
            pageDataDS.PageDataDT.Rows.Add(dtRow);

            return pageDataDS;
        }

        /// <summary>
        /// Combo作成
        /// </summary>
        /// <param name="comboIdx">Combo Idx</param>
        /// <param name="row">DataRow</param>
        /// <param name="recProp">RecProp</param>
        /// <param name="isBool">BoolかInt</param>
        /// <param name="isListOnly">true:リストのみ作る</param>
        private void MakeComboData(int comboIdx, PageDataDS.PageDataDTRow row, RecProperties recProp, bool isBool, bool isListOnly = false, int _iIdx = -1, int _iIdx2 = -1)
        {
            // Fills SelectedRange with one ComboItemInfo per option returned by GetOption, in that
            // order, then sets Value. GetOption must produce a non-null array, since its Length is
            // read directly. An empty array yields an empty choice list.
            int[] aryOption = null;
            ComboItemInfo tmpItem;

            // 参照するオプションを選定して表示
            List<ComboItemInfo> listSelected = new List<ComboItemInfo>();
            recProp.GetOption(comboIdx, ref aryOption);
            for (int i = 0; i < aryOption.Length; i++)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = aryOption[i];
                // Each option number serves both as the stored item value and as the key for its
                // display text. For example, option 2 becomes Value 2 with GetString(comboIdx, 2)
                // as its text.
                tmpItem.ValueString = recProp.GetString(comboIdx, aryOption[i]);
                listSelected.Add(tmpItem);
            }
            row.SelectedRange = listSelected;

            // 初期値
            if (isBool)
            {
                // With isListOnly true no value is read: a bool row gets true and an int row gets
                // 0. Every list-only caller in this document then overwrites Value with its own
                // list. The bool branch has no index handling and reads only the scalar form.
                bool blValue = true;
                if (isListOnly == false)
                {
                    recProp.GetValue(comboIdx, ref blValue);
                }
                row.Value = blValue;
            }
            else
            {
                int curIdx = 0;
                if (isListOnly == false)
                {
                    // The index arguments pick the GetValue overload. An _iIdx below 0 reads the
                    // scalar property. A valid _iIdx with _iIdx2 below 0 reads one indexed
                    // element, and both valid read a two-index element. For example, _iIdx 2 with
                    // _iIdx2 -1 calls GetValue(comboIdx, 2, ref curIdx).
                    if (_iIdx < 0)
                    {
                        recProp.GetValue(comboIdx, ref curIdx);
                    }
                    else if (_iIdx2 < 0)
                    {
                        recProp.GetValue(comboIdx, _iIdx, ref curIdx);
                    }
                    else
                    {
                        recProp.GetValue(comboIdx, _iIdx, _iIdx2, ref curIdx);
                    }
                }
                row.Value = curIdx;
            }
        }

        /// <summary>
        /// Text作成
        /// </summary>
        /// <param name="textIdx">Text Idx</param>
        /// <param name="row">DataRow</param>
        /// <param name="recProp">RecProp</param>
        /// <param name="isText">TextかInt</param>
        private void MakeTextData(int textIdx, PageDataDS.PageDataDTRow row, RecProperties recProp, bool isText, int _iIdx = -1, int _iIdx2 = -1)
        {
            // 参照するテキストを選定して表示
            if (isText)
            {
                // isText picks a string or int Value. The string form supports at most one index
                // and ignores _iIdx2. The int form uses the same three-way index selection as
                // MakeComboData. Nothing here sets SelectedRange or TextProp.
                string strWork = string.Empty;
                if (_iIdx < 0)
                {
                    recProp.GetValue(textIdx, ref strWork);
                }
                else
                {
                    recProp.GetValue(textIdx, _iIdx, ref strWork);
                }
                row.Value = strWork;
            }
            else
            {
                int iWork = 0;
                if (_iIdx < 0)
                {
                    recProp.GetValue(textIdx, ref iWork);
                }
                else if (_iIdx2 < 0)
                {
                    recProp.GetValue(textIdx, _iIdx, ref iWork);
                }
                else
                {
                    recProp.GetValue(textIdx, _iIdx, _iIdx2, ref iWork);
                }
                row.Value = iWork;
            }
        }

        /// <summary>
        /// CheckBox作成
        /// </summary>
        /// <param name="chkboxIdx">CheckBox Idx</param>
        /// <param name="row">DataRow</param>
        /// <param name="recProp">RecProp</param>
        /// <param name="isBool">BoolかInt</param>
        private void MakeCheckBoxData(int chkboxIdx, PageDataDS.PageDataDTRow row, RecProperties recProp, bool isBool, int _iIdx = -1, int _iIdx2 = -1)
        {
            // 参照するチェックを選定して表示
            if (isBool)
            {
                // Uses the same index selection as MakeComboData, but both branches always read a
                // value. The bool default true and the int default 0 remain only if GetValue
                // leaves the ref argument unchanged.
                bool blValue = true;
                if (_iIdx < 0)
                {
                    recProp.GetValue(chkboxIdx, ref blValue);
                }
                else if (_iIdx2 < 0)
                {
                    recProp.GetValue(chkboxIdx, _iIdx, ref blValue);
                }
                else
                {
                    recProp.GetValue(chkboxIdx, _iIdx, _iIdx2, ref blValue);
                }
                row.Value = blValue;
            }
            else
            {
                int curIdx = 0;
                if (_iIdx < 0)
                {
                    recProp.GetValue(chkboxIdx, ref curIdx);
                }
                else if (_iIdx2 < 0)
                {
                    recProp.GetValue(chkboxIdx, _iIdx, ref curIdx);
                }
                else
                {
                    recProp.GetValue(chkboxIdx, _iIdx, _iIdx2, ref curIdx);
                }
                row.Value = curIdx;
            }
        }

        /// <summary>Byteデータ作成</summary>
        /// <param name="binIdx">対象Idx</param>
        /// <param name="row">DataRow</param>
        /// <param name="recProp">RecProp</param>
        private void MakeByteArray(int binIdx, PageDataDS.PageDataDTRow row, RecProperties recProp, int _iIdx = -1)
        {
            // 参照するテキストを選定して表示
            byte[] aryBuf = new byte[4];
            // aryWork starts as the 4-byte buffer. Because it is passed by ref, GetValue may
            // replace it with a different array, and Value receives whichever array aryWork refers
            // to afterwards.
            byte[] aryWork = aryBuf;
            if (_iIdx < 0)
            {
                recProp.GetValue(binIdx, ref aryWork);
            }
            else
            {
                recProp.GetValue(binIdx, _iIdx, ref aryWork);
            }
            row.Value = aryWork;
        }

        /// <summary>Byteデータ作成</summary>
        /// <param name="binIdx">対象Idx</param>
        /// <param name="row">DataRow</param>
        /// <param name="recProp">RecProp</param>
        private void MakeByteArrayLengthSpecification(int binIdx, PageDataDS.PageDataDTRow row, RecProperties recProp, int length, int _iIdx = -1)
        {
            // 参照するテキストを選定して表示
            byte[] aryBuf = new byte[length];
            // New byte arrays already start zeroed, so this loop leaves the buffer as it was. A
            // length of 0 gives an empty buffer, and a negative length throws at the allocation
            // above before any read.
            for (int i = 0; i < length; i++ )
            {
                aryBuf[i] = 0;
            }

            if (_iIdx < 0)
            {
                recProp.GetValue(binIdx, ref aryBuf);
            }
            else
            {
                recProp.GetValue(binIdx, _iIdx, ref aryBuf);
            }
            row.Value = aryBuf;
        }

        /// <summary>TextProperty作成</summary>
        /// <param name="_iProp">TextProperty Idx</param>
        /// <param name="row">DataRow</param>
        /// <param name="recProp">RecProp</param>
        private void MakeTextProp(int _iProp, PageDataDS.PageDataDTRow row, RecProperties recProp)
        {
            // テキストプロパティ取得
            TextProperty tp = new TextProperty();
            // Any nonzero return code is treated as failure: an exception is thrown and the row's
            // TextProp is left unset. Callers set Value before calling this, so on failure the
            // partly built row is never added to the table.
            int ret = recProp.GetTextProperty(_iProp, ref tp);
            if (ret != 0)
            {
                throw new Exception("MakeTextProp");
            }

            row.TextProp = tp;
        }

        /// <summary>
        /// 使用出来るモデルのデータを作成
        /// </summary>
        /// <param name="row">DataRow</param>
        private void MakeModelComboData(PageDataDS.PageDataDTRow row)
        {
            // サポートしているカメラのみ
            ComboItemInfo tmpItem;
            List<ComboItemInfo> listSelected = new List<ComboItemInfo>();
            // Only supported-camera entries with Index at most 10000 become choices, in list
            // order. Index becomes the item value and ModelName its text. Value is not set here.
            foreach(SupportCameraData data in this.CamData.SupportCamDataList)
            {
                if(data.Index <= 10000)
                {
                    tmpItem = new ComboItemInfo();
                    tmpItem.Value = data.Index;
                    tmpItem.ValueString = data.ModelName;
                    listSelected.Add(tmpItem);
                }
            }
            row.SelectedRange = listSelected;
        }

        /// <summary>
        /// 圧縮機能対応のデータを作成
        /// </summary>
        /// <param name="row">DataRow</param>
        /// <param name="compressMode">圧縮機能ビット</param>
        /// <param name="needSpace">ブランク有無</param>
        public void MakeCompressComboData(PageDataDS.PageDataDTRow row, int compressMode, bool needSpace)
        {
            // サポートしているカメラのみ
            ComboItemInfo tmpItem;
            List<ComboItemInfo> listSelected = new List<ComboItemInfo>();
            // Bits are tested in a fixed display order regardless of bit weight: H.265 variants
            // first, then H.264, then M-JPEG. For example, compressMode 560 (512 + 32 + 16) yields
            // H.265(3), H.264(1), H.264(3).
            if ((compressMode & 256) == 256)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = 256;
                tmpItem.ValueString = "H.265(1)";
                listSelected.Add(tmpItem);
            }
            if ((compressMode & 512) == 512)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = 512;
                tmpItem.ValueString = "H.265(3)";
                listSelected.Add(tmpItem);
            }
            if ((compressMode & 1024) == 1024)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = 1024;
                tmpItem.ValueString = "H.265(4)";
                listSelected.Add(tmpItem);
            }
            if ((compressMode & 16) == 16)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = 16;
                tmpItem.ValueString = "H.264(1)";
                listSelected.Add(tmpItem);
            }
            if ((compressMode & 32) == 32)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = 32;
                tmpItem.ValueString = "H.264(3)";
                listSelected.Add(tmpItem);
            }
            if ((compressMode & 64) == 64)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = 64;
                tmpItem.ValueString = "H.264(4)";
                listSelected.Add(tmpItem);
            }
            if ((compressMode & 1) == 1)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = 1;
                tmpItem.ValueString = "M-JPEG";
                listSelected.Add(tmpItem);
            }

            // A blank item with value 0 is appended last when the caller asks for it, and also
            // when no bit matched, so the list is never empty. compressMode 0 with needSpace false
            // still yields one blank item.
            if (needSpace == true || listSelected.Count <= 0)
            {
                //ブランクを含む
                tmpItem = new ComboItemInfo();
                tmpItem.Value = 0;
                tmpItem.ValueString = string.Empty;
                listSelected.Add(tmpItem);
            }

            row.SelectedRange = listSelected;
        }

        /// <summary>
        /// オプション機能対応のデータを作成(一覧用)
        /// </summary>
        /// <param name="row">DataRow</param>
        /// <param name="option">オプション機能ビット</param>
        public void MakeOptionComboDataAllLine(PageDataDS.PageDataDTRow row, int option)
        {
            // ※ PL_CAM_OPTION CAM_OPTION_T
            // サポートしているカメラのみ
            ComboItemInfo tmpItem;
            List<ComboItemInfo> listSelected = new List<ComboItemInfo>();
            // Each set bit adds one item whose value is the bit itself, in the order written here
            // rather than by bit weight. For example, option 11 (8 + 2 + 1) yields (4PTZ), (DP),
            // (P). Bit value 32768 and bits above 262144 are not tested, so they add nothing.
            if ((option & 16) == 16)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = 16;
                tmpItem.ValueString = "(1PTZ)";
                listSelected.Add(tmpItem);
            }
            if ((option & 8) == 8)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = 8;
                tmpItem.ValueString = "(4PTZ)";
                listSelected.Add(tmpItem);
            }
            if ((option & 1) == 1)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = 1;
                tmpItem.ValueString = "(DP)";
                listSelected.Add(tmpItem);
            }
            if ((option & 4) == 4)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = 4;
                tmpItem.ValueString = "(FE)";
                listSelected.Add(tmpItem);
            }
            if ((option & 128) == 128)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = 128;
                tmpItem.ValueString = "(FE+4PTZ)";
                listSelected.Add(tmpItem);
            }
            if ((option & 32) == 32)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = 32;
                tmpItem.ValueString = "(FE+DP)";
                listSelected.Add(tmpItem);
            }
            if ((option & 64) == 64)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = 64;
                tmpItem.ValueString = "(FE+P)";
                listSelected.Add(tmpItem);
            }
            if ((option & 2) == 2)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = 2;
                tmpItem.ValueString = "(P)";
                listSelected.Add(tmpItem);
            }
            if ((option & 256) == 256)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = 256;
                tmpItem.ValueString = "-1";
                listSelected.Add(tmpItem);
            }
            if ((option & 512) == 512)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = 512;
                tmpItem.ValueString = "-2";
                listSelected.Add(tmpItem);
            }
            if ((option & 1024) == 1024)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = 1024;
                tmpItem.ValueString = "-3";
                listSelected.Add(tmpItem);
            }
            if ((option & 2048) == 2048)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = 2048;
                tmpItem.ValueString = "-4";
                listSelected.Add(tmpItem);
            }
            // Bit 4096 adds an item with empty text, so its display matches the blank entry while
            // its value stays 4096.
            if ((option & 4096) == 4096)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = 4096;
                tmpItem.ValueString = "";
                listSelected.Add(tmpItem);
            }
            if ((option & 8192) == 8192)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = 8192;
                tmpItem.ValueString = "(R48)";
                listSelected.Add(tmpItem);
            }
            if ((option & 16384) == 16384)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = 16384;
                tmpItem.ValueString = "(30IPS)";
                listSelected.Add(tmpItem);
            }
            if ((option & 65536) == 65536)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = 65536;
                tmpItem.ValueString = "(Old)";
                listSelected.Add(tmpItem);
            }
            if ((option & 131072) == 131072)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = 131072;
                tmpItem.ValueString = "(St1Only)";
                listSelected.Add(tmpItem);
            }
            if ((option & 262144) == 262144)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = 262144;
                tmpItem.ValueString = "(Unknown)";
                listSelected.Add(tmpItem);
            }

            // Unlike MakeCompressComboData there is no needSpace flag. The blank value-0 item is
            // added only when no tested bit matched.
            if (listSelected.Count <= 0)
            {
                //ブランク
                tmpItem = new ComboItemInfo();
                tmpItem.Value = 0;
                tmpItem.ValueString = string.Empty;
                listSelected.Add(tmpItem);
            }

            row.SelectedRange = listSelected;
        }

        /// <summary>
        /// オプション機能対応のデータを作成
        /// </summary>
        /// <param name="row">DataRow</param>
        /// <param name="optionList">オプション機能リスト</param>
        public void MakeOptionComboData(PageDataDS.PageDataDTRow row, List<int> optionList)
        {
            // ※ PL_CAM_OPTION CAM_OPTION_T
            // サポートしているカメラのみ
            ComboItemInfo tmpItem;
            List<ComboItemInfo> listSelected = new List<ComboItemInfo>();
            // Items follow optionList order, duplicates included, with text from GetOptionWord. A
            // null optionList throws at the foreach, and an empty one yields only the blank item
            // below.
            foreach(int option in optionList)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = option;
                tmpItem.ValueString = PropEditorCameraData.GetOptionWord(option);
                listSelected.Add(tmpItem);
            }

            if (listSelected.Count <= 0)
            {
                //ブランク
                tmpItem = new ComboItemInfo();
                tmpItem.Value = 0;
                tmpItem.ValueString = string.Empty;
                listSelected.Add(tmpItem);
            }

            row.SelectedRange = listSelected;
        }

        /// <summary>
        /// 認証方式のデータを作成
        /// </summary>
        /// <param name="row">DataRow</param>
        /// <param name="initAuth">初期認証方式</param>
        public void MakeAuthModeComboData(PageDataDS.PageDataDTRow row, int initAuth)
        {
            // When initAuth is DEFAULT_ONLY the list holds just that item. Otherwise it holds ON,
            // ON_WITH_PUBLIC and then DEFAULT_ONLY as the trailing entry. Value is set to initAuth
            // unchanged, without checking that it matches one of the listed values.
            ComboItemInfo tmpItem;
            List<ComboItemInfo> listSelected = new List<ComboItemInfo>();

            //デフォルトのみ
            if (initAuth == (int)PropEditorCameraData.AuthList.DEFAULT_ONLY)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = (int)PropEditorCameraData.AuthList.DEFAULT_ONLY;
                tmpItem.ValueString = this.GetWord(PropEditorCameraData.GetWordID_Auth((int)PropEditorCameraData.AuthList.DEFAULT_ONLY));
                listSelected.Add(tmpItem);
            }
            //通常
            else
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = (int)PropEditorCameraData.AuthList.ON;
                tmpItem.ValueString = this.GetWord(PropEditorCameraData.GetWordID_Auth((int)PropEditorCameraData.AuthList.ON));
                listSelected.Add(tmpItem);

                tmpItem = new ComboItemInfo();
                tmpItem.Value = (int)PropEditorCameraData.AuthList.ON_WITH_PUBLIC;
                tmpItem.ValueString = this.GetWord(PropEditorCameraData.GetWordID_Auth((int)PropEditorCameraData.AuthList.ON_WITH_PUBLIC));
                listSelected.Add(tmpItem);

                //ブランク
                tmpItem = new ComboItemInfo();
                tmpItem.Value = (int)PropEditorCameraData.AuthList.DEFAULT_ONLY;
                tmpItem.ValueString = this.GetWord(PropEditorCameraData.GetWordID_Auth((int)PropEditorCameraData.AuthList.DEFAULT_ONLY));
                listSelected.Add(tmpItem);
            }

            row.SelectedRange = listSelected;
            row.Value = initAuth;

        }

        /// <summary>
        /// 解像度選択用コンボボックス
        /// </summary>
        /// <param name="row">DataRow</param>
        /// <param name="supportResol">対応解像度</param>
        public void MakeResolutionComboData(PageDataDS.PageDataDTRow row, string supportResol)
        {
            // ConvertResolution turns the resolution string into pairs. Each Key becomes an item
            // value, and each Value is used as a word ID for the display text; pair order is kept.
            // This method sets only SelectedRange, not Value.
            List<KeyValuePair<int, int>> resolList = RecordingSettingDataClass.ConvertResolution(supportResol);
            ComboItemInfo tmpItem;
            List<ComboItemInfo> listSelected = new List<ComboItemInfo>();

            foreach (KeyValuePair<int, int> kvp in resolList)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = kvp.Key;
                tmpItem.ValueString = this.GetWord(kvp.Value);
                listSelected.Add(tmpItem);
            }
            row.SelectedRange = listSelected;
        }
    }
}
