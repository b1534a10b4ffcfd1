/*
 * Estimates one camera's recording bitrate in kbps from a record's settings dictionary and the
 * model's camera type. The single static method reads five selected setting values and one
 * bandwidth text by fixed integer keys, and throws if any key is missing or has a negative Index.
 * It then scales the bandwidth by a coefficient picked from compression type, camera type,
 * transmission priority and quality, returning 0 for any unhandled combination. Fixed VMD and
 * audio rates are added last, and the private constructor leaves the static method as the only
 * entry point.
 */
namespace Lorvolin.Bus.AdminConsole.CameraDbSearch
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 負荷計算ロジック
    /// FTPデータアップサーバーファイル作成画面の容量計算に使用するロジック体を定義する。
    /// </summary>
    public class CapacityCalc
    {
        #region 記録容量計算用係数

        /// <summary>
        /// MJPEG+BBIPカメラMJPEG1本の容量計算のた乗メラ種類別係数
        /// </summary>
        private const double m_dMJPEG_BB_ZoneCoeffi = 1.15;

        /// <summary>
        /// MJPEG+iProカメラMJPEG1本の容量計算のた乗メラ種類別係数
        /// </summary>
        private const double m_dMJPEG_iPro_ZoneCoeffi = 1.15;

        /// <summary>
        /// H.264BBIPカメラ1本の容量計算のカメラ種類別係数
        /// </summary>
        private const double m_dH264_BB_ZoneCoeffi = 1.3;

        /// <summary>
        /// H.264iProカメラ1本の容量計算のカメラ種類別係数
        /// </summary>
        private const double m_dH264_iPro_ZoneCoeffi = 1.0;

        /// <summary>
        /// H.264ハイ画質1本の容量計算のカメラ種類別係数
        /// </summary>
        private const double m_dH264_AVBR_HIGH_ZoneCoeffi = 4.0;

        /// <summary>
        /// H.264スタンダード1本の容量計算のカメラ種類別係数
        /// </summary>
        private const double m_dH264_AVBR_MIDDLE_ZoneCoeffi = 3.0;

        /// <summary>
        /// H.264画質優先1本の容量計算のカメラ種類別係数
        /// </summary>
        private const double m_dH264_AVBR_LOW_ZoneCoeffi = 2.0;

        /// <summary>
        /// VMDレート(kbps)
        /// </summary>
        private const double m_dVMDBitRate = 6.0;

        /// <summary>
        /// オーディオレート(kbps)
        /// </summary>
        private const double m_dAudioBitRate = 32.0;

        #endregion

        /// <summary>
        /// 容量計算ロジックのコンストラクタです。
        /// </summary>
        private CapacityCalc()
        {
        }

        /// <summary>
        /// カメラの容量計算を行う。(単位：kbps)
        /// </summary>
        /// <param name="_objMdlInfo">型番情報クラス</param>
        /// <param name="_dicItem">レコードの詳細</param>
        /// <returns>容量[double型]</returns>
        public static double CalcZoneBitrate(MdlSrchInfo _objMdlInfo, Dictionary<int, ItemData> _dicItem)
        {
            // Each of these five settings is the idValue of the entry that Index selects in that
            // item's Data.
            int iCompressType;
            int iPriority;
            int iQuality;
            int iVmdServer;
            int iAudioRec;
            // This first instance is replaced by every TryGetValue out result, so the one variable
            // is reused for all six lookups.
            ItemData objItemData = new ItemData();
            double dBitRate = 0.0;
            double dBitRateCoeffi = 0.0d;

            // 記録方法取得
            if (!_dicItem.TryGetValue(265, out objItemData))
            {
                // Key 265 holds the compression type; a missing key ends the whole calculation
                // with a plain Exception naming the model id instead of returning 0.
                string strKeyNotFound =
                    string.Format("Paramater error makeSendCgiData::_dicItem.\n"
                    + " ModelID={0}\n" + " Paramater=CompressType", _objMdlInfo.ModelId);
                throw new Exception(strKeyNotFound);
            }

            // A negative Index means no entry is selected, so it is rejected before being used to
            // pick an entry from Data.
            if (objItemData.Index < 0)
            {
                string strError = string.Format(
                  "Paramater error makeSendCgiData::_dicItem.\n" + " ModelID={0}\n"
                  + " Paramater=CompressType\n" + " Index={1}", _objMdlInfo.ModelId, objItemData.Index);
                throw new Exception(strError);
            }

            iCompressType = objItemData.Data[objItemData.Index].idValue;

            // H.264用 優先設定取得
            if (!_dicItem.TryGetValue(58, out objItemData))
            {
                // Key 58 is read and validated for every record, so a record without it throws
                // even when its compression type is MJPEG and the priority is never used.
                string strKeyNotFound =
                    string.Format("Paramater error makeSendCgiData::_dicItem.\n"
                    + " ModelID={0}\n" + " Paramater=H264TransmissionPriority1", _objMdlInfo.ModelId);
                throw new Exception(strKeyNotFound);
            }

            if (objItemData.Index < 0)
            {
                string strError = string.Format(
                  "Paramater error makeSendCgiData::_dicItem.\n" + " ModelID={0}\n"
                  + " Paramater=H264TransmissionPriority1\n" + " Index={1}", _objMdlInfo.ModelId, objItemData.Index);
                throw new Exception(strError);
            }

            iPriority = objItemData.Data[objItemData.Index].idValue;

            // H.264用 基準画質取得
            if (!_dicItem.TryGetValue(60, out objItemData))
            {
                // Key 60 holds the quality; it only affects the result when compression type is 2
                // and priority is 5.
                string strKeyNotFound =
                    string.Format("Paramater error makeSendCgiData::_dicItem.\n"
                    + " ModelID={0}\n" + " Paramater=H264Burst1", _objMdlInfo.ModelId);
                throw new Exception(strKeyNotFound);
            }

            if (objItemData.Index < 0)
            {
                string strError = string.Format(
                  "Paramater error makeSendCgiData::_dicItem.\n" + " ModelID={0}\n"
                  + " Paramater=H264Burst1\n" + " Index={1}", _objMdlInfo.ModelId, objItemData.Index);
                throw new Exception(strError);
            }

            iQuality = objItemData.Data[objItemData.Index].idValue;

            // VMDアラーム取得
            if (!_dicItem.TryGetValue(272, out objItemData))
            {
                // Key 272 holds the VMD setting; only the value 2 adds the VMD rate at the end.
                string strKeyNotFound =
                    string.Format("Paramater error makeSendCgiData::_dicItem.\n"
                    + " ModelID={0}\n" + " Paramater=VMDAlarm", _objMdlInfo.ModelId);
                throw new Exception(strKeyNotFound);
            }

            if (objItemData.Index < 0)
            {
                string strError = string.Format(
                  "Paramater error makeSendCgiData::_dicItem.\n" + " ModelID={0}\n"
                  + " Paramater=VMDAlarm\n" + " Index={1}", _objMdlInfo.ModelId, objItemData.Index);
                throw new Exception(strError);
            }

            iVmdServer = objItemData.Data[objItemData.Index].idValue;

            // 音声記録取得
            if (!_dicItem.TryGetValue(282, out objItemData))
            {
                // Key 282 holds the audio recording setting; only the value 2 adds the audio rate
                // at the end.
                string strKeyNotFound =
                    string.Format("Paramater error makeSendCgiData::_dicItem.\n"
                    + " ModelID={0}\n" + " Paramater=AudioRec", _objMdlInfo.ModelId);
                throw new Exception(strKeyNotFound);
            }

            if (objItemData.Index < 0)
            {
                string strError = string.Format(
                  "Paramater error makeSendCgiData::_dicItem.\n" + " ModelID={0}\n"
                  + " Paramater=AudioRec\n" + " Index={1}", _objMdlInfo.ModelId, objItemData.Index);
                throw new Exception(strError);
            }

            iAudioRec = objItemData.Data[objItemData.Index].idValue;

            // 帯域制限値取得
            if (!_dicItem.TryGetValue(62, out objItemData))
            {
                // Key 62 still needs a non-negative Index, but its bandwidth is read from cgiValue
                // rather than from the selected entry's idValue.
                string strKeyNotFound =
                    string.Format("Paramater error makeSendCgiData::_dicItem.\n"
                    + " ModelID={0}\n" + " Paramater=H264Bandwidth1", _objMdlInfo.ModelId);
                throw new Exception(strKeyNotFound);
            }

            if (objItemData.Index < 0)
            {
                string strError = string.Format(
                  "Paramater error makeSendCgiData::_dicItem.\n" + " ModelID={0}\n"
                  + " Paramater=H264Bandwidth1\n" + " Index={1}", _objMdlInfo.ModelId, objItemData.Index);
                throw new Exception(strError);
            }

            // double.Parse throws if the text is not a number, so a bad bandwidth value propagates
            // as an exception rather than giving 0.
            dBitRate = double.Parse(objItemData.cgiValue);

            // カメラ記録方式
            if (iCompressType == 1)
            {
                // VB系
                if (_objMdlInfo.CamType == 2)
                {
                    // Both MJPEG camera types use 1.15; for example, a bandwidth of 2048 becomes
                    // 2355.2.
                    dBitRateCoeffi = m_dMJPEG_BB_ZoneCoeffi;
                }
                // iPro
                else if (_objMdlInfo.CamType == 1)
                {
                    dBitRateCoeffi = m_dMJPEG_iPro_ZoneCoeffi;
                }
                // VB系、iPro 以外のデバイスは処理しない
                else
                {
                    // Camera types other than 1 and 2 return 0 at once, so the VMD and audio rates
                    // are not added either.
                    return 0.0d;
                }

                // 計算
                dBitRate *= dBitRateCoeffi;
            }
            // H.264
            else if (iCompressType == 2)
            {
                // With priority 3 the coefficient depends on camera type: type 1 keeps the
                // bandwidth unchanged (1.0) and type 2 raises it by 30%.
                if (iPriority == 3)
                {
                    // iPro
                    if (_objMdlInfo.CamType == 1)
                    {
                        dBitRateCoeffi = m_dH264_iPro_ZoneCoeffi;
                    }
                    // BB
                    else if (_objMdlInfo.CamType == 2)
                    {
                        dBitRateCoeffi = m_dH264_BB_ZoneCoeffi;
                    }
                    // VB系、iPro 以外のデバイスは処理しない
                    else
                    {
                        return 0.0d;
                    }
                }
                else if (iPriority == 5)
                {
                    // 記録の画質
                    // 高画質
                    if (iQuality == 3)
                    {
                        // With priority 5 the coefficient depends on quality alone, whatever the
                        // camera type; a bandwidth of 1024 at quality 3 becomes 4096.
                        dBitRateCoeffi = m_dH264_AVBR_HIGH_ZoneCoeffi;
                    }
                    // 標準
                    else if (iQuality == 2)
                    {
                        dBitRateCoeffi = m_dH264_AVBR_MIDDLE_ZoneCoeffi;
                    }
                    // 動き優先
                    else if (iQuality == 1)
                    {
                        dBitRateCoeffi = m_dH264_AVBR_LOW_ZoneCoeffi;
                    }
                    else
                    {
                        // Any quality other than 1 to 3 returns 0 without adding the VMD or audio
                        // rates.
                        return 0.0d;
                    }
                }
                else
                {
                    // Priorities other than 3 and 5 are not estimated and return 0.
                    return 0.0d;
                }

                // 計算
                dBitRate *= dBitRateCoeffi;
            }
            else
            {
                // Compression types other than 1 and 2 return 0 without reaching the additions
                // below.
                return 0.0d;
            }

            // VMD
            if (iVmdServer == 2)
            {
                // The VMD rate is added after scaling, so it is never multiplied by the
                // coefficient.
                dBitRate += m_dVMDBitRate;
            }

            // 音声
            if (iAudioRec == 2)
            {
                dBitRate += m_dAudioBitRate;
            }

            // For example, compression 2, priority 3, camera type 2, bandwidth 1000, VMD 2 and
            // audio 2 give 1000 × 1.3 + 6 + 32 = 1338.
            return dBitRate;
        }
    }
}
