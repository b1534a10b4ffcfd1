// $Id$
using System.Collections ;
using System.Data.SqlClient ;


namespace Lorvolin.Bus.AdminConsole.AcDocument
{
  /// <summary>
  /// Extends the base recorder-property tables with entries for camera models 218, 219 and 220 and
  /// for the model codes 677 to 685. Each Create override runs the base version first and then adds
  /// its entries, so base entries already exist, and values such as the one under key 1245185 can
  /// be reused. The tables chain together: m_tblCamModelComp turns a key such as 14286849 into a
  /// code (677). That code is then the key into m_tblCamIfNo, m_tblCamMaker, m_tblCamModel and
  /// m_tblCamCompress. The two GetOpt overrides append the same interface numbers and codes to the
  /// option lists the base produces.
  /// </summary>
  public class RecPropertiesNd4V60x : RecPropertiesNd4V59x
  {
    // ========================================================================
    // ﾒﾝﾊﾞｰ変数
    // ========================================================================

    //! ﾚｺｰﾀﾞLS値
    protected byte sessionState ;



    // ========================================================================
    // 列挙型定義
    // ========================================================================

    //! ﾃﾞｨｽｸﾌｫｰﾏｯﾄﾓｰﾄﾞ
    public enum MntDiskFormatMode : int
    {
      Manual = 0,                       //!< 任意
      /// <summary>
      /// Auto has no explicit value, so it takes 1, the next value after Manual.
      /// </summary>
      Auto,                             //!< 自動
    } ;



    // ========================================================================
    // 共通処理
    // ========================================================================

    //! ｺﾝｽﾄﾗｸﾀ
    public RecPropertiesNd4V60x() : base()
    {
      // ﾒﾝﾊﾞｰ変数
      this.sessionState = (byte)0 ;
    }



    // ========================================================================
    // 固有処理
    // ========================================================================

