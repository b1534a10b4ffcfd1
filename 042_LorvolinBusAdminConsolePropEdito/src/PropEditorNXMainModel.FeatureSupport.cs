
/*
 * Answers, for the recorder model in RecType and its firmware level in RecVersion, whether each
 * settings feature or screen element should be offered. A few answers also depend on the shared
 * region setting in AcCommon.SharedInstance.CountryDestinationType, and one depends on ActMode.
 * Every method is a predicate that reads these values on each call and caches and writes nothing,
 * so callers must assign RecType and RecVersion, and ActMode where it is used, before asking; a
 * later change shows up in the next answer. Version checks compare enum underlying values with >=
 * against a per-model minimum. A model outside the four named ones gets false from the
 * version-gated checks but true from the checks written as exclusions of particular models.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNX
{
    public partial class PropEditorNXMainModel
    {
        /// <summary>
        /// Model of the connected recorder; every method here branches on it, so it must be set
        /// before any of them is called.
        /// </summary>
        public Define.NvRecType RecType;
        /// <summary>
        /// Firmware level of that recorder; the gated methods compare it with &gt;= against a
        /// per-model minimum, so these checks hold only while the enum members keep ascending
        /// underlying values.
        /// </summary>
        public Define.NvRecVersion RecVersion;
        
        /// <summary>
        /// Only IsDisp_SmartCodingView reads this; when it is ASM that method returns false
        /// whatever the model.
        /// </summary>
        public Define.ActionMode ActMode;


        /// <summary>
        /// True from NX200 Ver14, NX300 Ver13, NX400 Ver15 and NX100 Ver09, the same minimums as
        /// IsSupportedExtSecTSL13; any other model gets false.
        /// </summary>
        private bool IsSupportedEveRecExtend()
        {
            if (RecType == Define.NvRecType.NX200)
            {
                if (RecVersion >= Define.NvRecVersion.Ver14) { return true; }
            }
            else if (RecType == Define.NvRecType.NX300)
            {
                if (RecVersion >= Define.NvRecVersion.Ver13) { return true; }
            }
            else if (RecType == Define.NvRecType.NX400)
            {
                if (RecVersion >= Define.NvRecVersion.Ver15) { return true; }
            }
            else if (RecType == Define.NvRecType.NX100)
            {
                if (RecVersion >= Define.NvRecVersion.Ver09) { return true; }
            }


            // Reached when the model matched but its version is below that model's minimum, or
            // when the model is none of the four.
            return false;
        }


        // 短時間録画設定のサポートチェック 
        // NX200:V2以上 NX300:対応済 NX400:V3以上 NX100:対応済
        public bool Is_SupportShortTimePray()
        {
            // Same model table as Is_SupportCorridorPanel and IsDisp_SubStreamRecView; only NX200
            // and NX400 are version-gated here.
            if (RecType == Define.NvRecType.NX200)
            {
                if (RecVersion >= Define.NvRecVersion.Ver02) { return true; }
            }
            else if (RecType == Define.NvRecType.NX300)
            {
                return true;
            }
            else if (RecType == Define.NvRecType.NX400)
            {
                if (RecVersion >= Define.NvRecVersion.Ver03) { return true; }
            }
            else if (RecType == Define.NvRecType.NX100)
            {
                return true;
            }


            // For example NX400 at Ver02 falls through to here and gets false, while Ver03 returns
            // true above.
            return false;
        }

        // NX100はカメラの保守・保守パネル共通のパネル
        public bool Is_MntOthPanel_NX100()
        {
            // Single-model test with no version check; every other model gets false.
            if (RecType == Define.NvRecType.NX100) { return true; }

            return false;
        }


        // 通路画面設定のサポートチェック 
        // NX200:V2以上 NX300:対応済 NX400:V3以上 NX100:対応済
        public bool Is_SupportCorridorPanel()
        {
            if (RecType == Define.NvRecType.NX200)
            {
                if (RecVersion >= Define.NvRecVersion.Ver02) { return true; }
            }
            else if (RecType == Define.NvRecType.NX300)
            {
                return true;
            }
            else if (RecType == Define.NvRecType.NX400)
            {
                if (RecVersion >= Define.NvRecVersion.Ver03) { return true; }
            }
            else if (RecType == Define.NvRecType.NX100)
            {
                return true;
            }

            // Identical answers to Is_SupportShortTimePray for every model and version.
            return false;
        }





        /// <summary>
        /// Version-gated on all four models: NX200 from Ver05, NX300 from Ver04, NX400 from Ver06,
        /// NX100 from Ver02. IsDisp_CamPartition shares the first three minimums but passes NX100
        /// at any version.
        /// </summary>
        public bool Is_SupportTPanel()
        {
            // Stays false for an unlisted model or a version below its minimum.
            bool ret = false;

            if (RecType == Define.NvRecType.NX200)
            {
                if (RecVersion >= Define.NvRecVersion.Ver05) { ret = true; }
            }
            else if (RecType == Define.NvRecType.NX300)
            {
                if (RecVersion >= Define.NvRecVersion.Ver04) { ret = true; }
            }
            else if (RecType == Define.NvRecType.NX400)
            {
                if (RecVersion >= Define.NvRecVersion.Ver06) { ret = true; }
            }
            else if (RecType == Define.NvRecType.NX100)
            {
                if (RecVersion >= Define.NvRecVersion.Ver02) { ret = true; }
            }

            return ret;
        }



        // 地区仕様によるシステム管理setw-予約画面の[モニタアイコン表示]の表示可否
        public bool IsMntOthSelPanel24_Visible()
        {
            // Starts visible, so NX300, NX400 and any unlisted model show the item regardless of
            // region; only NX200 and NX100 can turn it off.
            bool ret = true;

            if (RecType == Define.NvRecType.NX200)
            {
                // 地域仕様[-]のみ非表示、それ以外のときは表示する

                if (AcCommon.SharedInstance.CountryDestinationType == AcCommon.SystemAdmin.CountryDestinationTypes.None)
                {
                    // The region is read from the shared AcCommon instance at call time, so a
                    // region change made later changes the answer on the next call.
                    ret = false;
                }

            }
            else if (RecType == Define.NvRecType.NX100)
            {
                // NX100は常に非表示
                ret = false;
            }

            // NX100 is hidden for every region, while NX200 is hidden only for region None.
            return ret;
        }


        public bool IsMntOthSelPanel32_Visible()
        {
            // Same default-visible pattern as IsMntOthSelPanel24_Visible, but NX200 also hides it
            // for EU; for example NX200 with region EU gets false here yet true in the 24 variant.
            bool ret = true;

            if (RecType == Define.NvRecType.NX200)
            {
                // 地域仕様[-],[EU]のときに非表示、それ以外のときは表示する

                if (AcCommon.SharedInstance.CountryDestinationType == AcCommon.SystemAdmin.CountryDestinationTypes.None
                    ||
                    AcCommon.SharedInstance.CountryDestinationType == AcCommon.SystemAdmin.CountryDestinationTypes.EU
                    )
                {
                    ret = false;
                }

            }
            else if (RecType == Define.NvRecType.NX100)
            {
                // NX100は常に非表示
                ret = false;
            }

            return ret;
        }


        public bool IsMntOthSelPanel64_Visible()
        {
            // Unlike the 24 and 32 variants, this defaults to shown and then hides every model but
            // NX400, with no version or region condition.
            bool ret = true;

            if (RecType != Define.NvRecType.NX400)
            {
                ret = false;
            }

            return ret;
        }

        // モニター Web Browser 表示設定に対応している機種か
        public bool IsSupportedMonitorWebBrowserView()
        {
            // NX100 非対応.
            if (RecType == Define.NvRecType.NX100)
            {
                return false;
            }

            // Every model other than NX100, including any unlisted one, passes with no version
            // check.
            return true;
        }

        public bool IsSupportedVideoFormat()
        {
            // 全機種 PAL,NTSC が存在.
            // NX100 V9 以降 HDMI(4K対応) が追加.

            if (RecType == Define.NvRecType.NX100)
            {
                // Ver08 and below are rejected, so NX100 at Ver08 gets false and at Ver09 gets
                // true.
                if (RecVersion <= Define.NvRecVersion.Ver08)
                {
                    return false;
                }

                return true;
            }

            // Every other model is supported at any version.
            return true;
        }

        public bool IsSupportedDetectPowerOff()
        {
            // Only NX100 is excluded, and no version lifts that.
            if (RecType == Define.NvRecType.NX100)
            {
                return false;
            }
            return true;
        }
        // 2区路機能設定のサポートチェック
        public bool Is_Spot2nd()
        {
            // NX200 needs Ver02; NX300 and NX100 pass at any version; NX400 and any unlisted model
            // fall to false. IsAlarmEventFaceAlarm and IsDisp_BusinessView give the same answers.
            if (RecType == Define.NvRecType.NX200)
            {
                if (RecVersion >= Define.NvRecVersion.Ver02) { return true; }
            }
            else
            {
                if (RecType == Define.NvRecType.NX300) { return true; }
                else if (RecType == Define.NvRecType.NX100) { return true; }
            }
            return false;
        }

        public bool IsSupportedNetSetPCPort()
        {
            // Same NX100-only exclusion as IsSupportedPortForwarding and
            // IsSupportedDetectPowerOff.
            if (RecType == Define.NvRecType.NX100)
            {
                return false;
            }
            return true;
        }

        public bool IsSupportedPortForwarding()
        {
            // Every other model, including an unlisted one, gets true at any version.
            if (RecType == Define.NvRecType.NX100)
            {
                return false;
            }
            return true;
        }

        public bool IsSupportedSNMPSetting()
        {
            // Minimums are NX400 Ver11, NX300 Ver09, NX200 Ver10, NX100 Ver05. IsSupportedSNMPv3
            // does not call this method, so a caller needing both answers must test both.
            bool ret = false;
            if (RecType == Define.NvRecType.NX400)
            {
                if (RecVersion >= Define.NvRecVersion.Ver11) { ret = true; }
            }
            else if (RecType == Define.NvRecType.NX300)
            {
                if (RecVersion >= Define.NvRecVersion.Ver09) { ret = true; }
            }
            else if (RecType == Define.NvRecType.NX200)
            {
                if (RecVersion >= Define.NvRecVersion.Ver10) { ret = true; }
            }
            else if (RecType == Define.NvRecType.NX100)
            {
                if (RecVersion >= Define.NvRecVersion.Ver05) { ret = true; }
            }
            return ret;
        }
        public bool IsSupportedSNMPv3()
        {
            bool ret = false;
            // Depends on region rather than version: NX400, NX300 and NX200 pass only for the EU,
            // None and Japan regions, and any unlisted model gets false. For example NX300 with
            // the Generic region returns false.
            if (RecType == Define.NvRecType.NX400)
            {
                if (AcCommon.SharedInstance.CountryDestinationType == AcCommon.SystemAdmin.CountryDestinationTypes.EU
                    || AcCommon.SharedInstance.CountryDestinationType == AcCommon.SystemAdmin.CountryDestinationTypes.None
                    || AcCommon.SharedInstance.CountryDestinationType == AcCommon.SystemAdmin.CountryDestinationTypes.Japan
                    ) 
                {
                    ret = true;
                }
            }
            else if (RecType == Define.NvRecType.NX300)
            {
                if (AcCommon.SharedInstance.CountryDestinationType == AcCommon.SystemAdmin.CountryDestinationTypes.EU
                    || AcCommon.SharedInstance.CountryDestinationType == AcCommon.SystemAdmin.CountryDestinationTypes.None
                    || AcCommon.SharedInstance.CountryDestinationType == AcCommon.SystemAdmin.CountryDestinationTypes.Japan
                    )
                {
                    ret = true;
                }

            }
            else if (RecType == Define.NvRecType.NX200)
            {
                if (AcCommon.SharedInstance.CountryDestinationType == AcCommon.SystemAdmin.CountryDestinationTypes.EU
                    || AcCommon.SharedInstance.CountryDestinationType == AcCommon.SystemAdmin.CountryDestinationTypes.None
                    || AcCommon.SharedInstance.CountryDestinationType == AcCommon.SystemAdmin.CountryDestinationTypes.Japan
                    )
                {
                    ret = true;
                }

            }
            else if (RecType == Define.NvRecType.NX100)
            {
                // NX100 skips the region test and passes for any region.
                ret = true;
            }
            return ret;
        }
        public bool IsSupportedMntOthMaintainAspect()
        {
            bool ret = false;
            // Minimums are NX400 Ver07, NX300 Ver05, NX200 Ver06, NX100 Ver02;
            // IsSupportedHighImageMode uses the same numbers for the last three but rejects NX400
            // outright.
            if (RecType == Define.NvRecType.NX400)
            {
                if (RecVersion >= Define.NvRecVersion.Ver07) { ret = true; }
            }
            else if (RecType == Define.NvRecType.NX300)
            {
                if (RecVersion >= Define.NvRecVersion.Ver05) { ret = true; }
            }
            else if (RecType == Define.NvRecType.NX200)
            {
                if (RecVersion >= Define.NvRecVersion.Ver06) { ret = true; }
            }
            else if (RecType == Define.NvRecType.NX100)
            {
                if (RecVersion >= Define.NvRecVersion.Ver02) { ret = true; }
            }
            return ret;
        }
        public bool IsSupportedStaticRoute()
        {
            // NX100以外対応。NX100以外はバージョンで判断。
            if (RecType == Define.NvRecType.NX400)
            {
                // NX400 from Ver05, NX300 from Ver03, NX200 from Ver04.
                if (RecVersion >= Define.NvRecVersion.Ver05) { return true; }
            }
            else if (RecType == Define.NvRecType.NX300)
            {
                if (RecVersion >= Define.NvRecVersion.Ver03) { return true; }
            }
            else if (RecType == Define.NvRecType.NX200)
            {
                if (RecVersion >= Define.NvRecVersion.Ver04) { return true; }
            }
            else if (RecType == Define.NvRecType.NX100)
            {
                return false;
            }
            // Below-minimum versions and unlisted models end here.
            return false;
        }
        public bool IsSupportedHddPowerSavingMode()
        {
            // NX200、NX100非対応。
            if (RecType == Define.NvRecType.NX400)
            {
                // NX400 needs Ver03, NX300 passes at any version, and every other model falls
                // through to false.
                if (RecVersion >= Define.NvRecVersion.Ver03) { return true; }
            }
            else if (RecType == Define.NvRecType.NX300)
            {
                return true;
            }
            return false;
        }

        // 停電時安全停止時間設定(表示対象はNX400のみ)
        public bool IsSysMngSafeShutdownTime()
        {
            // No version or region condition; every other model gets false.
            if (RecType == Define.NvRecType.NX400)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same model and version table as Is_Spot2nd; NX400 gets false at any version.
        /// </summary>
        public bool IsAlarmEventFaceAlarm()
        {
            if (RecType == Define.NvRecType.NX200)
            {
                if (RecVersion >= Define.NvRecVersion.Ver02) { return true; }
            }
            else
            {
                if (RecType == Define.NvRecType.NX300) { return true; }
                else if (RecType == Define.NvRecType.NX100) { return true; }
            }
            return false;
        }

        public bool IsSupportedHighImageMode()
        {
            // NX400は対応していない。
            // NX300は、V5以上から対応
            // NX200は、V6以上から対応
            // NX100は、V2以上から対応
            if (RecType == Define.NvRecType.NX300)
            {
                if (RecVersion >= Define.NvRecVersion.Ver05) { return true; }
            }
            else if (RecType == Define.NvRecType.NX200)
            {
                if (RecVersion >= Define.NvRecVersion.Ver06) { return true; }
            }
            else if (RecType == Define.NvRecType.NX100)
            {
                if (RecVersion >= Define.NvRecVersion.Ver02) { return true; }
            }
            // NX400 has no branch, so it always lands here, as do unlisted models and
            // below-minimum versions.
            return false;
        }

        /// <summary>
        /// AICameraの使用するしないを選択するメニューの表示非表示
        /// </summary>
        /// <returns></returns>
        public bool IsSupportedAICamera()
        {
            // Minimums are NX400 Ver12, NX300 Ver10, NX200 Ver11, NX100 Ver06;
            // IsDisp_AIPrivacyGuard applies the same minimums after its region test.
            if (RecType == Define.NvRecType.NX400)
            {
                if (RecVersion >= Define.NvRecVersion.Ver12) { return true; }
            }
            else if (RecType == Define.NvRecType.NX300)
            {
                if (RecVersion >= Define.NvRecVersion.Ver10) { return true; }
            }
            else if (RecType == Define.NvRecType.NX200)
            {
                if (RecVersion >= Define.NvRecVersion.Ver11) { return true; }
            }
            else if (RecType == Define.NvRecType.NX100)
            {
                if (RecVersion >= Define.NvRecVersion.Ver06) { return true; }
            }
            return false;
        }

        /// <summary>
        /// PoE PlusSupplyエラー検出の有無
        /// </summary>
        /// <returns></returns>
        public bool IsSupportedPoeSupErrDetect()
        {
            //NX100の場合、V7以上のバージョンが有効
            bool ret = false;
            // Only NX100 has a branch; every other model returns false regardless of version.
            if (RecType == Define.NvRecType.NX100)
            {
                if (RecVersion >= Define.NvRecVersion.Ver07) { ret = true; }
            }
            return ret;
        }

        /// <summary>
        /// 多層暗号化セキュリティ設定の対応
        /// </summary>
        /// <returns></returns>
        public bool IsSupportedExtSecTSL()
        {
            bool ret = false;
            // Minimums are NX400 Ver13, NX300 Ver11, NX200 Ver12, NX100 Ver07.
            // IsSupportedExtSecTSL13 requires NX400 Ver15, NX300 Ver13, NX200 Ver14, NX100 Ver09,
            // so for example NX300 at Ver12 passes here but not there.
            if (RecType == Define.NvRecType.NX400)
            {
                if (RecVersion >= Define.NvRecVersion.Ver13) { ret = true; }
            }
            else if (RecType == Define.NvRecType.NX300)
            {
                if (RecVersion >= Define.NvRecVersion.Ver11) { ret = true; }
            }
            else if (RecType == Define.NvRecType.NX200)
            {
                if (RecVersion >= Define.NvRecVersion.Ver12) { ret = true; }
            }
            else if (RecType == Define.NvRecType.NX100)
            {
                if (RecVersion >= Define.NvRecVersion.Ver07) { ret = true; }
            }

            return ret;
        }
        public bool IsSupportedExtSecTSL13()
        {
            bool ret = false;
            // Same per-model minimums as IsSupportedEveRecExtend, so the two agree for every model
            // and version.
            if (RecType == Define.NvRecType.NX400)
            {
                if (RecVersion >= Define.NvRecVersion.Ver15) { ret = true; }
            }
            else if (RecType == Define.NvRecType.NX300)
            {
                if (RecVersion >= Define.NvRecVersion.Ver13) { ret = true; }
            }
            else if (RecType == Define.NvRecType.NX200)
            {
                if (RecVersion >= Define.NvRecVersion.Ver14) { ret = true; }
            }
            else if (RecType == Define.NvRecType.NX100)
            {
                if (RecVersion >= Define.NvRecVersion.Ver09) { ret = true; }
            }
            return ret;
        }

        public bool IsSupportedNwSnmpSubNetOnly()
        {
            bool ret = false;

            // Minimums are NX400 Ver14, NX300 Ver12, NX200 Ver13, NX100 Ver08, each lying between
            // that model's IsSupportedExtSecTSL and IsSupportedExtSecTSL13 minimums.
            if (RecType == Define.NvRecType.NX400)
            {
                if (RecVersion >= Define.NvRecVersion.Ver14) { ret = true; }
            }
            else if (RecType == Define.NvRecType.NX300)
            {
                if (RecVersion >= Define.NvRecVersion.Ver12) { ret = true; }
            }
            else if (RecType == Define.NvRecType.NX200)
            {
                if (RecVersion >= Define.NvRecVersion.Ver13) { ret = true; }
            }
            else if (RecType == Define.NvRecType.NX100)
            {
                if (RecVersion >= Define.NvRecVersion.Ver08) { ret = true; }
            }


            // For example NX100 at Ver08 gets true here while IsSupportedExtSecTSL13 still gives
            // false for it.
            return ret;
        }

        /// <summary>
        /// カメラ登録 詳細設定メニュー
        /// </summary>
        /// <returns></returns>
        public bool IsDisp_CamAdvancedSettingView()
        {
            bool ret = false;
            // Minimums are NX400 Ver09, NX300 Ver07, NX200 Ver08, NX100 Ver03; the default arm
            // leaves false for any unlisted model.
            switch (RecType)
            {
                case Define.NvRecType.NX400:
                    if (RecVersion >= Define.NvRecVersion.Ver09) { ret = true; }
                    break;
                case Define.NvRecType.NX300:
                    if (RecVersion >= Define.NvRecVersion.Ver07) { ret = true; }
                    break;
                case Define.NvRecType.NX200:
                    if (RecVersion >= Define.NvRecVersion.Ver08) { ret = true; }
                    break;
                case Define.NvRecType.NX100:
                    if (RecVersion >= Define.NvRecVersion.Ver03) { ret = true; }
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// カメラ登録 詳細設定
        /// スマートコーディング設定の非表示
        /// </summary>
        /// <returns></returns>
        public bool IsDisp_SmartCodingView()
        {
            // The action-mode test runs before the model switch, so in ASM mode even NX300 or
            // NX100, which otherwise pass at any version, get false.
            if(this.ActMode == Define.ActionMode.ASM)
            {
                return false;
            }

            bool ret = false;
            switch (RecType)
            {
                case Define.NvRecType.NX200:
                    ret = true;
                    break;
                case Define.NvRecType.NX300:
                    ret = true;
                    break;
                case Define.NvRecType.NX400:
                    // NX400 is the only version-gated model here, needing Ver03.
                    if (RecVersion >= Define.NvRecVersion.Ver03) { ret = true; }
                    break;
                case Define.NvRecType.NX100:
                    ret = true;
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// カメラ登録 詳細設定
        /// サブストリーム録画を表示する
        /// </summary>
        /// <returns></returns>
        public bool IsDisp_SubStreamRecView()
        {
            bool ret = false;
            // Same answers as Is_SupportShortTimePray and Is_SupportCorridorPanel, written as a
            // switch.
            switch (RecType)
            {
                case Define.NvRecType.NX200:
                    if (RecVersion >= Define.NvRecVersion.Ver02) { ret = true; }
                    break;
                case Define.NvRecType.NX300:
                    ret = true;
                    break;
                case Define.NvRecType.NX400:
                    if (RecVersion >= Define.NvRecVersion.Ver03) { ret = true; }
                    break;
                case Define.NvRecType.NX100:
                    ret = true;
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// カメラ登録 詳細設定
        /// 屋外録画を表示する
        /// </summary>
        /// <returns></returns>
        public bool IsDisp_OutsideRecView()
        {
            // No version check: NX400 at any version shows it, and every other model, listed or
            // not, does not.
            switch (RecType)
            {
                case Define.NvRecType.NX400:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// カメラ登録 詳細設定
        /// </summary>
        /// <returns></returns>
        public bool IsDisp_BusinessView()
        {
            bool ret = false;
            // NX400 is set to false, the same as the initial value, so only NX200 from Ver02,
            // NX300 and NX100 show this view, matching Is_Spot2nd.
            switch (RecType)
            {
                case Define.NvRecType.NX200:
                    if (RecVersion >= Define.NvRecVersion.Ver02) { ret = true; }
                    break;
                case Define.NvRecType.NX300:
                    ret = true;
                    break;
                case Define.NvRecType.NX400:
                     ret = false;
                    break;
                case Define.NvRecType.NX100:
                    ret = true;
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// カメラ登録 詳細設定
        /// カメラパーティションを表示する
        /// </summary>
        /// <returns></returns>
        public bool IsDisp_CamPartition()
        {
            bool ret = false;
            // NX100 passes at any version; the other three use the Is_SupportTPanel minimums of
            // NX400 Ver06, NX300 Ver04 and NX200 Ver05.
            switch (RecType)
            {
                case Define.NvRecType.NX400:
                    if (RecVersion >= Define.NvRecVersion.Ver06) { ret = true; }
                    break;
                case Define.NvRecType.NX300:
                    if (RecVersion >= Define.NvRecVersion.Ver04) { ret = true; }
                    break;
                case Define.NvRecType.NX200:
                    if (RecVersion >= Define.NvRecVersion.Ver05) { ret = true; }
                    break;
                case Define.NvRecType.NX100:
                    ret = true;
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// カメラ登録 詳細設定
        /// AIプライバシーガードを表示する
        /// </summary>
        /// <returns></returns>
        public bool IsDisp_AIPrivacyGuard()
        {
            bool ret = false;

            // Ticket#2019083110000040
            // 地域仕様がGeneric(北米)の場合非表示
            if (AcCommon.SharedInstance.CountryDestinationType == AcCommon.SystemAdmin.CountryDestinationTypes.Generic) { return false; }

            // The Generic region return above runs before this switch, so it overrides every model
            // and version; for example NX400 at Ver12 with region Generic gets false. Otherwise
            // the minimums match IsSupportedAICamera.
            switch (RecType)
            {
                case Define.NvRecType.NX400:
                    if (RecVersion >= Define.NvRecVersion.Ver12) { ret = true; }
                    break;
                case Define.NvRecType.NX300:
                    if (RecVersion >= Define.NvRecVersion.Ver10) { ret = true; }
                    break;
                case Define.NvRecType.NX200:
                    if (RecVersion >= Define.NvRecVersion.Ver11) { ret = true; }
                    break;
                case Define.NvRecType.NX100:
                    if (RecVersion >= Define.NvRecVersion.Ver06) { ret = true; }
                    break;
                default:
                    break;
            }
            return ret;
        }

    }

}
