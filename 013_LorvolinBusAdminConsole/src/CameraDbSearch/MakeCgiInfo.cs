/*
 * Converts a camera model's stored settings into CGI parameter sets, and converts the values read
 * back from a camera into the same items. makeSendCgiData reads one t_models row and caches
 * layout, image-attribute, resolution, frame-rate and compression values taken from that row and
 * from the item dictionary. It then runs the handler registered for each comma-separated key found
 * in the row's columns from trans onward. Each handler adds parameter name/value pairs under a
 * t_category ID in one shared dictionary. makeSendCGIText turns that dictionary into one
 * query-style string per category, and diffSendCgiData can first reduce it to the values that
 * changed. getCameraCurrentValue works the other way: it loads values read from a camera, keyed as
 * in makeSETDATAList, back into the items, and several of its mappings are the inverse of a send
 * handler's mapping.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Lorvolin.Bus.AdminConsole.dbAccess;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;
using Lorvolin.Bus.AdminConsole.Common;

namespace Lorvolin.Bus.AdminConsole.CameraDbSearch
{
    /// <summary>
    /// One instance keeps state between calls. The cached model fields and the VMD-area category ID
    /// are overwritten each time makeSendCgiData runs, and the private handlers read them without
    /// checking, so they reflect whichever model was prepared last.
    /// </summary>
    public class MakeCgiInfo
    {
        #region メンバ変数
        /// <summary>
        /// Connection used for every SelectDB call in this class and passed to the dbUtility
        /// helpers. The constructor wraps its setup in innerDBOpen and innerDBClose, but no other
        /// method in this class opens or closes the connection itself.
        /// </summary>
        private dbAccess.DBAccess m_objDB = null;   //DB接続クラスオブジェクト
        /// <summary>
        /// Filled by makeSendCgiData from the first selected column, def_pict_size, and set to an
        /// empty string when that column is NULL. a4 and a11 search it for "ceiling", "wall" and
        /// "desktop" without regard to case.
        /// </summary>
        private string m_strLayoutOmni;     //t_modelsから取得したレイアウト情報
        /// <summary>
        /// Taken from item 269's cgiValue in makeSendCgiData. a6, a12, J19 and J20 search it for
        /// layout words without regard to case.
        /// </summary>
        private string m_strLayoutInst;     //設置方向項目から取得したレイアウト情報
        /// <summary>
        /// Taken from the img_attrib column, or empty when it is NULL. Handlers a5, a9, a10 and
        /// P12, and the VMD-area category choice, test it for substrings such as "FE", "PA", "DP",
        /// "4PTZ" and "4ST2".
        /// </summary>
        private string m_strImgAttr;        //t_modelsのimg_attribから取得したイメージディスプレイ情報
        /// <summary>
        /// Read from item 265 as Data[Index].idValue. The MJPEG values become the common ones only
        /// for 1; any other value, including values other than 2, takes the H.264 values. With a
        /// value that is neither 1 nor 2, the B/G handlers (which need 2) and the D/E handlers
        /// (which need 1) all write nothing.
        /// </summary>
        private int m_iCompType;                //圧縮モード　1:MJPEG 2:H.264
        /// <summary>
        /// Copy of either m_strMJPEGResol or m_strH264Resol, chosen by compression type. The
        /// handlers compare it with exact, case-sensitive Equals against names such as "QXGA",
        /// "FHD" or "SVGA", so a name in another case falls to each handler's default branch.
        /// </summary>
        private string m_strCommResol;      //共通解像度設定値
        /// <summary>
        /// Copied from the chosen compression's aspect. a2 accepts only 4:3 and 16:9 and throws for
        /// any other aspect.
        /// </summary>
        private dbIDs.ResolAspect m_eCommAspect;//共通解像度アスペクト
        /// <summary>
        /// Frame-rate string of the chosen compression. a7 sends "60" only when it equals "60"
        /// exactly and sends "30" otherwise.
        /// </summary>
        private string m_strCommIPS;        //共通IPS設定値
        /// <summary>
        /// cgiValue counterpart of m_strCommResol, copied from whichever resolution item the
        /// compression type selects.
        /// </summary>
        private string m_strCommResolCgiVal;

        /// <summary>
        /// Mode name that dbUtility.getResolutionModeString returns for item 266's selected entry.
        /// makeSendCgiData throws if the name is null or empty.
        /// </summary>
        private string m_strH264Resol;      //H.264解像度設定値
        /// <summary>
        /// Aspect of the H.264 resolution. makeSendCgiData throws when it is eResolAspect_Dummy, so
        /// after setup it is never the dummy value.
        /// </summary>
        private dbIDs.ResolAspect m_eH264Aspect;//H.264解像度アスペクト
        /// <summary>
        /// Taken from item 267's cgiValue and checked to be non-empty. B4 sends it unchanged as
        /// nr_framerate.
        /// </summary>
        private string m_strH264IPS;        //H.264IPS設定値
        /// <summary>
        /// cgiValue of item 266. B2 sends it as h264_resolution without mapping it.
        /// </summary>
        private string m_strH264ResolCgiVal;
        /// <summary>
        /// Mode name for item 275's selected entry. E1, E5 and E7 choose their LIVESIZE values from
        /// it.
        /// </summary>
        private string m_strMJPEGResol;     //MJPEG解像度設定値
        /// <summary>
        /// Aspect of the MJPEG resolution. It is checked not to be the dummy value, in the same way
        /// as the H.264 aspect.
        /// </summary>
        private dbIDs.ResolAspect m_eMJPEGAspect;//MJPEG解像度アスペクト
        /// <summary>
        /// Taken from item 276's cgiValue and checked to be non-empty. It becomes m_strCommIPS in
        /// MJPEG mode.
        /// </summary>
        private string m_strMJPEGIPS;       //MJPEG IPS設定値
        /// <summary>
        /// cgiValue of item 275. D1, D4, D5 and D6 all send this same value to the main and channel
        /// 2–4 resolution keys.
        /// </summary>
        private string m_strMJPEGResolCgiVal;
        /// <summary>
        /// The category IDs below key the outer dictionary that the handlers fill and that
        /// makeSendCGIText looks up in t_category. The constructor sets them to fixed values,
        /// except m_iCate_set_vmdarea, which starts at -1 and is replaced on every makeSendCgiData
        /// call.
        /// </summary>
        private int m_iCate_set_stream;        //取得カテゴリID(テーブルID:t_category)
        //stream_mode変更に使用
        private int m_iCate_set_imgmode;        //取得カテゴリID(テーブルID:t_category)
        //image_* 変更に使用
        private int m_iCate_setdata;           //取得カテゴリID(テーブルID:t_category)
        //LAYOUT IMG_PATTERN LIVESIZE LIVESIZE2 LIVESIZE3 LIVEQUAL H264SIZE set_setdata変更に使用
        private int m_iCate_set_h264;           //取得カテゴリID(テーブルID:t_category)
        //h264_* 変更に使用
        private int m_iCate_set_jpeg;           //取得カテゴリID(テーブルID:t_category)
        //jpeg_* 変更に使用
        private int m_iCate_set_h264_2;         //取得カテゴリID(テーブルID:t_category)
        //h2642_* 変更に使用
        private int m_iCate_set_basic;          //取得カテゴリID(テーブルID:t_category)
        //change_langtxt、time_displayなど変更に使用
        private int m_iCate_jpeg_alarm;        //取得カテゴリID(テーブルID:t_category)
        //jpeg_alarm_* 変更に使用
        private int m_iCate_set_camfunc;       //取得カテゴリID(テーブルID:t_category)
        //endless 変更に使用
        private int m_iCate_set_vmdarea;       //取得カテゴリID(テーブルID:t_category)
        //vmd_area1_* 変更に使用
        private int m_iCate_image_adjust;      //取得カテゴリID(テーブルID:t_category)
        //sd、slowshutter、sens時に使用
        private int m_iCate_pana_alm;          //取得カテゴリID(テーブルID:t_category)
        //pana_alarm_* 変更に使用
        private int m_iCate_reg_addr;          //取得カテゴリID(テーブルID:t_category)
        //notice1_* 変更に使用
        private int m_iCate_set_audio;         //取得カテゴリID(テーブルID:t_category)
        //audio_* 変更に使用
        private int m_iCate_set_cam_reg;
        //camera_* 変更に使用
        private int m_iCate_time;              //取得カテゴリID(テーブルID:t_category)
        //time_adjust時に使用
        private int m_iCate_change_langtxt;     //取得カテゴリID(テーブルID:t_category)
        //共通パラメータだが、変更はまとめて行うので個別に定義
        private Dictionary<string, SetCgiData> m_fncSetCgiVal = null;

        #endregion

        #region delegate
        /// <summary>
        /// Shared handler signature. _retVal maps a category ID to a dictionary of parameter name
        /// to value. _dicItem is passed by ref because the P handlers store changed items back into
        /// it. Only SetCGI_CamCommon reads _idModels. Handlers return 0, or -1 when an attribute or
        /// layout has no mapping, but makeSendCgiData ignores the returned value.
        /// </summary>
        private delegate int SetCgiData(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels,
            ref Dictionary<int, ItemData> _dicItem);
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Sets the fixed category IDs and builds the table that maps each key string, as stored in
        /// t_models columns, to the handler that produces its parameters.
        /// </summary>
        public MakeCgiInfo(dbAccess.DBAccess _objDB)
        {
            m_objDB = _objDB;
            m_objDB.innerDBOpen();
            m_iCate_set_stream = 11;
            m_iCate_set_imgmode = 5;
            m_iCate_setdata = 24;
            m_iCate_set_h264 = 7;
            m_iCate_set_jpeg = 6;
            m_iCate_set_h264_2 = 8;
            m_iCate_set_basic = 3;
            m_iCate_jpeg_alarm = 12;
            m_iCate_set_camfunc = 26;
            // Placeholder that makeSendCgiData replaces with 25, 29, 30 or 31 before it runs any
            // handler. Until then the VMD-area handlers would write under key -1, and
            // diffExceptionCategory would report -1.
            m_iCate_set_vmdarea = -1;
            m_iCate_image_adjust = 22;
            m_iCate_pana_alm = 13;
            m_iCate_reg_addr = 14;
            m_iCate_set_audio = 27;
            m_iCate_set_cam_reg = 28;
            m_iCate_time = 17;
            m_iCate_change_langtxt = 4;
            m_objDB.innerDBClose();

            // The dictionary uses the default ordinal, case-sensitive string comparer, so "A1" and
            // "a1" select different handlers. Add throws ArgumentException on a repeated key, so
            // each key can be registered only once. SetCGI_CamCommon is not in this table;
            // makeSendCgiData calls it directly at the end.
            m_fncSetCgiVal = new Dictionary<string, SetCgiData>();
            m_fncSetCgiVal.Clear();
            m_fncSetCgiVal.Add("A1", SetCGI_A1);
            m_fncSetCgiVal.Add("a1", SetCGI_a1);
            m_fncSetCgiVal.Add("a2", SetCGI_a2);
            m_fncSetCgiVal.Add("a3", SetCGI_a3);
            m_fncSetCgiVal.Add("a4", SetCGI_a4);
            m_fncSetCgiVal.Add("a6", SetCGI_a6);
            m_fncSetCgiVal.Add("a5", SetCGI_a5);
            m_fncSetCgiVal.Add("a7", SetCGI_a7);
            m_fncSetCgiVal.Add("a8", SetCGI_a8);
            m_fncSetCgiVal.Add("a9", SetCGI_a9);
            m_fncSetCgiVal.Add("a10", SetCGI_a10);
            m_fncSetCgiVal.Add("a11", SetCGI_a11);
            m_fncSetCgiVal.Add("a12", SetCGI_a12);
            m_fncSetCgiVal.Add("a13", SetCGI_a13);
            m_fncSetCgiVal.Add("B1", SetCGI_B1);
            m_fncSetCgiVal.Add("B2", SetCGI_B2);
            m_fncSetCgiVal.Add("B3", SetCGI_B3);
            m_fncSetCgiVal.Add("B8", SetCGI_B8);
            m_fncSetCgiVal.Add("B4", SetCGI_B4);
            m_fncSetCgiVal.Add("B5", SetCGI_B5);
            m_fncSetCgiVal.Add("B6", SetCGI_B6);
            m_fncSetCgiVal.Add("B7", SetCGI_B7);
            m_fncSetCgiVal.Add("B9", SetCGI_B9);
            m_fncSetCgiVal.Add("B10", SetCGI_B10);
            m_fncSetCgiVal.Add("D1", SetCGI_D1);
            m_fncSetCgiVal.Add("D2", SetCGI_D2);
            m_fncSetCgiVal.Add("D3", SetCGI_D3);
            m_fncSetCgiVal.Add("D4", SetCGI_D4);
            m_fncSetCgiVal.Add("D5", SetCGI_D5);
            m_fncSetCgiVal.Add("D6", SetCGI_D6);
            m_fncSetCgiVal.Add("D7", SetCGI_D7);
            m_fncSetCgiVal.Add("D8", SetCGI_D8);
            m_fncSetCgiVal.Add("D9", SetCGI_D9);
            m_fncSetCgiVal.Add("D10", SetCGI_D10);
            m_fncSetCgiVal.Add("E1", SetCGI_E1);
            m_fncSetCgiVal.Add("E2", SetCGI_E2);
            m_fncSetCgiVal.Add("E3", SetCGI_E3);
            m_fncSetCgiVal.Add("E4", SetCGI_E4);
            m_fncSetCgiVal.Add("E5", SetCGI_E5);
            m_fncSetCgiVal.Add("E6", SetCGI_E6);
            m_fncSetCgiVal.Add("E7", SetCGI_E7);
            m_fncSetCgiVal.Add("E8", SetCGI_E8);
            m_fncSetCgiVal.Add("G1", SetCGI_G1);
            m_fncSetCgiVal.Add("G2", SetCGI_G2);
            m_fncSetCgiVal.Add("G3", SetCGI_G3);
            m_fncSetCgiVal.Add("G4", SetCGI_G4);
            m_fncSetCgiVal.Add("G5", SetCGI_G5);
            m_fncSetCgiVal.Add("G6", SetCGI_G6);
            m_fncSetCgiVal.Add("G7", SetCGI_G7);
            m_fncSetCgiVal.Add("G8", SetCGI_G8);
            m_fncSetCgiVal.Add("G9", SetCGI_G9);
            m_fncSetCgiVal.Add("G10", SetCGI_G10);
            m_fncSetCgiVal.Add("G11", SetCGI_G11);
            m_fncSetCgiVal.Add("G12", SetCGI_G12);
            m_fncSetCgiVal.Add("I1", SetCGI_I1);
            m_fncSetCgiVal.Add("I3", SetCGI_I3);
            m_fncSetCgiVal.Add("I4", SetCGI_I4);
            m_fncSetCgiVal.Add("L1", SetCGI_L1);
            m_fncSetCgiVal.Add("L2", SetCGI_L2);
            m_fncSetCgiVal.Add("L3", SetCGI_L3);
            m_fncSetCgiVal.Add("L5", SetCGI_L5);
            m_fncSetCgiVal.Add("L6", SetCGI_L6);
            m_fncSetCgiVal.Add("zeta1", SetCGI_zeta1);
            m_fncSetCgiVal.Add("zeta2", SetCGI_zeta2);
            m_fncSetCgiVal.Add("zeta3", SetCGI_zeta3);
            m_fncSetCgiVal.Add("zeta4", SetCGI_zeta4);
            m_fncSetCgiVal.Add("zeta5", SetCGI_zeta5);
            m_fncSetCgiVal.Add("eta1", SetCGI_eta1);
            m_fncSetCgiVal.Add("J8", SetCGI_J8);
            m_fncSetCgiVal.Add("J12", SetCGI_J12);
            m_fncSetCgiVal.Add("J13", SetCGI_J13);
            m_fncSetCgiVal.Add("J14", SetCGI_J14);
            m_fncSetCgiVal.Add("J15", SetCGI_J15);
            m_fncSetCgiVal.Add("J16", SetCGI_J16);
            m_fncSetCgiVal.Add("J17", SetCGI_J17);
            m_fncSetCgiVal.Add("J18", SetCGI_J18);
            m_fncSetCgiVal.Add("J19", SetCGI_J19);
            m_fncSetCgiVal.Add("J20", SetCGI_J20);
            m_fncSetCgiVal.Add("O1", SetCGI_O1);
            m_fncSetCgiVal.Add("O2", SetCGI_O2);
            m_fncSetCgiVal.Add("O3", SetCGI_O3);
            m_fncSetCgiVal.Add("O4", SetCGI_O4);
            m_fncSetCgiVal.Add("P2", SetCGI_P2);
            m_fncSetCgiVal.Add("P5", SetCGI_P5);
            m_fncSetCgiVal.Add("P7", SetCGI_P7);
            m_fncSetCgiVal.Add("P10", SetCGI_P10);
            m_fncSetCgiVal.Add("P11", SetCGI_P11);
            m_fncSetCgiVal.Add("P12", SetCGI_P12);
            m_fncSetCgiVal.Add("P18", SetCGI_P18);
            m_fncSetCgiVal.Add("P20", SetCGI_P20);
            m_fncSetCgiVal.Add("P21", SetCGI_P21);
            m_fncSetCgiVal.Add("Q5", SetCGI_Q5);
            m_fncSetCgiVal.Add("Z1", SetCGI_Z1);
            m_fncSetCgiVal.Add("Z2", SetCGI_Z2);
            m_fncSetCgiVal.Add("Z5", SetCGI_Z5);
            m_fncSetCgiVal.Add("Z6", SetCGI_Z6);
            m_fncSetCgiVal.Add("Z7", SetCGI_Z7);
            // The key stored in the database contains a hyphen, while the method name uses an
            // underscore.
            m_fncSetCgiVal.Add("Z7-1", SetCGI_Z7_1);
            m_fncSetCgiVal.Add("Z8", SetCGI_Z8);
            // Keys starting with "x" map to handlers that write nothing. Listing such a key in a
            // model column is accepted, whereas an unregistered key makes makeSendCgiData throw.
            m_fncSetCgiVal.Add("xZ1", SetCGI_xZ1);
            m_fncSetCgiVal.Add("xZ2", SetCGI_xZ2);
            m_fncSetCgiVal.Add("xZ5", SetCGI_xZ5);
            m_fncSetCgiVal.Add("xZ6", SetCGI_xZ6);
            m_fncSetCgiVal.Add("xZ7", SetCGI_xZ7);
            m_fncSetCgiVal.Add("xZ8", SetCGI_xZ8);
            m_fncSetCgiVal.Add("xQ5", SetCGI_xQ5);
            m_fncSetCgiVal.Add("xJ19", SetCGI_xJ19);
            m_fncSetCgiVal.Add("xA1", SetCGI_xA1);
            m_fncSetCgiVal.Add("xI1", SetCGI_xI1);
            m_fncSetCgiVal.Add("xI3", SetCGI_xI3);
            m_fncSetCgiVal.Add("xI4", SetCGI_xI4);
        }
        #endregion

        #region 各CGI毎データのSet処理(SetCGI_*)
        /// <summary>
        /// Sends stream_mode as the fixed value "1" under the stream category, whatever the item
        /// values are.
        /// </summary>
        private int SetCGI_A1(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            // When the category is missing, TryGetValue sets the out variable to null and discards
            // the dictionary allocated above, so a new one is created and registered before any
            // value is written. A later handler for the same category finds that dictionary and
            // adds to it, so the handlers together build one parameter set per category.
            if (!_retVal.TryGetValue(m_iCate_set_stream, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(m_iCate_set_stream, dicItemData);
            }

            l_setDict(ref dicItemData, "stream_mode", "1");
            _retVal[m_iCate_set_stream] = dicItemData;
            return 0;
        }
        /// <summary>
        /// Maps the common resolution to img_mode. "QXGA" gives "3m" and "FHD" gives "2m". Every
        /// other name, including "SVGA" or an empty string, gives "1.3m".
        /// </summary>
        private int SetCGI_a1(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();

            if (!_retVal.TryGetValue(m_iCate_set_imgmode, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(m_iCate_set_imgmode, dicItemData);
            }

            string strToge = "img_mode";
            // This is an exact ordinal comparison, so "qxga" would fall to the "1.3m" branch.
            if (m_strCommResol.Equals("QXGA"))
            {
                l_setDict(ref dicItemData, strToge, "3m");
            }
            else if (m_strCommResol.Equals("FHD"))
            {
                l_setDict(ref dicItemData, strToge, "2m");
            }
            else
            {
                l_setDict(ref dicItemData, strToge, "1.3m");
            }

            _retVal[m_iCate_set_imgmode] = dicItemData;
            return 0;
        }
        /// <summary>
        /// Sends imgratio as "4_3" or "16_9". Any other aspect, such as eResolAspect_1_1, throws,
        /// and the exception ends the whole makeSendCgiData call.
        /// </summary>
        private int SetCGI_a2(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (!_retVal.TryGetValue(m_iCate_set_imgmode, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(m_iCate_set_imgmode, dicItemData);
            }

            string strToge = "imgratio";
            if (m_eCommAspect == dbIDs.ResolAspect.eResolAspect_4_3)
            {
                l_setDict(ref dicItemData, strToge, "4_3");
            }
            else if (m_eCommAspect == dbIDs.ResolAspect.eResolAspect_16_9)
            {
                l_setDict(ref dicItemData, strToge, "16_9");
            }
            else
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }

            _retVal[m_iCate_set_imgmode] = dicItemData;
            return 0;
        }
        /// <summary>
        /// Sends img_svga as "1" only when the common resolution is exactly "SVGA"; every other
        /// resolution gives "0".
        /// </summary>
        private int SetCGI_a3(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (!_retVal.TryGetValue(m_iCate_set_imgmode, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(m_iCate_set_imgmode, dicItemData);
            }

            string strToge = "img_svga";
            if (m_strCommResol.Equals("SVGA"))
            {
                l_setDict(ref dicItemData, strToge, "1");
            }
            else
            {
                l_setDict(ref dicItemData, strToge, "0");
            }

            _retVal[m_iCate_set_imgmode] = dicItemData;
            return 0;
        }
        /// <summary>
        /// Derives the layout value from the def_pict_size text. The first word found wins in the
        /// order ceiling, wall, desktop, so a value containing both "Wall" and "Ceiling" gives
        /// "ceiling". An empty value, which is what a NULL column becomes, throws.
        /// </summary>
        private int SetCGI_a4(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (!_retVal.TryGetValue(m_iCate_set_imgmode, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(m_iCate_set_imgmode, dicItemData);
            }

            string strToge = "layout";
            if (m_strLayoutOmni.IndexOf("ceiling", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                l_setDict(ref dicItemData, strToge, "ceiling");
            }
            else if (m_strLayoutOmni.IndexOf("wall", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                l_setDict(ref dicItemData, strToge, "wall");
            }
            else if (m_strLayoutOmni.IndexOf("desktop", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                l_setDict(ref dicItemData, strToge, "desktop");
            }
            else
            {
                throw new Exception("DB registration error. ");
            }

            _retVal[m_iCate_set_imgmode] = dicItemData;
            return 0;
        }
        /// <summary>
        /// Same mapping as a4, but reads the installation item (269) instead of the model column.
        /// Unlike J19 and J20, it accepts "wall".
        /// </summary>
        private int SetCGI_a6(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (!_retVal.TryGetValue(m_iCate_set_imgmode, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(m_iCate_set_imgmode, dicItemData);
            }

            string strToge = "layout";
            if (m_strLayoutInst.IndexOf("ceiling", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                l_setDict(ref dicItemData, strToge, "ceiling");
            }
            else if (m_strLayoutInst.IndexOf("wall", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                l_setDict(ref dicItemData, strToge, "wall");
            }
            else if (m_strLayoutInst.IndexOf("desktop", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                l_setDict(ref dicItemData, strToge, "desktop");
            }
            else
            {
                throw new Exception("DB registration error. ");
            }

            _retVal[m_iCate_set_imgmode] = dicItemData;
            return 0;
        }
        /// <summary>
        /// Chooses img_pattern from the image attribute. The branch order decides the result. For
        /// example, "FE,PA" contains "PA" and becomes "panorama" or "1m_panorama", and "FE,DP"
        /// becomes a wpanorama value, so the FE branch below only handles attributes that contain
        /// neither "PA" nor "DP".
        /// </summary>
        private int SetCGI_a5(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();

            if (!_retVal.TryGetValue(m_iCate_set_imgmode, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(m_iCate_set_imgmode, dicItemData);
            }

            string strToge = "img_pattern";
            // "4ST1" through "4ST4" all contain "4ST", so every 4-stream channel gets "4stream".
            if (m_strImgAttr.IndexOf("4ST", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                l_setDict(ref dicItemData, strToge, "4stream");
            }
            else if (m_strImgAttr.IndexOf("1PTZ", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                l_setDict(ref dicItemData, strToge, "ptz_1");
            }
            else if (m_strImgAttr.IndexOf("PA", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                // Only the exact name "FHD" gives the plain panorama pattern. Every other
                // resolution gets the "1m_" variant.
                if (m_strCommResol.Equals("FHD"))
                {
                    l_setDict(ref dicItemData, strToge, "panorama");
                }
                else
                {
                    l_setDict(ref dicItemData, strToge, "1m_panorama");
                }
            }
            else if (m_strImgAttr.IndexOf("DP", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                if (m_strCommResol.Equals("FHD"))
                {
                    l_setDict(ref dicItemData, strToge, "wpanorama");
                }
                else
                {
                    l_setDict(ref dicItemData, strToge, "1m_wpanorama");
                }
            }
            else if (m_strImgAttr.IndexOf("FE", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                // Within the fisheye branch, "4PTZ" is tested before resolution. "FE,4PTZ"
                // therefore gives "double_f_4", and "FE" alone gives "3m_fisheye" for "QXGA" and
                // "1.3m_fisheye" for any other resolution.
                if (m_strImgAttr.IndexOf("4PTZ", StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    l_setDict(ref dicItemData, strToge, "double_f_4");
                }
                else if (m_strCommResol.Equals("QXGA"))
                {
                    l_setDict(ref dicItemData, strToge, "3m_fisheye");
                }
                else
                {
                    l_setDict(ref dicItemData, strToge, "1.3m_fisheye");
                }
            }
            else if (m_strImgAttr.IndexOf("4PTZ", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                l_setDict(ref dicItemData, strToge, "ptz_4");
            }
            else
            {
                // The category entry registered above stays in _retVal when this returns -1. If no
                // other handler writes to it, the entry is empty.
                return (-1);
            }


            _retVal[m_iCate_set_imgmode] = dicItemData;
            return 0;
        }
        /// <summary>
        /// Sends img_fps as "60" only for an exact "60"; any other common frame rate, such as "15",
        /// is sent as "30".
        /// </summary>
        private int SetCGI_a7(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();

            if (!_retVal.TryGetValue(m_iCate_set_imgmode, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(m_iCate_set_imgmode, dicItemData);
            }

            string strToge = "img_fps";
            if (m_strCommIPS.Equals("60"))
            {
                l_setDict(ref dicItemData, strToge, "60");
            }
            else
            {
                l_setDict(ref dicItemData, strToge, "30");
            }

            _retVal[m_iCate_set_imgmode] = dicItemData;
            return 0;
        }
        /// <summary>
        /// Writes the same img_mode key as a1 but has no "1.3m" case. If a model lists both keys,
        /// l_setDict lets the handler that runs later overwrite the earlier value.
        /// </summary>
        private int SetCGI_a8(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();

            if (!_retVal.TryGetValue(m_iCate_set_imgmode, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(m_iCate_set_imgmode, dicItemData);
            }
            string strToge = "img_mode";
            if (m_strCommResol.Equals("QXGA"))
            {
                l_setDict(ref dicItemData, strToge, "3m");
            }
            else
            {
                l_setDict(ref dicItemData, strToge, "2m");
            }

            _retVal[m_iCate_set_imgmode] = dicItemData;
            return 0;
        }
        /// <summary>
        /// Writes IMG_MODE in the setdata category. A fisheye attribute with "9M" or "8M" gives
        /// "9m", any other fisheye resolution gives "4m", and every non-fisheye attribute gives
        /// "9m".
        /// </summary>
        private int SetCGI_a9(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();

            if (!_retVal.TryGetValue(m_iCate_setdata, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(m_iCate_setdata, dicItemData);
            }

            string strToge = "IMG_MODE";

            if (m_strImgAttr.IndexOf("FE", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                if (m_strCommResol.Equals("9M") || m_strCommResol.Equals("8M"))
                {
                    l_setDict(ref dicItemData, strToge, "9m");
                }
                else
                {
                    l_setDict(ref dicItemData, strToge, "4m");
                }
            }
            else
            {
                l_setDict(ref dicItemData, strToge, "9m");
            }

            _retVal[m_iCate_setdata] = dicItemData;
            return 0;
        }
        /// <summary>
        /// Unlike a5, this tests "FE" first, so fisheye combinations get the double_* patterns. For
        /// example, "FE,DP" gives "double_2_f" and "FE,PA" gives "double_1_f".
        /// getCameraCurrentValue parses these names back into the FE/DP/PA/4PTZ abbreviations when
        /// it matches a model.
        /// </summary>
        private int SetCGI_a10(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();

            if (!_retVal.TryGetValue(m_iCate_setdata, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(m_iCate_setdata, dicItemData);
            }

            string strToge = "IMG_PATTERN";

            if (m_strImgAttr.IndexOf("FE", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                if (m_strImgAttr.IndexOf("DP", StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    l_setDict(ref dicItemData, strToge, "double_2_f");
                }
                else if (m_strImgAttr.IndexOf("PA", StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    l_setDict(ref dicItemData, strToge, "double_1_f");
                }
                else if (m_strImgAttr.IndexOf("4PTZ", StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    l_setDict(ref dicItemData, strToge, "double_f_4");
                }
                else
                {
                    l_setDict(ref dicItemData, strToge, "fisheye");
                }
            }
            else if (m_strImgAttr.IndexOf("DP", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                l_setDict(ref dicItemData, strToge, "wpanorama");
            }
            else if (m_strImgAttr.IndexOf("PA", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                l_setDict(ref dicItemData, strToge, "panorama");
            }
            else if (m_strImgAttr.IndexOf("4PTZ", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                l_setDict(ref dicItemData, strToge, "ptz_4");
            }
            else if (m_strImgAttr.IndexOf("1PTZ", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                l_setDict(ref dicItemData, strToge, "ptz_1");
            }
            else if (m_strImgAttr.IndexOf("4ST", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                l_setDict(ref dicItemData, strToge, "4stream");
            }
            else
            {
                return (-1);
            }

            _retVal[m_iCate_setdata] = dicItemData;
            return 0;
        }
        /// <summary>
        /// Same layout search as a4, written under the uppercase LAYOUT key in the setdata
        /// category. It throws for an empty or unmatched def_pict_size.
        /// </summary>
        private int SetCGI_a11(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();

            if (!_retVal.TryGetValue(m_iCate_setdata, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(m_iCate_setdata, dicItemData);
            }

            string strToge = "LAYOUT";
            if (m_strLayoutOmni.IndexOf("ceiling", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                l_setDict(ref dicItemData, strToge, "ceiling");
            }
            else if (m_strLayoutOmni.IndexOf("wall", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                l_setDict(ref dicItemData, strToge, "wall");
            }
            else if (m_strLayoutOmni.IndexOf("desktop", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                l_setDict(ref dicItemData, strToge, "desktop");
            }
            else
            {
                throw new Exception("DB registration error. ");
            }

            _retVal[m_iCate_setdata] = dicItemData;
            return 0;
        }
        /// <summary>
        /// Same as a11, but reads the installation item value instead of the model column.
        /// </summary>
        private int SetCGI_a12(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();

            if (!_retVal.TryGetValue(m_iCate_setdata, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(m_iCate_setdata, dicItemData);
            }

            string strToge = "LAYOUT";
            if (m_strLayoutInst.IndexOf("ceiling", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                l_setDict(ref dicItemData, strToge, "ceiling");
            }
            else if (m_strLayoutInst.IndexOf("wall", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                l_setDict(ref dicItemData, strToge, "wall");
            }
            else if (m_strLayoutInst.IndexOf("desktop", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                l_setDict(ref dicItemData, strToge, "desktop");
            }
            else
            {
                throw new Exception("DB registration error. ");
            }

            _retVal[m_iCate_setdata] = dicItemData;
            return 0;
        }
        /// <summary>
        /// Maps resolution groups to numeric IMG_MODE strings. For example, "FHD" gives "17" and
        /// "QXGA" gives "14". A name outside the three lists, such as "9M", throws.
        /// </summary>
        private int SetCGI_a13(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();

            if (!_retVal.TryGetValue(m_iCate_setdata, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(m_iCate_setdata, dicItemData);
            }

            string strToge = "IMG_MODE";
            if (m_strCommResol.Equals("4KUHD") || m_strCommResol.Equals("8M"))
            {
                l_setDict(ref dicItemData, strToge, "12");
            }
            else if (m_strCommResol.Equals("5M") || m_strCommResol.Equals("QXGA") || m_strCommResol.Equals("SXVGA") || m_strCommResol.Equals("SVGA"))
            {
                l_setDict(ref dicItemData, strToge, "14");
            }
            else if (m_strCommResol.Equals("4M") || m_strCommResol.Equals("WQHD") || m_strCommResol.Equals("FHD") || m_strCommResol.Equals("HD"))
            {
                l_setDict(ref dicItemData, strToge, "17");
            }
            else
            {
                throw new Exception("DB registration error. ");
            }

            _retVal[m_iCate_setdata] = dicItemData;
            return 0;
        }
        /// <summary>
        /// Every B handler runs its body only when m_iCompType is 2. Otherwise it does not create
        /// the H.264 category entry and returns 0, so an MJPEG model's parameter set has no h264_*
        /// parameters.
        /// </summary>
        private int SetCGI_B1(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (m_iCompType == 2)
            {
                if (!_retVal.TryGetValue(m_iCate_set_h264, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(m_iCate_set_h264, dicItemData);
                }

                string strToge = "h264_transmit";
                l_setDict(ref dicItemData, strToge, "1");
                _retVal[m_iCate_set_h264] = dicItemData;
            }


            return 0;
        }
        /// <summary>
        /// Sends the resolution item's cgiValue unchanged, not the mode name used by the a
        /// handlers.
        /// </summary>
        private int SetCGI_B2(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (m_iCompType == 2)
            {
                if (!_retVal.TryGetValue(m_iCate_set_h264, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(m_iCate_set_h264, dicItemData);
                }

                string strToge = "h264_resolution";
                l_setDict(ref dicItemData, strToge, m_strH264ResolCgiVal);
                _retVal[m_iCate_set_h264] = dicItemData;
            }
            return 0;
        }
        /// <summary>
        /// B3 and B8 are identical. Both write f_priority from item 58, so listing both keys writes
        /// the same value twice.
        /// </summary>
        private int SetCGI_B3(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();

            if (m_iCompType == 2)
            {
                if (!_retVal.TryGetValue(m_iCate_set_h264, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(m_iCate_set_h264, dicItemData);
                }

                string strToge = "f_priority";
                ItemData objItem = new ItemData();
                // A missing item 58 throws, so an H.264 model that lists B3 or B8 must have that
                // item in _dicItem.
                if (!_dicItem.TryGetValue(58, out objItem))//H.264・優先
                {
                    throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
                }

                l_setDict(ref dicItemData, strToge, objItem.cgiValue);

                _retVal[m_iCate_set_h264] = dicItemData;
            }


            return 0;
        }
        private int SetCGI_B8(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (m_iCompType == 2)
            {
                if (!_retVal.TryGetValue(m_iCate_set_h264, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(m_iCate_set_h264, dicItemData);
                }

                string strToge = "f_priority";
                ItemData objItem = new ItemData();
                if (!_dicItem.TryGetValue(58, out objItem))//H.264・優先
                {
                    throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
                }
                l_setDict(ref dicItemData, strToge, objItem.cgiValue);

                _retVal[m_iCate_set_h264] = dicItemData;
            }

            return 0;

        }
        /// <summary>
        /// Sends the H.264 frame rate that makeSendCgiData cached after checking it is non-empty.
        /// </summary>
        private int SetCGI_B4(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (m_iCompType == 2)
            {
                if (!_retVal.TryGetValue(m_iCate_set_h264, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(m_iCate_set_h264, dicItemData);
                }

                string strToge = "nr_framerate";
                l_setDict(ref dicItemData, strToge, m_strH264IPS);
                _retVal[m_iCate_set_h264] = dicItemData;
            }



            return 0;
        }
        /// <summary>
        /// Sends item 268's value with surrounding whitespace removed by Trim. The other handlers
        /// pass cgiValue unchanged, and makeSendCGIText later removes only leading whitespace.
        /// </summary>
        private int SetCGI_B5(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (m_iCompType == 2)
            {
                if (!_retVal.TryGetValue(m_iCate_set_h264, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(m_iCate_set_h264, dicItemData);
                }
                string strToge = "h264_quality";
                ItemData objItem = new ItemData();
                if (!_dicItem.TryGetValue(268, out objItem)) //画質（H.264）
                {
                    throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
                }
                l_setDict(ref dicItemData, strToge, objItem.cgiValue.Trim());

                _retVal[m_iCate_set_h264] = dicItemData;
            }


            return 0;
        }
        /// <summary>
        /// Sends item 65's value as h264_Ivop. It throws if the item is missing.
        /// </summary>
        private int SetCGI_B6(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (m_iCompType == 2)
            {
                if (!_retVal.TryGetValue(m_iCate_set_h264, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(m_iCate_set_h264, dicItemData);
                }

                string strToge = "h264_Ivop";
                ItemData objItem = new ItemData();
                if (!_dicItem.TryGetValue(65, out objItem))//I画面挿入間隔（H.264）
                {
                    throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
                }
                l_setDict(ref dicItemData, strToge, objItem.cgiValue);

                _retVal[m_iCate_set_h264] = dicItemData;
            }


            return 0;
        }
        /// <summary>
        /// Sends item 62's value as h264_bandwidth. It throws if the item is missing.
        /// </summary>
        private int SetCGI_B7(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (m_iCompType == 2)
            {
                if (!_retVal.TryGetValue(m_iCate_set_h264, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(m_iCate_set_h264, dicItemData);
                }

                string strToge = "h264_bandwidth";
                ItemData objItem = new ItemData();
                if (!_dicItem.TryGetValue(62, out objItem))//帯域制御（H.264）
                {
                    throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
                }
                l_setDict(ref dicItemData, strToge, objItem.cgiValue);

                _retVal[m_iCate_set_h264] = dicItemData;
            }


            return 0;
        }
        /// <summary>
        /// Sends item 60's value as avbr_bandwidth_max. It throws if the item is missing.
        /// </summary>
        private int SetCGI_B9(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (m_iCompType == 2)
            {
                if (!_retVal.TryGetValue(m_iCate_set_h264, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(m_iCate_set_h264, dicItemData);
                }

                string strToge = "avbr_bandwidth_max";
                ItemData objItem = new ItemData();
                if (!_dicItem.TryGetValue(60, out objItem))//帯域制御MAX値（H.264）
                {
                    throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
                }
                l_setDict(ref dicItemData, strToge, objItem.cgiValue);

                _retVal[m_iCate_set_h264] = dicItemData;
            }
            return 0;
        }
        /// <summary>
        /// Sends item 61's value as avbr_control_cycle. It throws if the item is missing.
        /// </summary>
        private int SetCGI_B10(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (m_iCompType == 2)
            {
                if (!_retVal.TryGetValue(m_iCate_set_h264, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(m_iCate_set_h264, dicItemData);
                }

                string strToge = "avbr_control_cycle";
                ItemData objItem = new ItemData();
                if (!_dicItem.TryGetValue(61, out objItem))//帯域制御モニタ周期（H.264）
                {
                    throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
                }
                l_setDict(ref dicItemData, strToge, objItem.cgiValue);
                _retVal[m_iCate_set_h264] = dicItemData;
            }


            return 0;
        }

        /// <summary>
        /// Every D handler that has a body runs it only when m_iCompType is 1, so these jpeg_*
        /// parameters appear only for MJPEG models.
        /// </summary>
        private int SetCGI_D1(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (m_iCompType == 1)
            {
                if (!_retVal.TryGetValue(m_iCate_set_jpeg, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(m_iCate_set_jpeg, dicItemData);
                }

                string strToge = "jpeg_resolution";
                l_setDict(ref dicItemData, strToge, m_strMJPEGResolCgiVal);
                _retVal[m_iCate_set_jpeg] = dicItemData;
            }

            return 0;
        }
        /// <summary>
        /// Sends item 277's value unchanged as jpeg_quality. D10 writes the same key with remapped
        /// values, so when both keys are listed, the later one decides.
        /// </summary>
        private int SetCGI_D2(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (m_iCompType == 1)
            {
                if (!_retVal.TryGetValue(m_iCate_set_jpeg, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(m_iCate_set_jpeg, dicItemData);
                }

                string strToge = "jpeg_quality";
                ItemData objItem = new ItemData();
                if (!_dicItem.TryGetValue(277, out objItem))//画質（JPEG）
                {
                    throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
                }
                l_setDict(ref dicItemData, strToge, objItem.cgiValue);

                _retVal[m_iCate_set_jpeg] = dicItemData;
            }

            return 0;
        }
        /// <summary>
        /// Registered handler that writes nothing.
        /// </summary>
        private int SetCGI_D3(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            return 0;
        }
        /// <summary>
        /// D4, D5 and D6 send the one cached MJPEG resolution to channels 2, 3 and 4, so all
        /// channels get the same resolution.
        /// </summary>
        private int SetCGI_D4(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {

            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (m_iCompType == 1)
            {
                if (!_retVal.TryGetValue(m_iCate_set_jpeg, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(m_iCate_set_jpeg, dicItemData);
                }

                string strToge = "jpeg_resolution_ch2";
                l_setDict(ref dicItemData, strToge, m_strMJPEGResolCgiVal);
                _retVal[m_iCate_set_jpeg] = dicItemData;
            }

            return 0;
        }
        private int SetCGI_D5(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {

            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (m_iCompType == 1)
            {
                if (!_retVal.TryGetValue(m_iCate_set_jpeg, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(m_iCate_set_jpeg, dicItemData);
                }

                string strToge = "jpeg_resolution_ch3";
                l_setDict(ref dicItemData, strToge, m_strMJPEGResolCgiVal);
                _retVal[m_iCate_set_jpeg] = dicItemData;
            }

            return 0;
        }
        private int SetCGI_D6(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {

            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (m_iCompType == 1)
            {
                if (!_retVal.TryGetValue(m_iCate_set_jpeg, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(m_iCate_set_jpeg, dicItemData);
                }

                string strToge = "jpeg_resolution_ch4";
                l_setDict(ref dicItemData, strToge, m_strMJPEGResolCgiVal);
                _retVal[m_iCate_set_jpeg] = dicItemData;
            }

            return 0;
        }
        /// <summary>
        /// D7, D8 and D9 copy item 277 unchanged into the channel 2–4 quality keys.
        /// </summary>
        private int SetCGI_D7(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {

            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (m_iCompType == 1)
            {
                if (!_retVal.TryGetValue(m_iCate_set_jpeg, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(m_iCate_set_jpeg, dicItemData);
                }

                string strToge = "jpeg_quality_ch2";
                ItemData objItem = new ItemData();
                if (!_dicItem.TryGetValue(277, out objItem))//画質（JPEG）
                {
                    throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
                }
                l_setDict(ref dicItemData, strToge, objItem.cgiValue);

                _retVal[m_iCate_set_jpeg] = dicItemData;
            }

            return 0;
        }
        private int SetCGI_D8(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {

            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (m_iCompType == 1)
            {
                if (!_retVal.TryGetValue(m_iCate_set_jpeg, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(m_iCate_set_jpeg, dicItemData);
                }

                string strToge = "jpeg_quality_ch3";
                ItemData objItem = new ItemData();
                if (!_dicItem.TryGetValue(277, out objItem))//画質（JPEG）
                {
                    throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
                }
                l_setDict(ref dicItemData, strToge, objItem.cgiValue);

                _retVal[m_iCate_set_jpeg] = dicItemData;
            }

            return 0;
        }
        private int SetCGI_D9(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {

            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (m_iCompType == 1)
            {
                if (!_retVal.TryGetValue(m_iCate_set_jpeg, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(m_iCate_set_jpeg, dicItemData);
                }

                string strToge = "jpeg_quality_ch4";
                ItemData objItem = new ItemData();
                if (!_dicItem.TryGetValue(277, out objItem))//画質（JPEG）
                {
                    throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
                }
                l_setDict(ref dicItemData, strToge, objItem.cgiValue);

                _retVal[m_iCate_set_jpeg] = dicItemData;
            }

            return 0;
        }
        /// <summary>
        /// Remaps item 277 before sending it: "5" gives "2", "7" gives "5", and every other value,
        /// for example "3" or an empty string, gives "9".
        /// </summary>
        private int SetCGI_D10(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (m_iCompType == 1)
            {
                if (!_retVal.TryGetValue(m_iCate_set_jpeg, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(m_iCate_set_jpeg, dicItemData);
                }

                string strToge = "jpeg_quality";
                ItemData objItem = new ItemData();
                if (!_dicItem.TryGetValue(277, out objItem))//画質（JPEG）
                {
                    throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
                }
                if (objItem.cgiValue.Equals("5"))
                {
                    l_setDict(ref dicItemData, strToge, "2");
                }
                else if (objItem.cgiValue.Equals("7"))
                {
                    l_setDict(ref dicItemData, strToge, "5");
                }
                else
                {
                    l_setDict(ref dicItemData, strToge, "9");
                }

                _retVal[m_iCate_set_jpeg] = dicItemData;
            }

            return 0;
        }
        /// <summary>
        /// Sets three LIVESIZE keys in the setdata category from the MJPEG resolution. For "VGA"
        /// and "QVGA" the larger value goes in LIVESIZE2 or LIVESIZE3 rather than LIVESIZE. An
        /// unlisted resolution, such as "5M", writes nothing but leaves the category entry and
        /// returns 0, unlike E5 and E7, which return -1.
        /// </summary>
        private int SetCGI_E1(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (m_iCompType == 1)
            {
                if (!_retVal.TryGetValue(m_iCate_setdata, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(m_iCate_setdata, dicItemData);
                }

                if (m_strMJPEGResol.Equals("QXGA"))
                {
                    l_setDict(ref dicItemData, "LIVESIZE", "2048");
                    l_setDict(ref dicItemData, "LIVESIZE2", "640");
                    l_setDict(ref dicItemData, "LIVESIZE3", "320");
                }
                else if (m_strMJPEGResol.Equals("SXVGA"))
                {
                    l_setDict(ref dicItemData, "LIVESIZE", "1280");
                    l_setDict(ref dicItemData, "LIVESIZE2", "640");
                    l_setDict(ref dicItemData, "LIVESIZE3", "320");
                }
                else if (m_strMJPEGResol.Equals("SVGA"))
                {
                    l_setDict(ref dicItemData, "LIVESIZE", "800");
                    l_setDict(ref dicItemData, "LIVESIZE2", "640");
                    l_setDict(ref dicItemData, "LIVESIZE3", "320");
                }
                else if (m_strMJPEGResol.Equals("VGA"))
                {
                    l_setDict(ref dicItemData, "LIVESIZE", "640");
                    l_setDict(ref dicItemData, "LIVESIZE2", "800");
                    l_setDict(ref dicItemData, "LIVESIZE3", "320");
                }
                else if (m_strMJPEGResol.Equals("QVGA"))
                {
                    l_setDict(ref dicItemData, "LIVESIZE", "320");
                    l_setDict(ref dicItemData, "LIVESIZE2", "640");
                    l_setDict(ref dicItemData, "LIVESIZE3", "400");
                }

                _retVal[m_iCate_setdata] = dicItemData;
            }
            return 0;
        }
        /// <summary>
        /// E2, E3, E6 and E8 are registered handlers that write nothing.
        /// </summary>
        private int SetCGI_E2(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            return 0;
        }
        private int SetCGI_E3(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            return 0;
        }
        /// <summary>
        /// Sends item 277 unchanged as LIVEQUAL, without the remapping that D10 applies to
        /// jpeg_quality.
        /// </summary>
        private int SetCGI_E4(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (m_iCompType == 1)
            {
                if (!_retVal.TryGetValue(m_iCate_setdata, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(m_iCate_setdata, dicItemData);
                }

                string strToge = "LIVEQUAL";
                ItemData objItem = new ItemData();
                if (!_dicItem.TryGetValue(277, out objItem))
                {
                    throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
                }
                l_setDict(ref dicItemData, strToge, objItem.cgiValue);

                _retVal[m_iCate_setdata] = dicItemData;
            }

            return 0;
        }
        /// <summary>
        /// Covers a wider set of resolution names than E1 and sets only LIVESIZE and LIVESIZE2.
        /// "1.6M" and "SXVGA" both give "1280". Any other name returns -1 and leaves the category
        /// entry in place.
        /// </summary>
        private int SetCGI_E5(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (m_iCompType == 1)
            {
                if (!_retVal.TryGetValue(m_iCate_setdata, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(m_iCate_setdata, dicItemData);
                }

                if (m_strMJPEGResol.Equals("9M"))
                {
                    l_setDict(ref dicItemData, "LIVESIZE", "2992");
                    l_setDict(ref dicItemData, "LIVESIZE2", "640");
                }
                else if (m_strMJPEGResol.Equals("4M"))
                {
                    l_setDict(ref dicItemData, "LIVESIZE", "2048");
                    l_setDict(ref dicItemData, "LIVESIZE2", "640");
                }
                else if (m_strMJPEGResol.Equals("1.6M"))
                {
                    l_setDict(ref dicItemData, "LIVESIZE", "1280");
                    l_setDict(ref dicItemData, "LIVESIZE2", "640");
                }
                else if (m_strMJPEGResol.Equals("SVGA"))
                {
                    l_setDict(ref dicItemData, "LIVESIZE", "800");
                    l_setDict(ref dicItemData, "LIVESIZE2", "640");
                }
                else if (m_strMJPEGResol.Equals("SXVGA"))
                {
                    l_setDict(ref dicItemData, "LIVESIZE", "1280");
                    l_setDict(ref dicItemData, "LIVESIZE2", "640");
                }
                else if (m_strMJPEGResol.Equals("QXGA"))
                {
                    l_setDict(ref dicItemData, "LIVESIZE", "2048");
                    l_setDict(ref dicItemData, "LIVESIZE2", "640");
                }
                else if (m_strMJPEGResol.Equals("5M"))
                {
                    l_setDict(ref dicItemData, "LIVESIZE", "2560");
                    l_setDict(ref dicItemData, "LIVESIZE2", "640");
                }
                else
                {
                    return (-1);
                }


                _retVal[m_iCate_setdata] = dicItemData;
            }

            return 0;
        }
        private int SetCGI_E6(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            return 0;
        }
        /// <summary>
        /// In MJPEG mode this also fills H264SIZE from the MJPEG resolution. For each listed name,
        /// H264SIZE and LIVESIZE are equal and LIVESIZE2 is "640". For example, "QXGA" gives
        /// "2048", "2048", "640".
        /// </summary>
        private int SetCGI_E7(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();

            if (m_iCompType == 1)
            {
                if (!_retVal.TryGetValue(m_iCate_setdata, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(m_iCate_setdata, dicItemData);
                }

                if (m_strMJPEGResol.Equals("5M"))
                {
                    l_setDict(ref dicItemData, "H264SIZE", "2560");
                    l_setDict(ref dicItemData, "LIVESIZE", "2560");
                    l_setDict(ref dicItemData, "LIVESIZE2", "640");
                }
                else if (m_strMJPEGResol.Equals("QXGA"))
                {
                    l_setDict(ref dicItemData, "H264SIZE", "2048");
                    l_setDict(ref dicItemData, "LIVESIZE", "2048");
                    l_setDict(ref dicItemData, "LIVESIZE2", "640");
                }
                else if (m_strMJPEGResol.Equals("SXVGA"))
                {
                    l_setDict(ref dicItemData, "H264SIZE", "1280");
                    l_setDict(ref dicItemData, "LIVESIZE", "1280");
                    l_setDict(ref dicItemData, "LIVESIZE2", "640");
                }
                else if (m_strMJPEGResol.Equals("SVGA"))
                {
                    l_setDict(ref dicItemData, "H264SIZE", "800");
                    l_setDict(ref dicItemData, "LIVESIZE", "800");
                    l_setDict(ref dicItemData, "LIVESIZE2", "640");
                }
                else
                {
                    return (-1);
                }

                _retVal[m_iCate_setdata] = dicItemData;
            }
            return 0;
        }
        private int SetCGI_E8(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            return 0;
        }

        /// <summary>
        /// The G handlers mirror the B handlers for the second H.264 category and also act only
        /// when m_iCompType is 2.
        /// </summary>
        private int SetCGI_G1(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();

            if (m_iCompType == 2)
            {
                if (!_retVal.TryGetValue(m_iCate_set_h264_2, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(m_iCate_set_h264_2, dicItemData);
                }

                string strToge = "h264_transmit";
                l_setDict(ref dicItemData, strToge, "1");
                _retVal[m_iCate_set_h264_2] = dicItemData;
            }


            return 0;
        }
        /// <summary>
        /// G2 and G4 through G8 are registered handlers that write nothing.
        /// </summary>
        private int SetCGI_G2(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            return 0;
        }
        /// <summary>
        /// G3 and G9 are identical. Both write f_priority from item 88 into the second H.264
        /// category.
        /// </summary>
        private int SetCGI_G3(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {

            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (m_iCompType == 2)
            {
                if (!_retVal.TryGetValue(m_iCate_set_h264_2, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(m_iCate_set_h264_2, dicItemData);
                }

                string strToge = "f_priority";
                ItemData objItem = new ItemData();
                if (!_dicItem.TryGetValue(88, out objItem))//H.264_2・優先
                {
                    throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
                }
                l_setDict(ref dicItemData, strToge, objItem.cgiValue);

                _retVal[m_iCate_set_h264_2] = dicItemData;
            }


            return 0;
        }
        private int SetCGI_G4(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            return 0;
        }
        private int SetCGI_G5(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            return 0;
        }
        private int SetCGI_G6(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            return 0;
        }
        private int SetCGI_G7(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            return 0;
        }
        private int SetCGI_G8(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            return 0;
        }
        private int SetCGI_G9(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (m_iCompType == 2)
            {
                if (!_retVal.TryGetValue(m_iCate_set_h264_2, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(m_iCate_set_h264_2, dicItemData);
                }

                string strToge = "f_priority";
                ItemData objItem = new ItemData();
                if (!_dicItem.TryGetValue(88, out objItem))//H.264_2・優先
                {
                    throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
                }
                l_setDict(ref dicItemData, strToge, objItem.cgiValue);

                _retVal[m_iCate_set_h264_2] = dicItemData;
            }


            return 0;
        }
        /// <summary>
        /// Sends item 90's value as avbr_bandwidth_max in the second H.264 category. It throws if
        /// the item is missing.
        /// </summary>
        private int SetCGI_G10(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (m_iCompType == 2)
            {
                if (!_retVal.TryGetValue(m_iCate_set_h264_2, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(m_iCate_set_h264_2, dicItemData);
                }

                string strToge = "avbr_bandwidth_max";
                ItemData objItem = new ItemData();
                if (!_dicItem.TryGetValue(90, out objItem))//帯域制御MAX値（H.264_2）
                {
                    throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
                }
                l_setDict(ref dicItemData, strToge, objItem.cgiValue);

                _retVal[m_iCate_set_h264_2] = dicItemData;
            }


            return 0;
        }
        /// <summary>
        /// Sends item 91's value as avbr_control_cycle in the second H.264 category. It throws if
        /// the item is missing.
        /// </summary>
        private int SetCGI_G11(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (m_iCompType == 2)
            {
                if (!_retVal.TryGetValue(m_iCate_set_h264_2, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(m_iCate_set_h264_2, dicItemData);
                }

                string strToge = "avbr_control_cycle";
                ItemData objItem = new ItemData();
                if (!_dicItem.TryGetValue(91, out objItem))//帯域制御モニタ周期（H.264_2）
                {
                    throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
                }
                l_setDict(ref dicItemData, strToge, objItem.cgiValue);

                _retVal[m_iCate_set_h264_2] = dicItemData;
            }


            return 0;
        }
        /// <summary>
        /// nr_h264_resolution is the fixed value "640", whatever the resolution items hold.
        /// </summary>
        private int SetCGI_G12(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (m_iCompType == 2)
            {
                if (!_retVal.TryGetValue(m_iCate_set_h264_2, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(m_iCate_set_h264_2, dicItemData);
                }

                string strToge = "nr_h264_resolution";
                l_setDict(ref dicItemData, strToge, "640");
                _retVal[m_iCate_set_h264_2] = dicItemData;
            }


            return 0;
        }

        /// <summary>
        /// Has no compression check, so item 274 is sent as mic_dynamic_sensitivity in the setdata
        /// category for both MJPEG and H.264 models.
        /// </summary>
        private int SetCGI_eta1(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {

            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            if (!_retVal.TryGetValue(m_iCate_setdata, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(m_iCate_setdata, dicItemData);
            }

            string strToge = "mic_dynamic_sensitivity";
            ItemData objItem = new ItemData();
            if (!_dicItem.TryGetValue(274, out objItem)) //マイク感度 
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }
            l_setDict(ref dicItemData, strToge, objItem.cgiValue);

            _retVal[m_iCate_setdata] = dicItemData;
            return 0;
        }

        /// <summary>
        /// Sends audio as "off" for "0" and as "in" for any other value, including an empty one.
        /// l_setCameraCurrentValue maps "off" and empty back to "0" and anything else to "1".
        /// </summary>
        private int SetCGI_I1(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_set_audio;

            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "audio";
            if (!_dicItem.TryGetValue(282, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }
            if (objItem.cgiValue.Equals("0"))
            {
                l_setDict(ref dicItemData, strToge, "off");
            }
            else
            {
                l_setDict(ref dicItemData, strToge, "in");
            }


            _retVal[iCateAudio] = dicItemData;
            return 0;
        }
        /// <summary>
        /// The audio bitrate is the fixed value "32", independent of the items.
        /// </summary>
        private int SetCGI_I3(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels,
    ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_set_audio;

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "audio_bitrate";
            l_setDict(ref dicItemData, strToge, "32");

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }
        /// <summary>
        /// The audio interval is the fixed value "80", independent of the items.
        /// </summary>
        private int SetCGI_I4(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels,
            ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_set_audio;

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "audio_interval";
            l_setDict(ref dicItemData, strToge, "80");

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }


        /// <summary>
        /// Reads item 243 after makeSendCgiData may have re-selected it to match _strRecTimeFormat,
        /// so the time_display value sent reflects that override.
        /// </summary>
        private int SetCGI_J8(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_set_basic;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "time_display";
            if (!_dicItem.TryGetValue(243, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }
            l_setDict(ref dicItemData, strToge, objItem.cgiValue);

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }
        /// <summary>
        /// Sends item 27's value as display_place in the basic category. It throws if the item is
        /// missing.
        /// </summary>
        private int SetCGI_J12(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_set_basic;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "display_place";
            if (!_dicItem.TryGetValue(27, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }
            l_setDict(ref dicItemData, strToge, objItem.cgiValue);

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }
        /// <summary>
        /// Sends item 21's value as camid_display in the basic category. It throws if the item is
        /// missing.
        /// </summary>
        private int SetCGI_J13(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_set_basic;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "camid_display";
            if (!_dicItem.TryGetValue(21, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }
            l_setDict(ref dicItemData, strToge, objItem.cgiValue);

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }
        /// <summary>
        /// An empty or null camera ID is replaced by spaces, as many as Data[0].MaxLength. For
        /// example, MaxLength 8 gives eight spaces. makeSendCGIText keeps a value made only of
        /// spaces, so the padding is transmitted. This requires the item to have at least one Data
        /// entry.
        /// </summary>
        private int SetCGI_J14(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_set_basic;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "camid";
            if (!_dicItem.TryGetValue(22, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }

            string strVal;
            if (string.IsNullOrEmpty(objItem.cgiValue))
            {
                strVal = new string(' ', objItem.Data[0].MaxLength);
            }
            else
            {
                strVal = objItem.cgiValue;
            }
            l_setDict(ref dicItemData, strToge, strVal);

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }
        /// <summary>
        /// camid2, camid3 and camid4 carry the same item 22 text, URL-encoded as UTF-8: spaces
        /// become "+" and each non-ASCII character becomes its %XX byte sequence. The plain camid
        /// key from J14 is sent without encoding.
        /// </summary>
        private int SetCGI_J15(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_set_basic;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "camid2";
            if (!_dicItem.TryGetValue(22, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }

            string strVal = System.Web.HttpUtility.UrlEncode(objItem.cgiValue, Encoding.UTF8);
            l_setDict(ref dicItemData, strToge, strVal);
            _retVal[iCateAudio] = dicItemData;
            return 0;
        }
        private int SetCGI_J16(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_set_basic;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "camid3";
            if (!_dicItem.TryGetValue(22, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }

            string strVal = System.Web.HttpUtility.UrlEncode(objItem.cgiValue, Encoding.UTF8);
            l_setDict(ref dicItemData, strToge, strVal);
            _retVal[iCateAudio] = dicItemData;
            return 0;
        }
        private int SetCGI_J17(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_set_basic;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "camid4";
            if (!_dicItem.TryGetValue(22, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }

            string strVal = System.Web.HttpUtility.UrlEncode(objItem.cgiValue, Encoding.UTF8);
            l_setDict(ref dicItemData, strToge, strVal);
            _retVal[iCateAudio] = dicItemData;
            return 0;
        }
        private int SetCGI_J18(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_set_basic;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "led";
            if (!_dicItem.TryGetValue(271, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }
            l_setDict(ref dicItemData, strToge, objItem.cgiValue);

            _retVal[iCateAudio] = dicItemData;
            return 0;

        }
        /// <summary>
        /// Maps the installation layout to upsidedown: "ceiling" gives "0" and "desktop" gives "1".
        /// J20 uses the opposite mapping. A "wall" layout returns -1 with only the category entry
        /// left. When the stored values are read back, l_setCameraCurrentValue uses flag 19 or 20
        /// to choose which of these two mappings to invert.
        /// </summary>
        private int SetCGI_J19(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_set_basic;

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "upsidedown";
            if (m_strLayoutInst.IndexOf("ceiling", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                l_setDict(ref dicItemData, strToge, "0");
            }
            else if (m_strLayoutInst.IndexOf("desktop", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                l_setDict(ref dicItemData, strToge, "1");
            }
            else
            {
                return (-1);
            }

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }
        private int SetCGI_J20(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_set_basic;

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "upsidedown";
            if (m_strLayoutInst.IndexOf("ceiling", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                l_setDict(ref dicItemData, strToge, "1");
            }
            else if (m_strLayoutInst.IndexOf("desktop", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                l_setDict(ref dicItemData, strToge, "0");
            }
            else
            {
                return (-1);
            }

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }

        /// <summary>
        /// Sends item 158's value as pana_alm in its own category. L3 and L6 reuse the same item
        /// for notice1_onoff.
        /// </summary>
        private int SetCGI_L1(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_pana_alm;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "pana_alm";
            if (!_dicItem.TryGetValue(158, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }
            l_setDict(ref dicItemData, strToge, objItem.cgiValue);

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }
        /// <summary>
        /// L2 and L3 write notice1_* under the reg_addr category, while L5 and L6 write the same
        /// two keys from the same items under the pana_alm category.
        /// </summary>
        private int SetCGI_L2(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_reg_addr;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "notice1_addr";
            if (!_dicItem.TryGetValue(161, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }
            l_setDict(ref dicItemData, strToge, objItem.cgiValue);

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }
        private int SetCGI_L3(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_reg_addr;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "notice1_onoff";
            if (!_dicItem.TryGetValue(158, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }
            l_setDict(ref dicItemData, strToge, objItem.cgiValue);

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }
        private int SetCGI_L5(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_pana_alm;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "notice1_addr";
            if (!_dicItem.TryGetValue(161, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }
            l_setDict(ref dicItemData, strToge, objItem.cgiValue);

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }
        private int SetCGI_L6(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_pana_alm;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "notice1_onoff";
            if (!_dicItem.TryGetValue(158, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }
            l_setDict(ref dicItemData, strToge, objItem.cgiValue);

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }

        /// <summary>
        /// zeta1, zeta2, zeta3 and zeta5 send fixed values under the camera-registration category.
        /// Only zeta4 takes its value from an item (283).
        /// </summary>
        private int SetCGI_zeta1(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_set_cam_reg;

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "mic_cam_no";
            l_setDict(ref dicItemData, strToge, "1");

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }
        private int SetCGI_zeta2(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_set_cam_reg;

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "mic_camera_codec";
            l_setDict(ref dicItemData, strToge, "1");

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }
        private int SetCGI_zeta3(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_set_cam_reg;

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "mic_camera_stream";
            l_setDict(ref dicItemData, strToge, "1");

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }
        private int SetCGI_zeta4(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_set_cam_reg;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "mic_camera_addr";
            if (!_dicItem.TryGetValue(283, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }
            l_setDict(ref dicItemData, strToge, objItem.cgiValue);

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }
        private int SetCGI_zeta5(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_set_cam_reg;

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "mic_camera_port";
            l_setDict(ref dicItemData, strToge, "80");

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }

        /// <summary>
        /// Sends item 272 as vmd_alarm. P11 derives area1_state from the same item, so the alarm
        /// flag and the area state are sent together.
        /// </summary>
        private int SetCGI_O1(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_jpeg_alarm;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "vmd_alarm";
            if (!_dicItem.TryGetValue(272, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }
            l_setDict(ref dicItemData, strToge, objItem.cgiValue);

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }
        /// <summary>
        /// vmd_alarm2, vmd_alarm3 and vmd_alarm4 are sent as the fixed value "0".
        /// </summary>
        private int SetCGI_O2(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_jpeg_alarm;

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "vmd_alarm2";
            l_setDict(ref dicItemData, strToge, "0");

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }
        private int SetCGI_O3(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_jpeg_alarm;

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "vmd_alarm3";
            l_setDict(ref dicItemData, strToge, "0");

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }
        private int SetCGI_O4(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_jpeg_alarm;

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "vmd_alarm4";
            l_setDict(ref dicItemData, strToge, "0");

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }

        /// <summary>
        /// Sends a fixed area corner coordinate under the VMD-area category chosen for this model's
        /// channel. It then overwrites the matching item so that the item holds the value that was
        /// sent. P5, P7 and P10 do the same for items 279, 280 and 281.
        /// </summary>
        private int SetCGI_P2(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_set_vmdarea;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "area1_ulx";

            string strVal = "0";
            l_setDict(ref dicItemData, strToge, strVal);

            _retVal[iCateAudio] = dicItemData;

            //書き込んだ値をDefalut値にセットしなおす
            if (!_dicItem.TryGetValue(278, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }

            // Both the item's cgiValue and its Data[0] are set. l_setCamValDetail reads and writes
            // Data[0] for non-select items, so the two stay equal.
            objItem.cgiValue = strVal;
            objItem.Data[0].cgiValue = strVal;
            _dicItem[278] = objItem;


            return 0;
        }
        private int SetCGI_P5(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_set_vmdarea;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "area1_uly";

            string strVal = "0";

            l_setDict(ref dicItemData, strToge, strVal);

            _retVal[iCateAudio] = dicItemData;
            //書き込んだ値をDefalut値にセットしなおす
            if (!_dicItem.TryGetValue(279, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }

            objItem.cgiValue = strVal;
            objItem.Data[0].cgiValue = strVal;
            _dicItem[279] = objItem;


            return 0;
        }
        private int SetCGI_P7(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_set_vmdarea;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "area1_brx";

            string strVal = "639";

            l_setDict(ref dicItemData, strToge, strVal);

            _retVal[iCateAudio] = dicItemData;
            //書き込んだ値をDefalut値にセットしなおす
            if (!_dicItem.TryGetValue(280, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }

            objItem.cgiValue = strVal;
            objItem.Data[0].cgiValue = strVal;
            _dicItem[280] = objItem;


            return 0;
        }
        private int SetCGI_P10(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_set_vmdarea;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "area1_bry";

            string strVal = "479";

            l_setDict(ref dicItemData, strToge, strVal);

            _retVal[iCateAudio] = dicItemData;

            //書き込んだ値をDefalut値にセットしなおす
            if (!_dicItem.TryGetValue(281, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }

            objItem.cgiValue = strVal;
            objItem.Data[0].cgiValue = strVal;
            _dicItem[281] = objItem;

            return 0;
        }
        private int SetCGI_P11(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_set_vmdarea;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "area1_state";
            if (!_dicItem.TryGetValue(272, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }
            // Only an exact "1" enables area 1. Any other value of item 272, including "0" or an
            // empty string, gives "disable".
            if (objItem.cgiValue.Equals("1"))
            {
                l_setDict(ref dicItemData, strToge, "enable");
            }
            else
            {
                l_setDict(ref dicItemData, strToge, "disable");
            }

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }
        /// <summary>
        /// Picks the channel number from "4ST2" to "4ST4". "4ST1" and every attribute without a 4ST
        /// tag give "1". makeSendCgiData applies the same tests when it chooses the VMD-area
        /// category (25, 29, 30 or 31).
        /// </summary>
        private int SetCGI_P12(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            ItemData objItem = new ItemData();
            int iCateAudio = m_iCate_set_vmdarea;

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "ch";
            if (m_strImgAttr.IndexOf("4ST1", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                l_setDict(ref dicItemData, strToge, "1");
            }
            else if (m_strImgAttr.IndexOf("4ST2", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                l_setDict(ref dicItemData, strToge, "2");
            }
            else if (m_strImgAttr.IndexOf("4ST3", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                l_setDict(ref dicItemData, strToge, "3");
            }
            else if (m_strImgAttr.IndexOf("4ST4", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                l_setDict(ref dicItemData, strToge, "4");
            }
            else
            {
                l_setDict(ref dicItemData, strToge, "1");
            }

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }
        /// <summary>
        /// preno is always sent as "0".
        /// </summary>
        private int SetCGI_P18(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            ItemData objItem = new ItemData();
            int iCateAudio = m_iCate_set_vmdarea;

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "preno";
            l_setDict(ref dicItemData, strToge, "0");

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }
        /// <summary>
        /// Sends item 273's value as area_sens. l_setCameraCurrentValue fills this item from
        /// VMDSENSE.
        /// </summary>
        private int SetCGI_P20(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_set_vmdarea;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "area_sens";
            if (!_dicItem.TryGetValue(273, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }
            l_setDict(ref dicItemData, strToge, objItem.cgiValue);


            _retVal[iCateAudio] = dicItemData;

            return 0;
        }
        private int SetCGI_P21(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_set_vmdarea;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "area1_bry";

            string strVal = "639";

            l_setDict(ref dicItemData, strToge, strVal);

            _retVal[iCateAudio] = dicItemData;
            //書き込んだ値をDefalut値にセットしなおす
            if (!_dicItem.TryGetValue(281, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }

            objItem.cgiValue = strVal;
            objItem.Data[0].cgiValue = strVal;
            _dicItem[281] = objItem;

            return 0;
        }

        /// <summary>
        /// Sends item 270's value as endless under the camera-function category. It throws if the
        /// item is missing.
        /// </summary>
        private int SetCGI_Q5(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {

            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_set_camfunc;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "endless";
            if (!_dicItem.TryGetValue(270, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }
            l_setDict(ref dicItemData, strToge, objItem.cgiValue);

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }

        /// <summary>
        /// Sends item 136's value as sd. getCameraCurrentValue fills item 136 from either MEGASD or
        /// WDR.
        /// </summary>
        private int SetCGI_Z1(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_image_adjust;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "sd";
            if (!_dicItem.TryGetValue(136, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }
            l_setDict(ref dicItemData, strToge, objItem.cgiValue);

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }
        /// <summary>
        /// Item 140 holds a three-part "mode,value,value" string and is split into two parameters.
        /// With a "*" third part, the second part becomes sAeSelect: "elc,2,*" gives alc_elc "elc"
        /// and sAeSelect "2". Otherwise the third part is used: "alc,2,5" gives "alc" and "5". A
        /// value without exactly three parts writes nothing, but the category entry stays.
        /// </summary>
        private int SetCGI_Z2(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_image_adjust;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "alc_elc";
            string strToge2 = "sAeSelect";
            if (!_dicItem.TryGetValue(140, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }

            string strVal = objItem.cgiValue;
            string[] arVal = strVal.Split(',');
            if (arVal.Length == 3)
            {
                string strVal1;
                string strVal2;
                if (arVal[2].Equals("*"))
                {
                    //_arr[0]="alc" or "elc"
                    //"elc"の場合はI/F仕様書記載の3パラメータ目が"current_value[SENSITIVITY]"にセットされる
                    strVal1 = arVal[0];
                    strVal2 = arVal[1];
                }
                else
                {
                    strVal1 = arVal[0];
                    strVal2 = arVal[2];
                }

                l_setDict(ref dicItemData, strToge, strVal1);
                l_setDict(ref dicItemData, strToge2, strVal2);

                _retVal[iCateAudio] = dicItemData;
            }
            return 0;
        }
        private int SetCGI_Z5(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_image_adjust;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            // Sends item 138's value as dark_revise. It throws if the item is missing.
            string strToge = "dark_revise";
            if (!_dicItem.TryGetValue(138, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }
            l_setDict(ref dicItemData, strToge, objItem.cgiValue);

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }
        private int SetCGI_Z6(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_image_adjust;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            // Sends item 139's value as blc. It throws if the item is missing.
            string strToge = "blc";
            if (!_dicItem.TryGetValue(139, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }
            l_setDict(ref dicItemData, strToge, objItem.cgiValue);

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }
        private int SetCGI_Z7(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_image_adjust;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "slowshutter";
            if (!_dicItem.TryGetValue(142, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }
            string strVal = objItem.cgiValue;

            // "1_30" is sent to the camera as "off". l_setCamValDetailSlowShutter maps "off" back
            // to "1_30" when it reads the value, so the item's list entry is kept across the round
            // trip.
            if (strVal.Equals("1_30"))
            {
                strVal = "off";
            }
            l_setDict(ref dicItemData, strToge, strVal);

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }
        /// <summary>
        /// Same key as Z7 but without the "1_30" mapping; the item value is sent unchanged.
        /// </summary>
        private int SetCGI_Z7_1(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_image_adjust;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "slowshutter";
            if (!_dicItem.TryGetValue(142, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }
            l_setDict(ref dicItemData, strToge, objItem.cgiValue);

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }
        /// <summary>
        /// Sends item 143's value as black_white. It throws if the item is missing.
        /// </summary>
        private int SetCGI_Z8(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateAudio = m_iCate_image_adjust;
            ItemData objItem = new ItemData();

            if (!_retVal.TryGetValue(iCateAudio, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateAudio, dicItemData);
            }

            string strToge = "black_white";
            if (!_dicItem.TryGetValue(143, out objItem))
            {
                throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
            }
            l_setDict(ref dicItemData, strToge, objItem.cgiValue);

            _retVal[iCateAudio] = dicItemData;
            return 0;
        }

        //I/F仕様書には記載されておらず、setdataやcdmaの配置により不要となるCGIのスタブ
        private int SetCGI_xZ1(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            // Writes nothing and returns 0. The same applies to every x-prefixed handler below.
            return 0;
        }
        private int SetCGI_xZ2(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            return 0;
        }
        private int SetCGI_xZ5(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            return 0;
        }
        private int SetCGI_xZ6(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            return 0;
        }
        private int SetCGI_xZ7(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            return 0;
        }
        private int SetCGI_xZ8(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            return 0;
        }
        private int SetCGI_xQ5(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            return 0;
        }
        private int SetCGI_xJ19(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            return 0;
        }
        private int SetCGI_xA1(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            return 0;
        }
        private int SetCGI_xI1(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            return 0;
        }
        private int SetCGI_xI3(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            return 0;
        }
        private int SetCGI_xI4(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            return 0;
        }

        //まとめて出力するCGIパラメータ
        private int SetCGI_CamCommon(ref Dictionary<int, Dictionary<string, string>> _retVal, int _idModels, ref Dictionary<int, ItemData> _dicItem)
        {
            // Runs once after all the column handlers. It fills the time category from five items
            // and, unless a flag on the model row excludes it, adds changelangtxt in its own
            // category.
            Dictionary<string, string> dicItemData = new Dictionary<string, string>();
            int iCateTime = m_iCate_time;
            ItemData objItem = new ItemData();
            string strSqlCmd, strSqlBase;
            DataTable tableDat = new DataTable();
            int iCgiExceptVal = 0;

            // _idModels is an int formatted into the statement, so only a numeric ID can appear in
            // it.
            strSqlBase = "select {0}.cgiexcept ";
            strSqlBase += " from {0} ";
            strSqlBase += " where {0}.id_models={1}; ";
            strSqlCmd = string.Format(strSqlBase, "t_models", _idModels);
            m_objDB.SelectDB(tableDat, strSqlCmd);

            // When the model has no row, or cgiexcept is NULL, the flag stays 0 and changelangtxt
            // is sent.
            if (tableDat.Rows.Count == 1)
            {
                DataRow rowData = tableDat.Rows[0];
                if (!rowData[0].Equals(DBNull.Value))
                {
                    iCgiExceptVal = Convert.ToInt32(rowData[0]);
                }
            }

            if (!_retVal.TryGetValue(iCateTime, out dicItemData))
            {
                dicItemData = new Dictionary<string, string>();
                _retVal.Add(iCateTime, dicItemData);
            }

            string strToge = "time_adjust";
            if (!_dicItem.TryGetValue(248, out objItem))
            {
                throw new Exception("Paramater error SetCGI_CamCommon::_dicItem. ");
            }
            // Each time value comes straight from its item, and any missing item among 248, 250,
            // 251, 249 and 253 throws before the category is complete.
            l_setDict(ref dicItemData, strToge, objItem.cgiValue);

            strToge = "ntp_addr";
            if (!_dicItem.TryGetValue(250, out objItem))
            {
                throw new Exception("Paramater error SetCGI_CamCommon::_dicItem. ");
            }
            l_setDict(ref dicItemData, strToge, objItem.cgiValue);

            strToge = "ntp_port";
            if (!_dicItem.TryGetValue(251, out objItem))
            {
                throw new Exception("Paramater error SetCGI_CamCommon::_dicItem. ");
            }
            l_setDict(ref dicItemData, strToge, objItem.cgiValue);

            strToge = "ntp_addr_dhcp";
            if (!_dicItem.TryGetValue(249, out objItem))
            {
                throw new Exception("Paramater error SetCGI_CamCommon::_dicItem. ");
            }
            l_setDict(ref dicItemData, strToge, objItem.cgiValue);

            strToge = "timezone";
            if (!_dicItem.TryGetValue(253, out objItem))
            {
                throw new Exception("Paramater error SetCGI_CamCommon::_dicItem. ");
            }
            l_setDict(ref dicItemData, strToge, objItem.cgiValue);


            _retVal[iCateTime] = dicItemData;

            //.CGIexceptに「1」がセットされているときはchange_langtxtを送信しない。
            if ((iCgiExceptVal & 1) == 0)
            {
                // Only the lowest bit is tested. For example, cgiexcept 3 gives 3 & 1 = 1, so
                // changelangtxt is skipped; cgiexcept 2 gives 0, so it is sent.
                iCateTime = m_iCate_change_langtxt;
                if (!_retVal.TryGetValue(iCateTime, out dicItemData))
                {
                    dicItemData = new Dictionary<string, string>();
                    _retVal.Add(iCateTime, dicItemData);
                }


                strToge = "changelangtxt";
                if (!_dicItem.TryGetValue(28, out objItem))
                {
                    throw new Exception("Paramater error SetCGI_CamCommon::_dicItem. ");
                }
                l_setDict(ref dicItemData, strToge, objItem.cgiValue);

                _retVal[iCateTime] = dicItemData;
            }


            return 0;
        }
        #endregion

        #region util
        /// <summary>
        /// Inserts the key or replaces its value, so when several handlers write the same parameter
        /// the last one wins. For example, B3 followed by B8 leaves B8's f_priority.
        /// </summary>
        private static void l_setDict(ref Dictionary<string, string> _dicData, string _strKey, string _strVal)
        {
            string strVal;
            if (!_dicData.TryGetValue(_strKey, out strVal))
            {
                _dicData.Add(_strKey, _strVal);
            }
            else
            {
                _dicData[_strKey] = _strVal;
            }
        }

        //SQL文字列リテラル用にシングルクォートをエスケープする
        private static string l_escapeSqlText(string _strVal)
        {
            // Null and empty both become an empty string. Otherwise each single quote is doubled,
            // so "ab'c" becomes "ab''c" and the value stays inside a quoted SQL literal.
            if (string.IsNullOrEmpty(_strVal))
            {
                return string.Empty;
            }
            return _strVal.Replace("'", "''");
        }
        #endregion

        #region cgi送信用文字列作成
        /// <summary>
        /// Builds one SendCGIText per category. The SortedDictionary copy orders categories by
        /// ascending ID, so the returned list follows ID order rather than the order in which the
        /// handlers created the categories.
        /// </summary>
        public List<SendCGIText> makeSendCGIText(Dictionary<int, Dictionary<string, string>> _dicCgiDat)
        {
            //↑キーをカテゴリIDとする辞書型配列、↑要素辞書のキーに変数名、値にパラメータをセットしている
            SortedDictionary<int, Dictionary<string, string>> dicCgiDat = new SortedDictionary<int, Dictionary<string, string>>(_dicCgiDat);

            string strSqlCmd, strSqlBase;
            DataTable tableDat = new DataTable();

            string strVal;
            int iCateVal;
            string strCGI;
            string strFinal;
            List<SendCGIText> lstRetVal = new List<SendCGIText>();
            //CGI毎送受信文字列作成
            strSqlBase = "select {0}.put_cgi, {0}.cate_enum from {0} ";
            strSqlBase += " where {0}.id_cate={1};";
            foreach (KeyValuePair<int, Dictionary<string, string>> dicCat in dicCgiDat)
            {
                // For each category, the t_category row supplies the CGI target (put_cgi) and the
                // name of its eCGIKinds member (cate_enum).
                strSqlCmd = string.Format(strSqlBase, "t_category", dicCat.Key);
                m_objDB.SelectDB(tableDat, strSqlCmd);
                // Anything but exactly one row throws, and so does a NULL in either column. A
                // category ID without a t_category row, such as -1, stops the whole build.
                if (tableDat.Rows.Count != 1)
                {
                    throw new Exception("Paramater error makeSendCGIText::_dicCgiDat. ");
                }
                DataRow rowDat = tableDat.Rows[0];
                if (rowDat[0].Equals(DBNull.Value))
                {
                    throw new Exception("Paramater error makeSendCGIText::_dicCgiDat. ");
                }
                if (rowDat[1].Equals(DBNull.Value))
                {
                    throw new Exception("Paramater error makeSendCGIText::_dicCgiDat. ");
                }

                strCGI = rowDat[0].ToString();
                strVal = rowDat[1].ToString();
                // Enum.Parse needs cate_enum to name an eCGIKinds member (or hold a numeric
                // value); any other text throws ArgumentException.
                iCateVal = (int)Enum.Parse(typeof(DevSettingData.eCGIKinds), strVal);
                strFinal = string.Empty;
                foreach (KeyValuePair<string, string> dicCmd in dicCat.Value)
                {
                    // Pairs are joined with "&" in the enumeration order of the category's
                    // dictionary. An empty dictionary produces an empty parameter string, but the
                    // category is still added to the list.
                    if (!string.IsNullOrEmpty(strFinal))
                    {
                        strFinal += "&";
                    }

                    //値を送信する
                    string strCmdVal = dicCmd.Value;
                    //先頭の空文字は削除して送信する
                    if (dicCmd.Value.TrimStart().Length > 0)
                    {
                        // Leading whitespace is removed only when something remains. "  abc" is
                        // sent as "abc", but a value of only spaces, such as J14's padded camera
                        // ID, is sent with its spaces.
                        strCmdVal = dicCmd.Value.TrimStart();
                    }

                    // Values are inserted as they are. Any URL encoding, as in J15 to J17, must
                    // already be done by the handler.
                    strFinal += string.Format("{0}={1}", dicCmd.Key, strCmdVal);
                }

                lstRetVal.Add(new SendCGIText(iCateVal, strCGI, strFinal));
            }

            return lstRetVal;
        }
        #endregion

        #region cgi送信データ作成
        /// <summary>
        /// Fills _dicCgi for one model and may change _dicItem. It returns false only when the
        /// model ID does not match exactly one t_models row. Missing items, unusable database
        /// values and unregistered keys throw instead.
        /// </summary>
        public bool makeSendCgiData(int _idModels, ref Dictionary<int, ItemData> _dicItem,
            ref Dictionary<int, Dictionary<string, string>> _dicCgi, string _strRecTimeFormat)
        {
            string strSqlCmd, strSqlBase;
            DataTable tableDat = new DataTable();
            string strVal;
            ItemData objItem = new ItemData();
            // Columns 0 to 2 (def_pict_size, img_attrib, id_models) are read as data. Every column
            // from trans onward holds a comma-separated list of handler keys.
            int iStartCol = 3;      //CGIキーを保持する列の開始位置

            strSqlBase = "select ";
            strSqlBase += " {0}.def_pict_size, {0}.img_attrib, {0}.id_models, ";
            strSqlBase += " {0}.trans,{0}.aspect,{0}.h264_1,{0}.jpeg,{0}.h264_2, ";
            strSqlBase += " {0}.pana_alarm, {0}.audio, ";
            strSqlBase += " {0}.refresh, {0}.vmd_alarm, {0}.date_disp, {0}.date_pos, {0}.char_disp, ";
            strSqlBase += " {0}.char_data, {0}.super_dynamic, {0}.alc_elc, {0}.pan_tilt, {0}.upside_down, ";
            strSqlBase += " {0}.bitrate, {0}.led, {0}.dark_revise, {0}.blc, {0}.slow_shutter, {0}.black_white, ";
            strSqlBase += " {0}.h264_trans, {0}.mic_sens ";
            strSqlBase += " from {0} where {0}.id_models={1};";
            strSqlCmd = string.Format(strSqlBase, "t_models", _idModels);
            m_objDB.SelectDB(tableDat, strSqlCmd);
            // Nothing is cached or written before this check, so a false return leaves the
            // instance and both dictionaries unchanged.
            if (tableDat.Rows.Count != 1)
            {
                return false;
            }

            SetCgiData fncSetCgiData;
            DataRow rowData = tableDat.Rows[0];
            if (!rowData[0].Equals(DBNull.Value))
            {
                m_strLayoutOmni = rowData[0].ToString();
            }
            else
            {
                m_strLayoutOmni = string.Empty;
            }
            if (!rowData[1].Equals(DBNull.Value))
            {
                m_strImgAttr = rowData[1].ToString();
            }
            else
            {
                m_strImgAttr = string.Empty;
            }

            //VMDエリアのカテゴリはチャンネル毎に異なる
            m_iCate_set_vmdarea = 25;
            // The channel tag in img_attrib chooses the VMD-area category: "4ST2" gives 29, "4ST3"
            // gives 30, "4ST4" gives 31. An empty attribute, "4ST1" or no tag keeps 25. This must
            // happen before the dispatch loop, because the P handlers read it.
            if (string.IsNullOrEmpty(m_strImgAttr))
            {
                m_iCate_set_vmdarea = 25;
            }
            else if (m_strImgAttr.IndexOf("4ST2", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                m_iCate_set_vmdarea = 29;
            }
            else if (m_strImgAttr.IndexOf("4ST3", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                m_iCate_set_vmdarea = 30;
            }
            else if (m_strImgAttr.IndexOf("4ST4", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                m_iCate_set_vmdarea = 31;
            }

            //設置方向
            if (!_dicItem.TryGetValue(269, out objItem))
            {
                throw new Exception(string.Format("Paramater error makeSendCgiData::_dicItem.  \n ModelID={0}\n Parameter=Installation", _idModels));
            }
            // The installation value is cached as the raw cgiValue text, which the layout handlers
            // then search for "ceiling", "wall" or "desktop".
            m_strLayoutInst = objItem.cgiValue;

            //H.264解像度
            if (!_dicItem.TryGetValue(266, out objItem))
            {
                throw new Exception(string.Format("Paramater error makeSendCgiData::_dicItem.  \n ModelID={0}\n Parameter=Resolution", _idModels));
            }
            // The selected entry Data[Index] supplies the kind and value IDs, so item 266's Index
            // must point at a valid entry or this line throws.
            m_strH264Resol = dbUtility.getResolutionModeString(m_objDB, objItem.Data[objItem.Index].idKind, objItem.Data[objItem.Index].idValue);
            if (string.IsNullOrEmpty(m_strH264Resol))
            {
                throw new Exception(string.Format("DB registration error.  \n ModelID={0}\n Parameter=H264Resol", _idModels));
            }
            // The sent value and the looked-up name come from the same item: the cgiValue is sent,
            // and the name drives the handlers' branches.
            m_strH264ResolCgiVal = objItem.cgiValue;
            m_eH264Aspect = dbUtility.getResolutionAspect(m_objDB, objItem.Data[objItem.Index].idKind, objItem.Data[objItem.Index].idValue);
            if (m_eH264Aspect == dbIDs.ResolAspect.eResolAspect_Dummy)
            {
                throw new Exception(string.Format("DB registration error.  \n ModelID={0}\n Parameter=H264Aspect", _idModels));
            }

            //H.264フレームレート
            if (!_dicItem.TryGetValue(267, out objItem))
            {
                throw new Exception(string.Format("Paramater error makeSendCgiData::_dicItem.  \n ModelID={0}\n Parameter=Framerate", _idModels));
            }
            m_strH264IPS = objItem.cgiValue;
            if (string.IsNullOrEmpty(m_strH264IPS))
            {
                throw new Exception(string.Format("DB registration error.  \n ModelID={0}\n Parameter=H264IPS", _idModels));
            }

            //MJPEG解像度
            if (!_dicItem.TryGetValue(275, out objItem))
            {
                throw new Exception(string.Format("Paramater error makeSendCgiData::_dicItem.  \n ModelID={0}\n Parameter=ResolutionMJPEG", _idModels));
            }
            m_strMJPEGResol = dbUtility.getResolutionModeString(m_objDB, objItem.Data[objItem.Index].idKind, objItem.Data[objItem.Index].idValue);
            if (string.IsNullOrEmpty(m_strMJPEGResol))
            {
                throw new Exception(string.Format("DB registration error.  \n ModelID={0}\n Parameter=MJPEGResol", _idModels));
            }
            m_strMJPEGResolCgiVal = objItem.cgiValue;
            m_eMJPEGAspect = dbUtility.getResolutionAspect(m_objDB, objItem.Data[objItem.Index].idKind, objItem.Data[objItem.Index].idValue);
            if (m_eMJPEGAspect == dbIDs.ResolAspect.eResolAspect_Dummy)
            {
                throw new Exception(string.Format("DB registration error.  \n ModelID={0}\n Parameter=MJPEGAspec", _idModels));
            }

            //MJPEGフレームレート
            if (!_dicItem.TryGetValue(276, out objItem))
            {
                throw new Exception(string.Format("Paramater error makeSendCgiData::_dicItem.  \n ModelID={0}\n Parameter=IFramerateMJPEG", _idModels));
            }
            m_strMJPEGIPS = objItem.cgiValue;
            if (string.IsNullOrEmpty(m_strMJPEGIPS))
            {
                throw new Exception(string.Format("DB registration error.  \n ModelID={0}\n Parameter=MJPEGIPS", _idModels));
            }

            //圧縮モード
            if (!_dicItem.TryGetValue(265, out objItem))
            {
                throw new Exception(string.Format("Paramater error makeSendCgiData::_dicItem.  \n ModelID={0}\n Parameter=CompressType", _idModels));
            }
            // The compression type is the selected entry's idValue, not its cgiValue text.
            m_iCompType = objItem.Data[objItem.Index].idValue;
            // For example, an idValue of 1 makes every m_strComm* field follow the MJPEG items 275
            // and 276. Any other value makes them follow the H.264 items 266 and 267.
            if (m_iCompType == 1)
            {
                m_strCommResol = m_strMJPEGResol;
                m_strCommResolCgiVal = m_strMJPEGResolCgiVal;
                m_eCommAspect = m_eMJPEGAspect;
                m_strCommIPS = m_strMJPEGIPS;
            }
            else
            {
                m_strCommResol = m_strH264Resol;
                m_strCommResolCgiVal = m_strH264ResolCgiVal;
                m_eCommAspect = m_eH264Aspect;
                m_strCommIPS = m_strH264IPS;
            }

            //タイトルは必ずひとつ送る
            if (!string.IsNullOrEmpty(_strRecTimeFormat))
            {
                ItemData lrecDat = new ItemData();
                if (_dicItem.ContainsKey(243))
                {

                    lrecDat = _dicItem[243];
                    // The override applies only when the current selection does not contain "off".
                    // It selects the first entry whose cgiValue equals the format exactly. If no
                    // entry matches, item 243 keeps its previous selection.
                    if (lrecDat.cgiValue.IndexOf("off", StringComparison.CurrentCultureIgnoreCase) < 0)
                    {
                        for (int i = 0; i < lrecDat.Data.Count; i++)
                        {
                            if (lrecDat.Data[i].cgiValue.Equals(_strRecTimeFormat))
                            {
                                lrecDat.cgiValue = lrecDat.Data[i].cgiValue;
                                lrecDat.Index = i;
                                _dicItem[243] = lrecDat;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // The missing item is an error only when a format is passed. With a null or
                    // empty format, item 243 is not required here, although J8 still needs it if
                    // the model lists that key.
                    throw new Exception("Paramater error makeSendCgiData::_dicItem. ");
                }
            }

            //各列に登録されたCGIキー毎に送信値整形
            for (int iCol = iStartCol; iCol < tableDat.Columns.Count; iCol++)
            {
                // NULL columns are skipped. A value such as "B1, B2" is split on commas and
                // trimmed, so B1 runs and then B2, and columns are processed in the order of the
                // SELECT list.
                if (!rowData[iCol].Equals(DBNull.Value))
                {
                    strVal = rowData[iCol].ToString();
                    string[] arKeys = strVal.Split(',');
                    foreach (string strKey in arKeys)
                    {
                        string strFncKey = strKey.Trim();
                        // A non-NULL but empty cell splits into a single empty key, which is not
                        // registered and therefore throws, as does any misspelled key.
                        if (m_fncSetCgiVal.ContainsKey(strFncKey))
                        {
                            fncSetCgiData = m_fncSetCgiVal[strFncKey];
                            // The handler's return value is ignored. If a handler throws, the
                            // exception leaves this method with _dicCgi and _dicItem holding
                            // whatever the earlier handlers wrote.
                            fncSetCgiData.Invoke(ref _dicCgi, _idModels, ref _dicItem);
                        }
                        else
                        {
                            throw new Exception(string.Format("Paramater error makeSendCgiData:: function registration error.. \n ModelID={0}\n CGI_Key={1}", _idModels, strFncKey));
                        }
                    }
                }
            }

            //まとめて送信する値
            SetCGI_CamCommon(ref _dicCgi, _idModels, ref _dicItem);
            // Reached only after all column handlers and SetCGI_CamCommon have finished without
            // throwing.
            return true;
        }
        #endregion

        #region AdminConsoleカメラ側表示キーの取得
        /// <summary>
        /// Returns the full set of setting keys for the model type, each with an empty value. The
        /// caller can fill it with values read from the camera, and l_setCameraCurrentValue indexes
        /// many of these keys directly. Camera and encoder get the camera list, encoders also get
        /// the per-channel keys, microphones get three keys, and any other type throws.
        /// </summary>
        public static Dictionary<string, string> makeSETDATAList(dbIDs.ModelCode eMdlType = dbIDs.ModelCode.eModelCode_CAMERA)
        {
            Dictionary<string, string> retVal = new Dictionary<string, string>();
            retVal.Clear();

            string strVal = string.Empty;
            if (eMdlType == dbIDs.ModelCode.eModelCode_CAMERA || eMdlType == dbIDs.ModelCode.eModelCode_ENCODER)
            {
                retVal.Add("CAMTITLE", strVal);
                retVal.Add("TIMEDISP", strVal);
                retVal.Add("LED", strVal);
                retVal.Add("OSDPOSI", strVal);
                retVal.Add("OSDNAMEDISP", strVal);
                retVal.Add("OSDNAME", strVal);
                retVal.Add("IMAGESELECT", strVal);
                retVal.Add("IMAGERATIO", strVal);
                retVal.Add("LIVEINT", strVal);
                retVal.Add("LIVESIZE", strVal);
                retVal.Add("LIVEQUAL", strVal);
                retVal.Add("STREAMMODE", strVal);
                retVal.Add("H264", strVal);
                retVal.Add("H264BWC", strVal);
                retVal.Add("NRH264BWC", strVal);
                retVal.Add("H264AVBRBWC", strVal);
                retVal.Add("H264AVBRCYC", strVal);
                retVal.Add("H264SIZE", strVal);
                retVal.Add("NRH264SIZE", strVal);
                retVal.Add("H264FPRIORITY", strVal);
                retVal.Add("H264NRFRAMERATE", strVal);
                retVal.Add("H264QUAL", strVal);
                retVal.Add("NRH264QUAL", strVal);
                retVal.Add("H264RINT", strVal);
                retVal.Add("H264_2", strVal);
                retVal.Add("H264BWC_2", strVal);
                retVal.Add("NRH264BWC_2", strVal);
                retVal.Add("H264AVBRBWC_2", strVal);
                retVal.Add("H264AVBRCYC_2", strVal);
                retVal.Add("H264SIZE_2", strVal);
                retVal.Add("NRH264SIZE_2", strVal);
                retVal.Add("H264FPRIORITY_2", strVal);
                retVal.Add("H264NRFRAMERATE_2", strVal);
                retVal.Add("H264QUAL_2", strVal);
                retVal.Add("NRH264QUAL_2", strVal);
                retVal.Add("H264RINT_2", strVal);
                retVal.Add("PTZENDLESS", strVal);
                retVal.Add("MEGASD", strVal);
                retVal.Add("WDR", strVal);
                retVal.Add("DARKCOMP", strVal);
                retVal.Add("BLC", strVal);
                retVal.Add("ALCELC", strVal);
                retVal.Add("SHUTTER", strVal);
                retVal.Add("SENSITIVITY", strVal);
                retVal.Add("BW", strVal);
                retVal.Add("AVMD", strVal);
                retVal.Add("VMDULX1", strVal);
                retVal.Add("VMDULY1", strVal);
                retVal.Add("VMDBRX1", strVal);
                retVal.Add("VMDBRY1", strVal);
                retVal.Add("VMDSTATUS1", strVal);
                retVal.Add("VMDSENSE", strVal);
                retVal.Add("AUDIOSENS", strVal);
                retVal.Add("MIC_DYNAMIC_SENSITIVITY", strVal);
                retVal.Add("FISHEYE_IMAGEMODE", strVal);
                retVal.Add("FISHEYE_UPSIDEDOWN", strVal);
                retVal.Add("FISHEYE_PTZ", strVal);
                retVal.Add("UPSIDEDOWN", strVal);
                retVal.Add("ORGUSE", strVal);
                retVal.Add("ORGALM1", strVal);
                retVal.Add("ORGADD1", strVal);
                retVal.Add("AUDIO", strVal);
                retVal.Add("TIMEZONE", strVal);
                retVal.Add("TIMEADJUST", strVal);
                retVal.Add("NTPSVR", strVal);
                retVal.Add("NTPADD", strVal);
                retVal.Add("NTPPORT", strVal);

                // l_setCameraCurrentValue builds keys such as "AVMD" + "CH2" for 4-stream
                // channels. Those lookups find a key only in a dictionary built for
                // eModelCode_ENCODER.
                if (eMdlType == dbIDs.ModelCode.eModelCode_ENCODER)
                {
                    retVal.Add("OSDPOSICH2", strVal);
                    retVal.Add("OSDPOSICH3", strVal);
                    retVal.Add("OSDPOSICH4", strVal);
                    retVal.Add("CAMTITLE2", strVal);
                    retVal.Add("CAMTITLE3", strVal);
                    retVal.Add("CAMTITLE4", strVal);
                    retVal.Add("OSDNAMECH2", strVal);
                    retVal.Add("OSDNAMECH3", strVal);
                    retVal.Add("OSDNAMECH4", strVal);
                    retVal.Add("LIVEINTCH2", strVal);
                    retVal.Add("LIVESIZECH2", strVal);
                    retVal.Add("LIVEQUALCH2", strVal);
                    retVal.Add("AVMDCH2", strVal);
                    retVal.Add("VMDULX1CH2", strVal);
                    retVal.Add("VMDULY1CH2", strVal);
                    retVal.Add("VMDBRX1CH2", strVal);
                    retVal.Add("VMDBRY1CH2", strVal);
                    retVal.Add("VMDSTATUS1CH2", strVal);
                    retVal.Add("VMDSENSECH2", strVal);
                    retVal.Add("LIVEINTCH3", strVal);
                    retVal.Add("LIVESIZECH3", strVal);
                    retVal.Add("LIVEQUALCH3", strVal);
                    retVal.Add("AVMDCH3", strVal);
                    retVal.Add("VMDULX1CH3", strVal);
                    retVal.Add("VMDULY1CH3", strVal);
                    retVal.Add("VMDBRX1CH3", strVal);
                    retVal.Add("VMDBRY1CH3", strVal);
                    retVal.Add("VMDSTATUS1CH3", strVal);
                    retVal.Add("VMDSENSECH3", strVal);
                    retVal.Add("LIVEINTCH4", strVal);
                    retVal.Add("LIVESIZECH4", strVal);
                    retVal.Add("LIVEQUALCH4", strVal);
                    retVal.Add("AVMDCH4", strVal);
                    retVal.Add("VMDULX1CH4", strVal);
                    retVal.Add("VMDULY1CH4", strVal);
                    retVal.Add("VMDBRX1CH4", strVal);
                    retVal.Add("VMDBRY1CH4", strVal);
                    retVal.Add("VMDSTATUS1CH4", strVal);
                    retVal.Add("VMDSENSECH4", strVal);
                }
            }
            else if (eMdlType == dbIDs.ModelCode.eModelCode_MICROPHONE)
            {
                // The microphone list repeats MIC_DYNAMIC_SENSITIVITY, which getCameraCurrentValue
                // loads into item 274 for single microphone models.
                retVal.Add("MIC_SENS", strVal);
                retVal.Add("MIC_DYNAMIC_SENSITIVITY", strVal);
                retVal.Add("AUDIODIRECTIVITY", strVal);
            }
            else
            {
                throw new Exception("DB registration error. ");
            }

            return retVal;
        }
        #endregion

        #region カメラ情報
        //モデル名からモデルIDリストを取得する
        private class CameraModels
        {
            public int idModels { get; set; }
            /// <summary>
            /// getCameraCurrentValue branches on this type: 6 on a single row loads only the
            /// microphone item, 5 goes through fisheye model matching, and 3 goes through the
            /// 4-stream channel branch.
            /// </summary>
            public int iMachaType { get; set; }
            public string ImgAttrib { get; set; }
            /// <summary>
            /// A NULL elc_flg becomes 0. l_setCamValDetailALCELC treats any non-zero value as an
            /// "elc" model whose shutter part is "*".
            /// </summary>
            public int ElcFlg { get; set; }
            /// <summary>
            /// 19 when upside_down contains "J19", 20 when it contains "J20", otherwise 0.
            /// l_setCameraCurrentValue uses it to choose how UPSIDEDOWN maps to ceiling or desktop.
            /// </summary>
            public int UpsideDown { get; set; }
        }
        /// <summary>
        /// Loads camera-read values from _dicCurVal into _dicItemDat and returns the model ID they
        /// best fit. The candidates are all t_models rows that share the given model's search_name.
        /// The result is the given ID unless the fisheye matching below picks a sibling row.
        /// </summary>
        public int getCameraCurrentValue(int _idModels, Dictionary<string, string> _dicCurVal, ref Dictionary<int, ItemData> _dicItemDat)
        {
            List<CameraModels> _retLst = new List<CameraModels>();
            string _strSqlBase, _strSqlCmd;
            int _iTgtModelID = _idModels;

            // The subquery selects every row whose search_name equals that of the given model,
            // ordered by ID, so sibling models come out lowest ID first.
            _strSqlBase = "select {0}.id_models, {0}.macha_type, {0}.img_attrib, {0}.elc_flg, {0}.upside_down ";
            _strSqlBase += " from {0} ";
            _strSqlBase += " where {0}.search_name=";
            _strSqlBase += "(select {0}.search_name from {0} where {0}.id_models={1}) ";
            _strSqlBase += " order by {0}.id_models; ";
            _strSqlCmd = string.Format(_strSqlBase, "t_models", _idModels);
            DataTable _tableData = new DataTable();
            m_objDB.SelectDB(_tableData, _strSqlCmd);
            // An unknown model ID yields no rows and throws. Convert.ToInt32 also throws for a
            // NULL id_models or macha_type.
            if (_tableData.Rows.Count == 0) { throw new Exception("DB registration error. "); }

            _retLst.Clear();
            for (int i = 0; i < _tableData.Rows.Count; i++)
            {
                DataRow _row = _tableData.Rows[i];

                CameraModels _CameraModels = new CameraModels();
                _CameraModels.idModels = Convert.ToInt32(_row[0]);
                _CameraModels.iMachaType = Convert.ToInt32(_row[1]);
                if (!_row[2].Equals(DBNull.Value))
                {
                    _CameraModels.ImgAttrib = _row[2].ToString();
                }
                else
                {
                    _CameraModels.ImgAttrib = string.Empty;
                }
                if (!_row[3].Equals(DBNull.Value))
                {
                    _CameraModels.ElcFlg = Convert.ToInt32(_row[3]);
                }
                else
                {
                    _CameraModels.ElcFlg = 0;
                }

                _CameraModels.UpsideDown = 0;
                if (!_row[4].Equals(DBNull.Value))
                {
                    // "J19" is tested first, so a value containing both tags counts as 19.
                    if (_row[4].ToString().IndexOf("J19", StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        _CameraModels.UpsideDown = 19;
                    }
                    else if (_row[4].ToString().IndexOf("J20", StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        _CameraModels.UpsideDown = 20;
                    }
                }

                _retLst.Add(_CameraModels);
            }

            //単体
            if (_retLst.Count == 1)
            {
                // A single microphone row loads only item 274. Every other single model gets the
                // full camera load with no channel suffix.
                if (_retLst[0].iMachaType == 6)
                {
                    //マイク
                    l_setCamValDetail("MIC_DYNAMIC_SENSITIVITY", 274, _dicCurVal, ref _dicItemDat);
                }
                else
                {
                    l_setCameraCurrentValue(_retLst[0], _dicCurVal, ref _dicItemDat);
                }
            }
            else
            {
                //複数有る場合はモデルID指定
                CameraModels retCamMdl = new CameraModels();
                // If no candidate has the requested ID, retCamMdl stays a new object with type 0.
                // Neither branch below then matches, nothing is loaded, and the given ID is
                // returned.
                for (int i = 0; i < _retLst.Count; i++)
                {
                    if (_retLst[i].idModels == _idModels)
                    {
                        retCamMdl = _retLst[i];
                        break;
                    }
                }

                // A type-5 model with an empty image attribute loads nothing here. Only type 5 can
                // return an ID other than the one passed in.
                if (retCamMdl.iMachaType == 5)
                {
                    if (!string.IsNullOrEmpty(retCamMdl.ImgAttrib))
                    {
                        l_setCameraCurrentValue(retCamMdl, _dicCurVal, ref _dicItemDat);

                        //取得した画像モードからimg_attribの略称を導く
                        List<string> _imgModes = new List<string>();
                        // The indexer throws KeyNotFoundException when the key is absent, so
                        // _dicCurVal must contain FISHEYE_IMAGEMODE, which makeSETDATAList
                        // provides.
                        string _additional_setdata = _dicCurVal["FISHEYE_IMAGEMODE"];
                        if (!string.IsNullOrEmpty(_additional_setdata))
                        {
                            // "wpanorama" also contains "panorama", so the inner test separates DP
                            // from PA. For example, "double_2_f" adds FE and DP from its own test
                            // further down, not from this one.
                            if (_additional_setdata.IndexOf("panorama", StringComparison.CurrentCultureIgnoreCase) >= 0)
                            {
                                if (_additional_setdata.IndexOf("wpanorama", StringComparison.CurrentCultureIgnoreCase) >= 0)
                                {
                                    _imgModes.Add("DP");
                                }
                                else
                                {
                                    _imgModes.Add("PA");
                                }
                            }
                            if (_additional_setdata.IndexOf("fisheye", StringComparison.CurrentCultureIgnoreCase) >= 0)
                            {
                                _imgModes.Add("FE");
                            }
                            if (_additional_setdata.IndexOf("QuadPTZ", StringComparison.CurrentCultureIgnoreCase) >= 0)
                            {
                                _imgModes.Add("4PTZ");
                            }
                            // Both "QuadPTZ" and "ptz_4" add "4PTZ", so a mode text containing
                            // both adds it twice, which raises the count that pattern A compares
                            // against.
                            if (_additional_setdata.IndexOf("ptz_4", StringComparison.CurrentCultureIgnoreCase) >= 0)
                            {
                                _imgModes.Add("4PTZ");
                            }
                            if (_additional_setdata.IndexOf("SinglePTZ", StringComparison.CurrentCultureIgnoreCase) >= 0)
                            {
                                _imgModes.Add("1PTZ");
                            }
                            if (_additional_setdata.IndexOf("ptz_1", StringComparison.CurrentCultureIgnoreCase) >= 0)
                            {
                                _imgModes.Add("1PTZ");
                            }
                            if (_additional_setdata.IndexOf("4stream", StringComparison.CurrentCultureIgnoreCase) >= 0)
                            {
                                _imgModes.Add("4ST");
                            }
                            if (_additional_setdata.IndexOf("double_f_4", StringComparison.CurrentCultureIgnoreCase) >= 0)
                            {
                                _imgModes.Add("FE");
                                _imgModes.Add("4PTZ");
                            }
                            if (_additional_setdata.IndexOf("double_2_f", StringComparison.CurrentCultureIgnoreCase) >= 0)
                            {
                                _imgModes.Add("FE");
                                _imgModes.Add("DP");
                            }
                            if (_additional_setdata.IndexOf("double_1_f", StringComparison.CurrentCultureIgnoreCase) >= 0)
                            {
                                _imgModes.Add("FE");
                                _imgModes.Add("PA");
                            }

                            //書いてあるデータに一致するモデルを探す
                            bool _bfind = false;
                            //パターンA(全ての情報がFilterにマッチ)
                            for (int j = 0; j < _retLst.Count; j++)
                            {
                                // Pattern A accepts a model whose attribute has as many comma
                                // parts as there are abbreviations and contains every
                                // abbreviation. For example, [FE, DP] matches "FE,DP". With an
                                // empty abbreviation list, both counts are 0 and the first (lowest
                                // ID) model matches at once.
                                int _modelCheck = 0;
                                string[] _spModeName = _retLst[j].ImgAttrib.Split(',');
                                if (_spModeName.Length == _imgModes.Count)
                                {
                                    for (int k = 0; k < _imgModes.Count; k++)
                                    {
                                        if (_retLst[j].ImgAttrib.IndexOf(_imgModes[k], StringComparison.CurrentCultureIgnoreCase) >= 0)
                                        {
                                            _modelCheck++;
                                        }
                                    }
                                }

                                //値が一致すればモデルを探すループを終了にします
                                if (_modelCheck == _imgModes.Count)
                                {
                                    _bfind = true;
                                    _iTgtModelID = _retLst[j].idModels;
                                    break;
                                }
                            }
                            //パターンB(一部情報がFilterにマッチ)
                            if (!_bfind)
                            {
                                // Pattern B takes the first model, in ascending ID order, whose
                                // attribute contains any one of the abbreviations. If none does,
                                // the given ID is returned.
                                for (int j = 0; j < _retLst.Count; j++)
                                {
                                    //どれか1つでも一致すればOKに留める。
                                    for (int k = 0; k < _imgModes.Count; k++)
                                    {
                                        if (_retLst[j].ImgAttrib.IndexOf(_imgModes[k], StringComparison.CurrentCultureIgnoreCase) >= 0)
                                        {
                                            _bfind = true;
                                            _iTgtModelID = _retLst[j].idModels;
                                            break;
                                        }
                                    }
                                    if (_bfind)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (retCamMdl.iMachaType == 3 && !string.IsNullOrEmpty(retCamMdl.ImgAttrib))
                {
                    // A 4-stream channel tag loads the channel-suffixed keys and then reloads item
                    // 16 from CAMTITLE2, CAMTITLE3 or CAMTITLE4, which overwrites the CAMTITLE
                    // value loaded just before.
                    if (retCamMdl.ImgAttrib.IndexOf("4ST2", StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        l_setCameraCurrentValue(retCamMdl, _dicCurVal, ref _dicItemDat, "CH2");
                        l_setCamValDetail("CAMTITLE2", 16, _dicCurVal, ref _dicItemDat);
                    }
                    else if (retCamMdl.ImgAttrib.IndexOf("4ST3", StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        l_setCameraCurrentValue(retCamMdl, _dicCurVal, ref _dicItemDat, "CH3");
                        l_setCamValDetail("CAMTITLE3", 16, _dicCurVal, ref _dicItemDat);
                    }
                    else if (retCamMdl.ImgAttrib.IndexOf("4ST4", StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        l_setCameraCurrentValue(retCamMdl, _dicCurVal, ref _dicItemDat, "CH4");
                        l_setCamValDetail("CAMTITLE4", 16, _dicCurVal, ref _dicItemDat);
                    }
                    else
                    {
                        l_setCameraCurrentValue(retCamMdl, _dicCurVal, ref _dicItemDat);
                    }
                }
            }

            // Returns the matched sibling ID for a type-5 model found by pattern A or B; otherwise
            // it returns the ID that was passed in.
            return _iTgtModelID;
        }

        /// <summary>
        /// Copies one camera value into one item. A missing item makes this return at once. A
        /// missing or empty value only sets IsSetdataNull and keeps the item's current selection.
        /// Select items choose the entry with an equal cgiValue, falling back to the default. Other
        /// items store the text in Data[0].
        /// </summary>
        private void l_setCamValDetail(string _strCamSetData, int _idItem, Dictionary<string, string> _dicCurVal, ref Dictionary<int, ItemData> _dicItemDat, bool _bTrim = false)
        {
            string strVal;
            ItemData _idat = new ItemData();
            ItemSelectData _isdat = new ItemSelectData();

            if (_dicItemDat.ContainsKey(_idItem))
            {
                _idat = _dicItemDat[_idItem];
            }
            else
            {
                return;
            }

            if (_dicCurVal.ContainsKey(_strCamSetData))
            {
                strVal = _dicCurVal[_strCamSetData];
            }
            else
            {
                strVal = String.Empty;
            }

            // IsSetdataNull marks the value as absent. l_setCameraCurrentValue checks it for item
            // 269 to fall back from FISHEYE_UPSIDEDOWN to UPSIDEDOWN.
            if (string.IsNullOrEmpty(strVal))
            {
                _idat.IsSetdataNull = true;
                _dicItemDat[_idItem] = _idat;
                return;
            }

            // Only trailing whitespace is removed, and only on request (OSDNAME uses it), so
            // padding added after the text does not prevent a match.
            if (_bTrim) { strVal = strVal.TrimEnd(); }

            // The comparison is exact and case-sensitive. On a match, the Before* fields record
            // the loaded selection as the previous state.
            if (_idat.Attrib == dbIDs.Attribute.eAttribute_SEL)
            {
                _idat.Index = -1;
                if (!string.IsNullOrEmpty(strVal))
                {
                    for (int i = 0; i < _idat.Data.Count; i++)
                    {
                        if (_idat.Data[i].cgiValue.Equals(strVal))
                        {
                            _idat.Index = i;
                            _idat.cgiValue = _idat.Data[i].cgiValue;
                            _idat.BeforeIndex = i;
                            _idat.BeforeValue = _idat.Data[i].cgiValue;
                            break;
                        }
                    }
                }
                // No matching entry leaves the default selection with BeforeIndex -1 and an empty
                // BeforeValue, so the item does not claim a previous camera value.
                if (_idat.Index == -1)
                {
                    //見つからなかったら初期値
                    _idat.Index = _idat.DefaultIndex;
                    _idat.cgiValue = _idat.DefaultValue;
                    _idat.BeforeIndex = -1;
                    _idat.BeforeValue = string.Empty;
                }
            }
            else
            {
                // Non-select items require at least one Data entry; the text goes into Data[0],
                // and index 0 is selected.
                _idat.Data[0].cgiValue = strVal;
                _idat.Index = 0;
                _idat.cgiValue = _idat.Data[0].cgiValue;
                _idat.BeforeValue = _idat.Data[0].cgiValue;
                _idat.BeforeIndex = 0;
            }
            _dicItemDat[_idItem] = _idat;
        }

        /// <summary>
        /// Rebuilds item 140's three-part selection from ALCELC and SHUTTER, the inverse of Z2.
        /// Both keys are read with the indexer, so both must be present, and item 140 must exist in
        /// _dicItemDat.
        /// </summary>
        private void l_setCamValDetailALCELC(int _iElcFlg, Dictionary<string, string> _dicCurVal, ref Dictionary<int, ItemData> _dicItemDat)
        {
            string strAlcElc;
            string strShutter;

            ItemData _idat = new ItemData();
            ItemSelectData _isdat = new ItemSelectData();

            int _idatitem = 140;

            strAlcElc = _dicCurVal["ALCELC"];
            strShutter = _dicCurVal["SHUTTER"];

            // A mode other than "alc" or "elc" can only match an entry whose third part is "*".
            if (!strAlcElc.Equals("alc") && !strAlcElc.Equals("elc"))
            {
                strShutter = "*";
            }

            // For a model with a non-zero elc flag, "elc" entries store "*" as their third part.
            // For example, ALCELC "elc" with any SHUTTER looks for "elc,?,*".
            if (strAlcElc.Equals("elc") && _iElcFlg != 0)
            {
                strShutter = "*";
            }

            _idat = _dicItemDat[_idatitem];
            _idat.Index = -1;
            // An entry matches on its first and third parts; the middle part is ignored. For
            // example, "alc" with SHUTTER "5" selects the first "alc,…,5" entry.
            if (!string.IsNullOrEmpty(strAlcElc) && !string.IsNullOrEmpty(strShutter))
            {
                for (int i = 0; i < _idat.Data.Count; i++)
                {
                    string[] arrDat = _idat.Data[i].cgiValue.Split(',');
                    if (arrDat.Length == 3)
                    {
                        if (strAlcElc.Equals(arrDat[0]) && strShutter.Equals(arrDat[2]))
                        {
                            _idat.Index = i;
                            _idat.cgiValue = _idat.Data[i].cgiValue;
                            _idat.BeforeIndex = i;
                            _idat.BeforeValue = _idat.Data[i].cgiValue;
                            break;
                        }
                    }
                }
            }
            if (_idat.Index == -1)
            {
                //見つからなかったら初期値
                _idat.Index = _idat.DefaultIndex;
                _idat.cgiValue = _idat.DefaultValue;
                _idat.BeforeIndex = -1;
                _idat.BeforeValue = string.Empty;
            }

            _dicItemDat[_idatitem] = _idat;

            return;
        }
        /// <summary>
        /// Selects item 142's entry from SENSITIVITY. A missing, empty or unmatched value falls
        /// back to the default. Item 142 must exist in _dicItemDat.
        /// </summary>
        private void l_setCamValDetailSlowShutter(Dictionary<string, string> _dicCurVal, ref Dictionary<int, ItemData> _dicItemDat)
        {
            string strVal;
            ItemData _idat = new ItemData();
            ItemSelectData _isdat = new ItemSelectData();

            int _idatitem = 142;

            _idat = _dicItemDat[_idatitem];
            _idat.Index = -1;
            if (_dicCurVal.ContainsKey("SENSITIVITY"))
            {
                strVal = _dicCurVal["SENSITIVITY"];
                if (!string.IsNullOrEmpty(strVal))
                {
                    // "off" is turned back into "1_30", the inverse of Z7, so the stored list
                    // entry is found.
                    if (strVal.Equals("off"))
                    {
                        strVal = "1_30";
                    }
                    for (int i = 0; i < _idat.Data.Count; i++)
                    {
                        if (_idat.Data[i].cgiValue.Equals(strVal))
                        {
                            _idat.Index = i;
                            _idat.cgiValue = _idat.Data[i].cgiValue;
                            _idat.BeforeIndex = i;
                            _idat.BeforeValue = _idat.Data[i].cgiValue;
                            break;
                        }
                    }
                }
            }
            if (_idat.Index == -1)
            {
                //見つからなかったら初期値
                _idat.Index = _idat.DefaultIndex;
                _idat.cgiValue = _idat.DefaultValue;
                _idat.BeforeIndex = -1;
                _idat.BeforeValue = string.Empty;
            }

            _dicItemDat[_idatitem] = _idat;

            return;
        }

        /// <summary>
        /// Loads one model's current values. _strChAdd, such as "CH2", is added only to the keys
        /// that makeSETDATAList repeats per channel (OSDPOSI, OSDNAME, LIVEINT, LIVEQUAL, AVMD,
        /// VMD*, LIVESIZE); every other key is read unsuffixed. Several keys are read with the
        /// indexer and must exist in _dicCurVal.
        /// </summary>
        private void l_setCameraCurrentValue(CameraModels _objCamMdl, Dictionary<string, string> _dicCurVal, ref Dictionary<int, ItemData> _dicItemDat, string _strChAdd = "")
        {
            string strVal, strVal2;
            ItemData _idat = new ItemData();
            ItemData _idatAVMD = new ItemData();
            ItemSelectData _isdat = new ItemSelectData();

            int _idatitem;

            l_setCamValDetail("CAMTITLE", 16, _dicCurVal, ref _dicItemDat);
            l_setCamValDetail("TIMEDISP", 243, _dicCurVal, ref _dicItemDat);
            l_setCamValDetail("LED", 271, _dicCurVal, ref _dicItemDat);
            l_setCamValDetail("OSDPOSI" + _strChAdd, 27, _dicCurVal, ref _dicItemDat);
            l_setCamValDetail("OSDNAMEDISP", 21, _dicCurVal, ref _dicItemDat);
            // The camera name is trimmed at the end before matching, which undoes the space
            // padding that J14 can send.
            l_setCamValDetail("OSDNAME" + _strChAdd, 22, _dicCurVal, ref _dicItemDat, true);
            l_setCamValDetail("LIVEINT" + _strChAdd, 276, _dicCurVal, ref _dicItemDat);
            l_setCamValDetail("LIVEQUAL" + _strChAdd, 277, _dicCurVal, ref _dicItemDat);
            l_setCamValDetail("H264BWC", 62, _dicCurVal, ref _dicItemDat);
            l_setCamValDetail("H264AVBRBWC", 60, _dicCurVal, ref _dicItemDat);
            l_setCamValDetail("H264AVBRCYC", 61, _dicCurVal, ref _dicItemDat);
            l_setCamValDetail("H264FPRIORITY", 58, _dicCurVal, ref _dicItemDat);
            l_setCamValDetail("H264QUAL", 268, _dicCurVal, ref _dicItemDat);
            l_setCamValDetail("H264RINT", 65, _dicCurVal, ref _dicItemDat);
            l_setCamValDetail("H264AVBRBWC_2", 90, _dicCurVal, ref _dicItemDat);
            l_setCamValDetail("H264AVBRCYC_2", 91, _dicCurVal, ref _dicItemDat);
            l_setCamValDetail("H264FPRIORITY_2", 88, _dicCurVal, ref _dicItemDat);
            l_setCamValDetail("PTZENDLESS", 270, _dicCurVal, ref _dicItemDat);
            // Item 136 is filled from one of two keys, with empty values treated as "0". For
            // example, MEGASD "0" with WDR "2" loads WDR, MEGASD "1" loads MEGASD whatever WDR
            // holds, and "0" with "0" loads MEGASD.
            strVal = _dicCurVal["MEGASD"];
            strVal2 = _dicCurVal["WDR"];
            if (string.IsNullOrEmpty(strVal)) { strVal = "0"; }
            if (string.IsNullOrEmpty(strVal2)) { strVal2 = "0"; }
            if (strVal.Equals("0") && strVal2.Equals("0"))
            {
                l_setCamValDetail("MEGASD", 136, _dicCurVal, ref _dicItemDat);
            }
            else if (!strVal.Equals("0"))
            {
                l_setCamValDetail("MEGASD", 136, _dicCurVal, ref _dicItemDat);
            }
            else
            {
                l_setCamValDetail("WDR", 136, _dicCurVal, ref _dicItemDat);
            }
            l_setCamValDetail("DARKCOMP", 138, _dicCurVal, ref _dicItemDat);
            l_setCamValDetail("BLC", 139, _dicCurVal, ref _dicItemDat);
            l_setCamValDetailALCELC(_objCamMdl.ElcFlg, _dicCurVal, ref _dicItemDat);
            l_setCamValDetailSlowShutter(_dicCurVal, ref _dicItemDat);
            l_setCamValDetail("BW", 143, _dicCurVal, ref _dicItemDat);

            // Alarm item 272 becomes "1" only when AVMD is exactly "1" and VMDSTATUS1 is exactly
            // "enable". For example, "1" with "disable" gives "0". This mirrors O1 and P11, which
            // send both from item 272.
            strVal = _dicCurVal["AVMD" + _strChAdd];
            strVal2 = _dicCurVal["VMDSTATUS1" + _strChAdd];
            if (string.IsNullOrEmpty(strVal)) { strVal = "0"; }
            if (string.IsNullOrEmpty(strVal2)) { strVal2 = "0"; }
            if (strVal.Equals("1") && strVal2.Equals("enable"))
            {
                strVal = "1";
            }
            else
            {
                strVal = "0";
            }

            // The indexer throws KeyNotFoundException if item 272 is absent from _dicItemDat.
            _idatitem = 272;
            _idat = _dicItemDat[_idatitem];
            _idat.Index = -1;
            for (int i = 0; i < _idat.Data.Count; i++)
            {
                if (_idat.Data[i].cgiValue == strVal)
                {
                    _idat.Index = i;
                    _idat.cgiValue = _idat.Data[i].cgiValue;
                    _idat.BeforeIndex = i;
                    _idat.BeforeValue = _idat.Data[i].cgiValue;
                    break;
                }
            }
            if (_idat.Index == -1)
            {
                //見つからなかったら初期値
                _idat.Index = _idat.DefaultIndex;
                _idat.cgiValue = _idat.DefaultValue;
                _idat.BeforeIndex = -1;
                _idat.BeforeValue = string.Empty;
            }

            _dicItemDat[_idatitem] = _idat;

            l_setCamValDetail("VMDULX1" + _strChAdd, 278, _dicCurVal, ref _dicItemDat);
            l_setCamValDetail("VMDULY1" + _strChAdd, 279, _dicCurVal, ref _dicItemDat);
            l_setCamValDetail("VMDBRX1" + _strChAdd, 280, _dicCurVal, ref _dicItemDat);
            l_setCamValDetail("VMDBRY1" + _strChAdd, 281, _dicCurVal, ref _dicItemDat);
            l_setCamValDetail("VMDSENSE" + _strChAdd, 273, _dicCurVal, ref _dicItemDat);

            l_setCamValDetail("ORGUSE", 158, _dicCurVal, ref _dicItemDat);
            l_setCamValDetail("ORGALM1", 162, _dicCurVal, ref _dicItemDat);
            l_setCamValDetail("ORGADD1", 161, _dicCurVal, ref _dicItemDat);
            // An empty value or "off" becomes "0", and anything else becomes "1", the inverse of
            // I1.
            strVal = _dicCurVal["AUDIO"];
            if (string.IsNullOrEmpty(strVal))
            {
                strVal2 = "0";
            }
            else if (strVal.Equals("off"))
            {
                strVal2 = "0";
            }
            else
            {
                strVal2 = "1";
            }
            _idatitem = 282;
            _idat = _dicItemDat[_idatitem];
            for (int i = 0; i < _idat.Data.Count; i++)
            {
                if (_idat.Data[i].cgiValue.Equals(strVal2))
                {
                    _idat.Index = i;
                    _idat.cgiValue = _idat.Data[i].cgiValue;
                    _idat.BeforeIndex = i;
                    _idat.BeforeValue = _idat.Data[i].cgiValue;
                    break;
                }
            }
            if (_idat.Index == -1)
            {
                //見つからなかったら初期値
                _idat.Index = _idat.DefaultIndex;
                _idat.cgiValue = _idat.DefaultValue;
                _idat.BeforeIndex = -1;
                _idat.BeforeValue = string.Empty;
            }
            _dicItemDat[_idatitem] = _idat;


            l_setCamValDetail("TIMEZONE", 253, _dicCurVal, ref _dicItemDat);
            l_setCamValDetail("TIMEADJUST", 248, _dicCurVal, ref _dicItemDat);

            l_setCamValDetail("NTPADD", 250, _dicCurVal, ref _dicItemDat);
            l_setCamValDetail("NTPPORT", 251, _dicCurVal, ref _dicItemDat);
            l_setCamValDetail("NTPSVR", 249, _dicCurVal, ref _dicItemDat);

            // FISHEYE_UPSIDEDOWN is tried first. Only when it was empty does the model's J19/J20
            // flag translate UPSIDEDOWN. With flag 19, "0" gives "ceiling" and anything else
            // "desktop"; flag 20 swaps them. Flag 0 or an empty value finds no entry and falls
            // back to the default.
            l_setCamValDetail("FISHEYE_UPSIDEDOWN", 269, _dicCurVal, ref _dicItemDat);
            _idatitem = 269;//表示方向(天吊り/直置き)
            _idat = _dicItemDat[_idatitem];
            // When the fisheye value was present, the selection made by l_setCamValDetail stands.
            // If that left Index at -1, the default check below still applies.
            if (_idat.IsSetdataNull)
            {
                strVal = _dicCurVal["UPSIDEDOWN"];
                _idatitem = 269;//表示方向(天吊り/直置き)
                _idat = _dicItemDat[_idatitem];
                _idat.Index = -1;
                if (_objCamMdl.UpsideDown == 19)
                {
                    if (!string.IsNullOrEmpty(strVal))
                    {
                        if (strVal.Equals("0"))
                        {
                            strVal2 = "ceiling";
                        }
                        else
                        {
                            strVal2 = "desktop";
                        }
                    }
                    else
                    {
                        strVal2 = string.Empty;
                    }
                }
                else if (_objCamMdl.UpsideDown == 20)
                {
                    if (!string.IsNullOrEmpty(strVal))
                    {
                        if (strVal.Equals("0"))
                        {
                            strVal2 = "desktop";
                        }
                        else
                        {
                            strVal2 = "ceiling";
                        }
                    }
                    else
                    {
                        strVal2 = string.Empty;
                    }
                }
                else
                {
                    strVal2 = string.Empty;
                }
                for (int i = 0; i < _idat.Data.Count; i++)
                {
                    if (_idat.Data[i].cgiValue.Equals(strVal2))
                    {
                        _idat.Index = i;
                        _idat.cgiValue = _idat.Data[i].cgiValue;
                        _idat.BeforeIndex = i;
                        _idat.BeforeValue = _idat.Data[i].cgiValue;
                        break;
                    }
                }
            }
            else
            {
                strVal2 = strVal;
            }
            if (_idat.Index == -1)
            {
                //見つからなかったら初期値
                _idat.Index = _idat.DefaultIndex;
                _idat.cgiValue = _idat.DefaultValue;
                _idat.BeforeIndex = -1;
                _idat.BeforeValue = string.Empty;
            }

            _dicItemDat[_idatitem] = _idat;

            // Only "4_3", "16_9" and "1_1" become real aspects. Anything else, including an empty
            // string, becomes the dummy aspect, which is passed to the queries below as its
            // integer value.
            strVal = _dicCurVal["IMAGERATIO"];
            dbIDs.ResolAspect _resolAspect;
            if (!string.IsNullOrEmpty(strVal))
            {
                if (strVal.Equals("4_3"))
                {
                    _resolAspect = dbIDs.ResolAspect.eResolAspect_4_3;
                }
                else if (strVal.Equals("16_9"))
                {
                    _resolAspect = dbIDs.ResolAspect.eResolAspect_16_9;
                }
                else if (strVal.Equals("1_1"))
                {
                    _resolAspect = dbIDs.ResolAspect.eResolAspect_1_1;
                }
                else
                {
                    _resolAspect = dbIDs.ResolAspect.eResolAspect_Dummy;
                }
            }
            else
            {
                _resolAspect = dbIDs.ResolAspect.eResolAspect_Dummy;
            }
            // The query looks up the resolution ID whose conv_char starts with the camera's size
            // text for the given compression (1 MJPEG, 2 H.264) and aspect. For example, "1280"
            // matches conv_char LIKE '1280%'.
            string strSqlBase = "select {0}.id_values from {0} ";
            strSqlBase += " where {0}.compress={1} and {0}.aspect={2} and {0}.conv_char like '{3}%';";

            strVal = _dicCurVal["H264SIZE"];
            string strSqlCmd;
            // The size text goes into the LIKE pattern after its quotes are doubled. An empty size
            // becomes '%', which matches every row of that compression and aspect.
            strSqlCmd = string.Format(strSqlBase, "t_resol_conv", 2, (int)_resolAspect, l_escapeSqlText(strVal));   //2:H.264
            DataTable tableDat = new DataTable();
            m_objDB.SelectDB(tableDat, strSqlCmd);

            _idatitem = 266;
            _idat = _dicItemDat[_idatitem];
            int _idatValueH264 = 0;
            // Only a single matching row is used. Zero rows or several rows leave Index at -1,
            // which is replaced by the default below.
            if (tableDat.Rows.Count == 1)
            {
                DataRow row = tableDat.Rows[0];
                _idat.Index = -1;
                for (int i = 0; i < _idat.Data.Count; i++)
                {
                    if (_idat.Data[i].idValue == Convert.ToInt32(row[0]))
                    {
                        _idat.Index = i;
                        _idat.cgiValue = _idat.Data[i].cgiValue;
                        _idat.BeforeIndex = i;
                        _idat.BeforeValue = _idat.Data[i].cgiValue;
                        break;
                    }
                }
            }
            else
            {
                _idat.Index = -1;
            }

            if (_idat.Index == -1)
            {
                //見つからなかったら初期値
                _idat.Index = _idat.DefaultIndex;
                _idat.cgiValue = _idat.DefaultValue;
                _idat.BeforeIndex = -1;
                _idat.BeforeValue = string.Empty;
            }

            // Index is valid here only if DefaultIndex points at an existing entry. The chosen
            // entry's idValue is kept because the frame-rate list below depends on it.
            strVal = _idat.cgiValue;
            _idatValueH264 = _idat.Data[_idat.Index].idValue;
            _dicItemDat[_idatitem] = _idat;

            // The MJPEG resolution, item 275, uses the same lookup with compression 1 and the
            // channel-suffixed LIVESIZE key.
            strVal = _dicCurVal["LIVESIZE" + _strChAdd];
            strSqlCmd = string.Format(strSqlBase, "t_resol_conv", 1, (int)_resolAspect, l_escapeSqlText(strVal));   //1:MJPEG
            tableDat = new DataTable();
            m_objDB.SelectDB(tableDat, strSqlCmd);


            _idatitem = 275;
            _idat = _dicItemDat[_idatitem];
            if (tableDat.Rows.Count == 1)
            {
                DataRow row = tableDat.Rows[0];
                _idat.Index = -1;
                for (int i = 0; i < _idat.Data.Count; i++)
                {
                    if (_idat.Data[i].idValue == Convert.ToInt32(row[0]))
                    {
                        _idat.Index = i;
                        _idat.cgiValue = _idat.Data[i].cgiValue;
                        _idat.BeforeIndex = i;
                        _idat.BeforeValue = _idat.Data[i].cgiValue;
                        break;
                    }
                }
            }
            else
            {
                _idat.Index = -1;
            }

            if (_idat.Index == -1)
            {
                //見つからなかったら初期値
                _idat.Index = _idat.DefaultIndex;
                _idat.cgiValue = _idat.DefaultValue;
                _idat.BeforeIndex = -1;
                _idat.BeforeValue = string.Empty;
            }
            _dicItemDat[_idatitem] = _idat;

            _idatitem = 267;
            _idatAVMD = _dicItemDat[_idatitem];

            // Item 267 is replaced by a new frame-rate item built for this model and the H.264
            // resolution just selected. The "10" argument is passed to
            // dbUtility.getRecordersFrameRate as given.
            _idat = dbUtility.getRecordersFrameRate(m_objDB, _objCamMdl.idModels, dbIDs.CompressMode.eCompressMode_H264, _idatValueH264, "10");

            // The replacement item takes its idItem and idWord from the item it replaces, so it
            // keeps item 267's identity.
            _idat.idItem = _idatAVMD.idItem;		//IDを元に戻す
            _idat.idWord = _idatAVMD.idWord;
            _dicItemDat[_idatitem] = _idat;

            // The current frame rate is applied to the rebuilt list last, so it is matched against
            // the entries that fit the chosen resolution.
            l_setCamValDetail("H264NRFRAMERATE", 267, _dicCurVal, ref _dicItemDat);

            return;
        }

        //Key=value判定で一つでも違う値が有ったら差分判定用リストに差分用設定値リストを追加する
        //基本的にカテゴリ毎に差分を取るが、取得したデータ分しか結果が戻って来ないのでKeyが無かった場合は無かった分の差分を処理する
        public List<int> diffExceptionCategory()
        {
            // Returns the categories that diffSendCgiData always sends in full: the image-mode,
            // setdata and current VMD-area categories. Before makeSendCgiData has run, the
            // VMD-area entry is -1.
            List<int> li = new List<int>();
            li.Add(m_iCate_set_imgmode);
            li.Add(m_iCate_setdata);
            li.Add(m_iCate_set_vmdarea);

            return li;
        }

        /// <summary>
        /// Returns a copy of _dicCurrent reduced to what must be sent. For a category in both sets
        /// and not in _lstException, only keys that are new or whose value differs (exact,
        /// case-sensitive comparison) are kept, and the category is dropped if none remain. Keys
        /// found only in _dicBefore are ignored.
        /// </summary>
        public Dictionary<int, Dictionary<string, string>> diffSendCgiData(
            List<int> _lstException, Dictionary<int, Dictionary<string, string>> _dicBefore,
                                                            Dictionary<int, Dictionary<string, string>> _dicCurrent)
        {
            Dictionary<int, Dictionary<string, string>> _dicRetVal = new Dictionary<int, Dictionary<string, string>>();

            string curVal;
            Dictionary<string, string> dicBeforeSetting = new Dictionary<string, string>();

            foreach (KeyValuePair<int, Dictionary<string, string>> _current in _dicCurrent)
            {

                if (_dicBefore.ContainsKey(_current.Key) && !_lstException.Contains(_current.Key))
                {
                    dicBeforeSetting = _dicBefore[_current.Key];
                    Dictionary<string, string> diffSetting = new Dictionary<string, string>();

                    foreach (KeyValuePair<string, string> _sendCGI in _current.Value)
                    {
                        // For example, before {led "1", time_display "off"} and current {led "0",
                        // time_display "off"} gives {led "0"} for that category.
                        if (dicBeforeSetting.ContainsKey(_sendCGI.Key))
                        {
                            curVal = dicBeforeSetting[_sendCGI.Key];
                            //前回設定値から今回値に変更したものだけを抽出する
                            if (!_sendCGI.Value.Equals(curVal))
                            {
                                diffSetting.Add(_sendCGI.Key, _sendCGI.Value);
                            }
                        }
                        else
                        {
                            diffSetting.Add(_sendCGI.Key, _sendCGI.Value);
                        }
                    }
                    // A category whose values are all unchanged is left out entirely, so
                    // makeSendCGIText produces no text for it.
                    if (diffSetting.Count() != 0)
                    {
                        _dicRetVal.Add(_current.Key, diffSetting);
                    }
                }
                else
                {
                    //前回値に含まれないカテゴリは全てのKey-Valueを足す
                    Dictionary<string, string> diffSetting = new Dictionary<string, string>(_current.Value);
                    // A new dictionary is built from the current values, so later changes to the
                    // result do not affect _dicCurrent's inner dictionaries.
                    _dicRetVal.Add(_current.Key, diffSetting);
                }
            }
            return _dicRetVal;
        }

        #endregion
    }
}