    //! 取得可能なﾃｰﾌﾞﾙを生成
    protected override void CreateGetOptionTable()
    {
      // 下位ｸﾗｽの処理
      base.CreateGetOptionTable() ;

      // 取得可能対象ｸﾗｽﾃｰﾌﾞﾙを初期化
      // iPLUG
      m_tblCamAudio.Add(218, m_optOnOff) ;
      // Models 219 and 220 register the same m_optOnOff object as 218, so all three keys share one
      // instance.
      m_tblCamAudio.Add(219, m_optOnOff) ;
      m_tblCamAudio.Add(220, m_optOnOff) ;

      // ﾚｰﾄｺﾝﾄﾛｰﾙ2の取得可能ｸﾗｽを登録
      m_tblRateType3.Add(14286849, m_tblRateType3[1245185]) ;
      // Each group of three keys (starting 14286849, 14352385, 14417921) reuses the value the base
      // stored under 1245185, which is only there because base.CreateGetOptionTable ran first; the
      // other two keys in each group get m_optOnOff.
      m_tblRateType3.Add(14286854, m_optOnOff) ;
      m_tblRateType3.Add(14286855, m_optOnOff) ;
      m_tblRateType3.Add(14352385, m_tblRateType3[1245185]) ;
      m_tblRateType3.Add(14352390, m_optOnOff) ;
      m_tblRateType3.Add(14352391, m_optOnOff) ;
      m_tblRateType3.Add(14417921, m_tblRateType3[1245185]) ;
      m_tblRateType3.Add(14417926, m_optOnOff) ;
      m_tblRateType3.Add(14417927, m_optOnOff) ;

      // ChkCamPropRelKU() 保存用「実際のﾗｲﾌﾞｶﾒﾗ型番」用のﾃｰﾌﾞﾙを作成
      // Camera0用ﾃﾞｰﾀ
      int[] v_tblCam0Real = {0, 92, 56, 57, 58, 59, 1, 17,
        21, 22, 3, 2, 18, 23, 19, 4,
        5, 24, 6, 9, 10, 11, 12, 13,
        14, 15, 16, 25, 7, 20, 8, 169,
        170, 171, 172, 173, 174, 181, 182, 183,
      #region 40: iPLUG用型番
      218,
      #endregion
      184, 185, 188, 189, 194, 197,
      #region 47: iPLUG用型番
      220,
      #endregion
      213, 214, 208, 209, 210, 211, 212, 136, 159,
        63, 160, 62, 74, 137, 96, 69, 70, 99, 52,
        53, 93, 87, 164, 165, 111, 112, 126, 138,
        102, 103, 166, 167, 116, 127, 140, 106, 107,
        143, 109, 60, 108, 161, 48, 49, 77, 117,
        118, 119, 120, 121, 122, 123, 144, 132, 133,
        134, 125, 85, 84, 168, 72, 98, 83, 81, 82,
        76, 75, 67, 141, 68, 73, 142, 94, 78, 97,
        216, 217, 206, 207, 26, 27, 28, 29, 55} ;
      // Camera2用ﾃﾞｰﾀ
      int[] v_tblCam2Real = {0, 90, 30, 37, 38, 31, 32, 33,
        34, 39, 40, 41, 42, 43, 44, 45,
        46, 91} ;
      // Camera1用ﾃﾞｰﾀ
      int[] v_tblCam1Real = {0, 92, 56, 57, 58, 59, 1, 17,
        21, 3, 2, 18, 23, 19, 4, 5,
        24, 6, 9, 10, 11, 12, 13, 14,
        15, 16, 25, 7, 20, 8, 169, 170,
        171, 172, 173, 174, 175, 176, 179, 180,
        182, 183,
      #region 42: iPLUG用型番
      218,
      #endregion
      184, 185, 188, 189, 190, 191, 192,
        193,
      #region 51: iPLUG用型番
        219,
      #endregion
        194, 197, 198, 199,
      #region 56: iPLUG用型番
        220,
      #endregion
      213, 214,
        209, 210, 211, 212, 63, 62, 74, 137,
        96, 69, 70, 99, 51, 53, 54, 101, 64, 65,
        93, 95, 86, 87, 88, 89, 164, 165, 111, 112,
        145, 146, 126, 138, 147, 148, 149, 150,
        102, 103, 113, 114, 139, 104, 105, 166,
        167, 115, 116, 151, 152, 127, 140,
        153, 154, 106, 107, 143, 109, 60, 61,
        47, 49, 50, 100, 79, 77, 117, 118, 128,
        129, 119, 130, 131, 120, 121, 122, 123,
        144, 133, 162, 155, 156, 124, 163, 157,
        158, 134, 125, 85, 84, 168, 110, 71, 72,
        98, 83, 81, 82, 76, 75, 66, 67, 68, 73,
        142, 94, 80, 78, 97, 200, 201, 202, 203,
        204, 205, 215, 216, 217, 206, 207, 26,
        27, 28, 29, 55} ;
      // Camera2用ﾃﾞｰﾀ
      int[] v_tblCam2Real2 = {0, 90, 35, 36, 30, 37, 38, 31,
        32, 33, 34, 39, 40, 41, 42, 43,
        44, 45, 46, 91} ;

      // ChkCamPropRelKU() 保存用「実際のﾗｲﾌﾞｶﾒﾗ型番」用のﾃｰﾌﾞﾙにﾃﾞｰﾀを登録
      Hashtable v_tblReal = new Hashtable() ;
      // The field is replaced by a fresh Hashtable, discarding whatever the base stored there;
      // v_tblReal and m_tblRegCameras are the same object, so adds through either name land in one
      // table, and a duplicate key makes Hashtable.Add throw ArgumentException.
      m_tblRegCameras = v_tblReal ;
      v_tblReal.Add(0, v_tblCam0Real) ;
      // Keys 1 and 65537 both get arrays commented as Camera2 data; the second differs by
      // inserting 35 and 36 right after 90.
      m_tblRegCameras.Add(1, v_tblCam2Real) ;
      m_tblRegCameras.Add(65536, v_tblCam1Real) ;
      m_tblRegCameras.Add(65537, v_tblCam2Real2) ;

      // ﾌｨﾙﾀﾞｳｪﾝﾄﾞ量I/F変換テーブルを作成
      // カメラ型番
      int[] v_tblCamComp = {1, 6, 7} ;
      // All three models share the one v_tblCamComp array {1, 6, 7}, so changing an element
      // through one key changes it for all three.
      m_tblRegCamComp.Add(218, v_tblCamComp) ;
      m_tblRegCamComp.Add(219, v_tblCamComp) ;
      m_tblRegCamComp.Add(220, v_tblCamComp) ;
    }

