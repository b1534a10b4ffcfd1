/*
 * Builds the camera-model lookup tables for the ND400 V5.9x properties. CreateGetOptionTable first
 * lets the base class build its tables. It then replaces all nine Hashtable fields with new empty
 * ones and calls six virtual fill hooks in a fixed order. Here every hook is empty and both option
 * getters return an empty list, so these tables stay empty unless a derived class overrides the
 * hooks to add entries.
 */
using System.Collections;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
  /// <summary>
  /// ND400 V5.9x のプロパティ：カメラ型番ごとの変換・選択肢テーブルの基底。
  /// V6.0x/V6.1x が CreateGetOptionTable と CreateConv* の override で型番を足す。
  /// </summary>
  public class RecPropertiesNd4V59x : RecProperties
  {
    protected Hashtable m_tblCamAudio ;        //!< 音声個別録画の選択肢（ｶﾒﾗ型番 → 選択肢）
    protected Hashtable m_tblRateType3 ;       //!< ﾚｰﾄｺﾝﾄﾛｰﾙ2 の選択肢
    protected Hashtable m_tblRegCameras ;      //!< ｽﾛｯﾄ → 実際のﾗｲﾌﾞｶﾒﾗ型番
    protected Hashtable m_tblRegCamComp ;      //!< ｶﾒﾗ型番 → ﾌｨﾙﾀﾞｳｪﾝﾄﾞ量I/F
    protected Hashtable m_tblCamModelComp ;    //!< ﾚｰﾄｺｰﾄﾞ → ｶﾒﾗﾓﾃﾞﾙ圧縮種類
    protected Hashtable m_tblCamIfNo ;         //!< ｶﾒﾗﾓﾃﾞﾙ圧縮種類 → ｶﾒﾗ/ｾﾝｻｰIF
    protected Hashtable m_tblCamMaker ;        //!< ｶﾒﾗﾓﾃﾞﾙ圧縮種類 → ﾒｰｶｰ
    protected Hashtable m_tblCamModel ;        //!< ｶﾒﾗﾓﾃﾞﾙ圧縮種類 → ｶﾒﾗ型番
    protected Hashtable m_tblCamCompress ;     //!< ｶﾒﾗﾓﾃﾞﾙ圧縮種類 → 圧縮種類

    public RecPropertiesNd4V59x()
    {
      Initialize() ;
    }

    //! 取得可能なﾃｰﾌﾞﾙを生成（作り直すたびに空から）
    protected override void CreateGetOptionTable()
    {
      base.CreateGetOptionTable() ;
      m_tblCamAudio = new Hashtable() ;
      m_tblRateType3 = new Hashtable() ;
      m_tblRegCameras = new Hashtable() ;
      m_tblRegCamComp = new Hashtable() ;
      m_tblCamModelComp = new Hashtable() ;
      m_tblCamIfNo = new Hashtable() ;
      m_tblCamMaker = new Hashtable() ;
      m_tblCamModel = new Hashtable() ;
      m_tblCamCompress = new Hashtable() ;
      // The hooks run only after all nine tables above exist, so a hook can Add to any of them
      // without a null check.
      CreateConvCamModelComp() ;
      CreateConvCamIfNo() ;
      CreateConvCamMaker() ;
      CreateConvCamModel() ;
      CreateConvCamCompress() ;
      CreateSettableCamNetPort() ;
    }

    protected virtual void CreateConvCamModelComp() { }
    protected virtual void CreateConvCamIfNo() { }
    protected virtual void CreateConvCamMaker() { }
    protected virtual void CreateConvCamModel() { }
    protected virtual void CreateConvCamCompress() { }
    protected virtual void CreateSettableCamNetPort() { }

    //! ｻﾎﾟｰﾄしている「ｶﾒﾗ/ｾﾝｻｰIF」の一覧（ｶﾒﾗﾓﾃﾞﾙ圧縮種類の順）
    protected virtual int GetOptCamIfNo(ref int[] propOptions)
    {
      // An empty array with AC_OK means the model offers no choices, not a failure.
      propOptions = new int[0] ;
      return AC.AC_OK ;
    }

    //! ｶﾒﾗﾓﾃﾞﾙ圧縮種類の一覧
    protected virtual int GetOptCamNetModelCompress(ref int[] propOptions)
    {
      propOptions = new int[0] ;
      return AC.AC_OK ;
    }
  }
}
