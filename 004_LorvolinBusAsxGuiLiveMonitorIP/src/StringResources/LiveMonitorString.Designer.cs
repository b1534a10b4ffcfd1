namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.StringResources {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスを ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LiveMonitorString {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LiveMonitorString() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.LiveMonitorIP.StringResources.LiveMonitorString", typeof(LiveMonitorString).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   「ライブ表示の画像補正値を店舗別設定に戻しますか？」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string COM_MSG_VISIBILITY_ENHANCEMENT_TEXT {
            get {
                return ResourceManager.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「表示しない」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LIV_MNU_NOTING {
            get {
                return ResourceManager.GetString("LIV_MNU_NOTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「シーケンス再開」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LIV_MNU_SEQUENCERESUMPTION {
            get {
                return ResourceManager.GetString("LIV_MNU_SEQUENCERESUMPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「シーケンス停止」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LIV_MNU_SEQUENCESTOP {
            get {
                return ResourceManager.GetString("LIV_MNU_SEQUENCESTOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ストリーム 1」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LIV_MNU_STREAM1 {
            get {
                return ResourceManager.GetString("LIV_MNU_STREAM1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ストリーム 1/2」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LIV_MNU_STREAM1_2 {
            get {
                return ResourceManager.GetString("LIV_MNU_STREAM1/2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ストリーム 2」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LIV_MNU_STREAM2 {
            get {
                return ResourceManager.GetString("LIV_MNU_STREAM2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ストリーム 3」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LIV_MNU_STREAM3 {
            get {
                return ResourceManager.GetString("LIV_MNU_STREAM3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ストリーム 3/4」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LIV_MNU_STREAM3_4 {
            get {
                return ResourceManager.GetString("LIV_MNU_STREAM3/4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ストリーム 4」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LIV_MNU_STREAM4 {
            get {
                return ResourceManager.GetString("LIV_MNU_STREAM4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Bitmapファイル (*.bmp)|*.bmp」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MF_ETC_BMPFILETYPE1 {
            get {
                return ResourceManager.GetString("MF_ETC_BMPFILETYPE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「JPEGファイル (*.jpg)|*.jpg」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MF_ETC_FILETYPE1 {
            get {
                return ResourceManager.GetString("MF_ETC_FILETYPE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「スキャン・巡回・除外巡回設定中はMPTZカメラの制御はできません。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MF_MSG_AUTOMODE_ERR1 {
            get {
                return ResourceManager.GetString("MF_MSG_AUTOMODE_ERR1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「魚眼表示モードの数を超えるため&lt;BR /&gt;新規追加ができません。&lt;BR /&gt;&lt;BR /&gt;使用中のパッドを開くための&lt;BR /&gt;ジョグを解除してください。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MF_MSG_FISHEYE_PAD_ERR_TITLE1 {
            get {
                return ResourceManager.GetString("MF_MSG_FISHEYE_PAD_ERR_TITLE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「魚眼モード起動が上限に達したため&lt;br&gt;実行できません」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MF_MSG_FISHEYE_PAD_ERR1 {
            get {
                return ResourceManager.GetString("MF_MSG_FISHEYE_PAD_ERR1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「魚眼歪補正、1画面全方位のいずれかでは魚眼カメラの設定変更はできません。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MF_MSG_FISHEYEDECODE_AUTOMODE_ERR1 {
            get {
                return ResourceManager.GetString("MF_MSG_FISHEYEDECODE_AUTOMODE_ERR1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「スキャンまたはプリセットひも付けはできません。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MF_MSG_FISHEYEDECODE_PRESET_ERR1 {
            get {
                return ResourceManager.GetString("MF_MSG_FISHEYEDECODE_PRESET_ERR1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「画像の取得に失敗しました。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MF_MSG_IMAGE_GET_ERR1 {
            get {
                return ResourceManager.GetString("MF_MSG_IMAGE_GET_ERR1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「プリセットポジションは、同じ号機内で登録済みのNo.は同時登録できません。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MF_MSG_PRESETENTRY_ERR1 {
            get {
                return ResourceManager.GetString("MF_MSG_PRESETENTRY_ERR1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「プリセットエントリータイトル」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MF_MSG_PRESETENTRY_TITLE1 {
            get {
                return ResourceManager.GetString("MF_MSG_PRESETENTRY_TITLE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「印刷確認」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MF_MSG_PRINT_TITLE1 {
            get {
                return ResourceManager.GetString("MF_MSG_PRINT_TITLE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「録画データ保存失敗」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MF_MSG_SAVE_ERR1 {
            get {
                return ResourceManager.GetString("MF_MSG_SAVE_ERR1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「保存確認」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MF_MSG_SAVE_TITLE1 {
            get {
                return ResourceManager.GetString("MF_MSG_SAVE_TITLE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ストリーム 1」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PLY_MNU_STREAM1 {
            get {
                return ResourceManager.GetString("PLY_MNU_STREAM1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ストリーム 2」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PLY_MNU_STREAM2 {
            get {
                return ResourceManager.GetString("PLY_MNU_STREAM2", resourceCulture);
            }
        }

        /// <summary>
        ///   「印刷貼付画像の入れ替えに失敗しました。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PRINT_MSG_IMAGE_ERR1 {
            get {
                return ResourceManager.GetString("PRINT_MSG_IMAGE_ERR1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「印刷確認」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PRINT_MSG_TITLE1 {
            get {
                return ResourceManager.GetString("PRINT_MSG_TITLE1", resourceCulture);
            }
        }
    }
}