    //! ｶﾒﾗﾊﾟﾗﾒｰﾀのIFﾓｰﾄﾞの変換テーブルを作成
    protected override void CreateConvCamModelComp()
    {
      // 下位ｸﾗｽの処理
      base.CreateConvCamModelComp() ;

      // ﾚｺｰﾀﾞﾓﾃﾞﾙ判定用
      // 変換ﾃｰﾌﾞﾙに追加
      m_tblCamModelComp.Add(14286849, 677) ;
      // The nine keys map in order to codes 677 to 685; for example 14286849 gives 677, which
      // CreateConvCamIfNo maps to 17, CreateConvCamModel to model 218 and CreateConvCamCompress to
      // 1.
      m_tblCamModelComp.Add(14286854, 678) ;
      m_tblCamModelComp.Add(14286855, 679) ;
      m_tblCamModelComp.Add(14352385, 680) ;
      m_tblCamModelComp.Add(14352390, 681) ;
      m_tblCamModelComp.Add(14352391, 682) ;
      m_tblCamModelComp.Add(14417921, 683) ;
      m_tblCamModelComp.Add(14417926, 684) ;
      m_tblCamModelComp.Add(14417927, 685) ;
    }

    //! ｶﾒﾗﾊﾟﾗﾒｰﾀのﾈｯﾄﾜｰｸIFNoの変換テーブルを作成
    protected override void CreateConvCamIfNo()
    {
      // 下位ｸﾗｽの処理
      base.CreateConvCamIfNo() ;

      // ﾚｺｰﾀﾞﾓﾃﾞﾙ判定用
      // 変換ﾃｰﾌﾞﾙに追加
      m_tblCamIfNo.Add(677, 17) ;
      // Values repeat 17, 35, 36 in three groups of three, matching the groups CreateConvCamModel
      // sends to 218 (677 to 679), 219 (680 to 682) and 220 (683 to 685).
      m_tblCamIfNo.Add(678, 35) ;
      m_tblCamIfNo.Add(679, 36) ;
      m_tblCamIfNo.Add(680, 17) ;
      m_tblCamIfNo.Add(681, 35) ;
      m_tblCamIfNo.Add(682, 36) ;
      m_tblCamIfNo.Add(683, 17) ;
      m_tblCamIfNo.Add(684, 35) ;
      m_tblCamIfNo.Add(685, 36) ;
    }

    //! カメラ型番のｶﾒﾗ製造元の変換テーブルを作成
    protected override void CreateConvCamMaker()
    {
      // 下位ｸﾗｽの処理
      base.CreateConvCamMaker() ;

      // ﾚｺｰﾀﾞﾓﾃﾞﾙ判定用
      // 変換ﾃｰﾌﾞﾙに追加
      m_tblCamMaker.Add(677, 0) ;
      // Every new code is given maker 0.
      m_tblCamMaker.Add(678, 0) ;
      m_tblCamMaker.Add(679, 0) ;
      m_tblCamMaker.Add(680, 0) ;
      m_tblCamMaker.Add(681, 0) ;
      m_tblCamMaker.Add(682, 0) ;
      m_tblCamMaker.Add(683, 0) ;
      m_tblCamMaker.Add(684, 0) ;
      m_tblCamMaker.Add(685, 0) ;
    }

    //! ﾈｯﾄﾜｰｸﾓｰﾄﾞのｶﾒﾗ型番の変換テーブルを作成
    protected override void CreateConvCamModel()
    {
      // 下位ｸﾗｽの処理
      base.CreateConvCamModel() ;

      // ﾚｺｰﾀﾞﾓﾃﾞﾙ判定用
      // 変換ﾃｰﾌﾞﾙに追加
      m_tblCamModel.Add(677, 218) ;
      m_tblCamModel.Add(678, 218) ;
      m_tblCamModel.Add(679, 218) ;
      m_tblCamModel.Add(680, 219) ;
      m_tblCamModel.Add(681, 219) ;
      m_tblCamModel.Add(682, 219) ;
      m_tblCamModel.Add(683, 220) ;
      m_tblCamModel.Add(684, 220) ;
      m_tblCamModel.Add(685, 220) ;
    }

    //! ﾌｨﾙﾀﾞｳｪﾝﾄﾞ量I/F変換テーブルを作成
    protected override void CreateConvCamCompress()
    {
      // 下位ｸﾗｽの処理
      base.CreateConvCamCompress() ;

      // ﾚｺｰﾀﾞﾓﾃﾞﾙ判定用
      // 変換ﾃｰﾌﾞﾙに追加
      // カメラ型番
      m_tblCamCompress.Add(677, 1) ;
      // Values cycle 1, 6, 7 in the same order as v_tblCamComp in CreateGetOptionTable, so code
      // 678 gives 6, the second element for model 218.
      m_tblCamCompress.Add(678, 6) ;
      m_tblCamCompress.Add(679, 7) ;
      m_tblCamCompress.Add(680, 1) ;
      m_tblCamCompress.Add(681, 6) ;
      m_tblCamCompress.Add(682, 7) ;
      m_tblCamCompress.Add(683, 1) ;
      m_tblCamCompress.Add(684, 6) ;
      m_tblCamCompress.Add(685, 7) ;
    }

    //! ﾈｯﾄﾜｰｸｵﾌﾟｼｮﾝのﾎﾟｰﾄ番号の設定可能ﾘｽﾄ
    protected override void CreateSettableCamNetPort()
    {
      // 下位ｸﾗｽの処理
      base.CreateSettableCamNetPort() ;
    }

    //! 指定したｶﾒﾗ型番でｻﾎﾟｰﾄしている「ｶﾒﾗ/ｾﾝｻｰIF」を取得
    protected override int GetOptCamIfNo(ref int[] propOptions)
    {
      // 下位ｸﾗｽの処理
      int v_result = base.GetOptCamIfNo(ref propOptions) ;
      // A nonzero base result is returned unchanged and propOptions stays as the base left it;
      // only success goes on to extend the list.
      if (0 != v_result)
      {
        return v_result ;
      }

      // ｻﾎﾟｰﾄﾃﾞﾊﾞｲｽｶﾒﾗ型番ﾘｽﾄを作成
      System.Collections.Generic.List<int> v_optionList = new System.Collections.Generic.List<int>() ;
      // The base options are copied first so the appended values come after them in the same
      // order.
      int v_count = propOptions.Length ;
      int i = 0 ;
      for (i = 0 ; i < v_count ; i++)
      {
        v_optionList.Add(propOptions[i]) ;
      }

      // The set 17, 35, 36 is appended three times with no duplicate removal, once per group in
      // CreateConvCamIfNo; a base list of 4 entries comes back with 13.
      v_optionList.Add(17) ;
      v_optionList.Add(35) ;
      v_optionList.Add(36) ;

      v_optionList.Add(17) ;
      v_optionList.Add(35) ;
      v_optionList.Add(36) ;

      v_optionList.Add(17) ;
      v_optionList.Add(35) ;
      v_optionList.Add(36) ;

      // The caller's array reference is replaced through ref with a new array rather than the old
      // array being changed.
      propOptions = v_optionList.ToArray() ;

      return 0 ;
    }

    //! ｶﾒﾗﾈｯﾄﾜｰｸ情報のﾌｨﾙﾀﾞｳｪﾝﾄﾞ量の取得
    protected override int GetOptCamNetModelCompress(ref int[] propOptions)
    {
      // 下位ｸﾗｽの処理
      int v_result = base.GetOptCamNetModelCompress(ref propOptions) ;
      // As in GetOptCamIfNo, a base failure code is passed straight through before anything is
      // appended.
      if (0 != v_result)
      {
        return v_result ;
      }

      // ｻﾎﾟｰﾄﾃﾞﾊﾞｲｽｶﾒﾗ型番ﾘｽﾄを作成
      System.Collections.Generic.List<int> v_optionList = new System.Collections.Generic.List<int>() ;
      int v_count = propOptions.Length ;
      int i = 0 ;
      for (i = 0 ; i < v_count ; i++)
      {
        v_optionList.Add(propOptions[i]) ;
      }

      // Appends all nine codes from CreateConvCamModelComp in table order; a base list of 5
      // entries comes back with 14.
      v_optionList.Add(677) ;
      v_optionList.Add(678) ;
      v_optionList.Add(679) ;

      v_optionList.Add(680) ;
      v_optionList.Add(681) ;
      v_optionList.Add(682) ;

      v_optionList.Add(683) ;
      v_optionList.Add(684) ;
      v_optionList.Add(685) ;

      propOptions = v_optionList.ToArray() ;

      return 0 ;
    }
  }
}
