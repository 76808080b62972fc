namespace Installer.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Installer.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、現在のスレッドの CurrentUICulture
        ///   プロパティをすべてのリソース検索に対してオーバーライドします。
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
        
        internal static string BTN_DIALOG1_EN {
            get {
                return ResourceManager.GetString("BTN_DIALOG1_EN", resourceCulture);
            }
        }
        
        internal static string BTN_DIALOG1_JP {
            get {
                return ResourceManager.GetString("BTN_DIALOG1_JP", resourceCulture);
            }
        }
        
        internal static string BTN_DIALOG2_EN {
            get {
                return ResourceManager.GetString("BTN_DIALOG2_EN", resourceCulture);
            }
        }
        
        internal static string BTN_DIALOG2_JP {
            get {
                return ResourceManager.GetString("BTN_DIALOG2_JP", resourceCulture);
            }
        }
        
        internal static string BTN_DIALOG3_EN {
            get {
                return ResourceManager.GetString("BTN_DIALOG3_EN", resourceCulture);
            }
        }
        
        internal static string BTN_DIALOG3_JP {
            get {
                return ResourceManager.GetString("BTN_DIALOG3_JP", resourceCulture);
            }
        }
        
        internal static string BTN1_BACK_EN {
            get {
                return ResourceManager.GetString("BTN1_BACK_EN", resourceCulture);
            }
        }
        
        internal static string BTN1_BACK_JP {
            get {
                return ResourceManager.GetString("BTN1_BACK_JP", resourceCulture);
            }
        }
        
        internal static string BTN2_BEGIN_EN {
            get {
                return ResourceManager.GetString("BTN2_BEGIN_EN", resourceCulture);
            }
        }
        
        internal static string BTN2_BEGIN_JP {
            get {
                return ResourceManager.GetString("BTN2_BEGIN_JP", resourceCulture);
            }
        }
        
        internal static string BTN2_FINISH_EN {
            get {
                return ResourceManager.GetString("BTN2_FINISH_EN", resourceCulture);
            }
        }
        
        internal static string BTN2_FINISH_JP {
            get {
                return ResourceManager.GetString("BTN2_FINISH_JP", resourceCulture);
            }
        }
        
        internal static string BTN2_NEXT_EN {
            get {
                return ResourceManager.GetString("BTN2_NEXT_EN", resourceCulture);
            }
        }
        
        internal static string BTN2_NEXT_JP {
            get {
                return ResourceManager.GetString("BTN2_NEXT_JP", resourceCulture);
            }
        }
        
        internal static string BTN3_CANCEL_EN {
            get {
                return ResourceManager.GetString("BTN3_CANCEL_EN", resourceCulture);
            }
        }
        
        internal static string BTN3_CANCEL_JP {
            get {
                return ResourceManager.GetString("BTN3_CANCEL_JP", resourceCulture);
            }
        }
        
        internal static string BTN4_REF_EN {
            get {
                return ResourceManager.GetString("BTN4_REF_EN", resourceCulture);
            }
        }
        
        internal static string BTN4_REF_JP {
            get {
                return ResourceManager.GetString("BTN4_REF_JP", resourceCulture);
            }
        }
        
        internal static string FORM_TITLE_EN {
            get {
                return ResourceManager.GetString("FORM_TITLE_EN", resourceCulture);
            }
        }
        
        internal static string FORM_TITLE_JP {
            get {
                return ResourceManager.GetString("FORM_TITLE_JP", resourceCulture);
            }
        }
        
        internal static string LBL13_INPUT_EN {
            get {
                return ResourceManager.GetString("LBL13_INPUT_EN", resourceCulture);
            }
        }
        
        internal static string LBL13_INPUT_JP {
            get {
                return ResourceManager.GetString("LBL13_INPUT_JP", resourceCulture);
            }
        }
        
        internal static string LBL41_FOLDER_EN {
            get {
                return ResourceManager.GetString("LBL41_FOLDER_EN", resourceCulture);
            }
        }
        
        internal static string LBL41_FOLDER_JP {
            get {
                return ResourceManager.GetString("LBL41_FOLDER_JP", resourceCulture);
            }
        }
        
        internal static string LBL4S1_DISC_EN {
            get {
                return ResourceManager.GetString("LBL4S1_DISC_EN", resourceCulture);
            }
        }
        
        internal static string LBL4S1_DISC_JP {
            get {
                return ResourceManager.GetString("LBL4S1_DISC_JP", resourceCulture);
            }
        }
        
        internal static string LBL52_INSTALL_EN {
            get {
                return ResourceManager.GetString("LBL52_INSTALL_EN", resourceCulture);
            }
        }
        
        internal static string LBL52_INSTALL_JP {
            get {
                return ResourceManager.GetString("LBL52_INSTALL_JP", resourceCulture);
            }
        }
        
        internal static string LBL53_INFO_EN {
            get {
                return ResourceManager.GetString("LBL53_INFO_EN", resourceCulture);
            }
        }
        
        internal static string LBL53_INFO_JP {
            get {
                return ResourceManager.GetString("LBL53_INFO_JP", resourceCulture);
            }
        }
        
        internal static string LBL54_FOLDER_EN {
            get {
                return ResourceManager.GetString("LBL54_FOLDER_EN", resourceCulture);
            }
        }
        
        internal static string LBL54_FOLDER_JP {
            get {
                return ResourceManager.GetString("LBL54_FOLDER_JP", resourceCulture);
            }
        }
        
        internal static string LBL55_LICENSE_EN {
            get {
                return ResourceManager.GetString("LBL55_LICENSE_EN", resourceCulture);
            }
        }
        
        internal static string LBL55_LICENSE_JP {
            get {
                return ResourceManager.GetString("LBL55_LICENSE_JP", resourceCulture);
            }
        }
        
        internal static string LBL61_END_EN {
            get {
                return ResourceManager.GetString("LBL61_END_EN", resourceCulture);
            }
        }
        
        internal static string LBL61_END_JP {
            get {
                return ResourceManager.GetString("LBL61_END_JP", resourceCulture);
            }
        }
        
        internal static string LBL61_INSTALL_EN {
            get {
                return ResourceManager.GetString("LBL61_INSTALL_EN", resourceCulture);
            }
        }
        
        internal static string LBL61_INSTALL_JP {
            get {
                return ResourceManager.GetString("LBL61_INSTALL_JP", resourceCulture);
            }
        }
        
        internal static string LBL62_COPY_EN {
            get {
                return ResourceManager.GetString("LBL62_COPY_EN", resourceCulture);
            }
        }
        
        internal static string LBL62_COPY_JP {
            get {
                return ResourceManager.GetString("LBL62_COPY_JP", resourceCulture);
            }
        }
        
        internal static string LBL63_AUTH_EN {
            get {
                return ResourceManager.GetString("LBL63_AUTH_EN", resourceCulture);
            }
        }
        
        internal static string LBL63_AUTH_JP {
            get {
                return ResourceManager.GetString("LBL63_AUTH_JP", resourceCulture);
            }
        }
        
        internal static string LBL64_DEVICE_EN {
            get {
                return ResourceManager.GetString("LBL64_DEVICE_EN", resourceCulture);
            }
        }
        
        internal static string LBL64_DEVICE_JP {
            get {
                return ResourceManager.GetString("LBL64_DEVICE_JP", resourceCulture);
            }
        }
        
        internal static string LBL72_FINISH_EN {
            get {
                return ResourceManager.GetString("LBL72_FINISH_EN", resourceCulture);
            }
        }
        
        internal static string LBL72_FINISH_JP {
            get {
                return ResourceManager.GetString("LBL72_FINISH_JP", resourceCulture);
            }
        }
        
        internal static string MSG_00_DEVELOP_EN {
            get {
                return ResourceManager.GetString("MSG_00_DEVELOP_EN", resourceCulture);
            }
        }
        
        internal static string MSG_00_DEVELOP_JP {
            get {
                return ResourceManager.GetString("MSG_00_DEVELOP_JP", resourceCulture);
            }
        }
        
        internal static string MSG_01_CHK_EN {
            get {
                return ResourceManager.GetString("MSG_01_CHK_EN", resourceCulture);
            }
        }
        
        internal static string MSG_01_CHK_JP {
            get {
                return ResourceManager.GetString("MSG_01_CHK_JP", resourceCulture);
            }
        }
        
        internal static string MSG_02_CHK_EN {
            get {
                return ResourceManager.GetString("MSG_02_CHK_EN", resourceCulture);
            }
        }
        
        internal static string MSG_02_CHK_JP {
            get {
                return ResourceManager.GetString("MSG_02_CHK_JP", resourceCulture);
            }
        }
        
        internal static string MSG_03_CHK_EN {
            get {
                return ResourceManager.GetString("MSG_03_CHK_EN", resourceCulture);
            }
        }
        
        internal static string MSG_03_CHK_JP {
            get {
                return ResourceManager.GetString("MSG_03_CHK_JP", resourceCulture);
            }
        }
        
        internal static string MSG_04_CHK_FOLDER_EN {
            get {
                return ResourceManager.GetString("MSG_04_CHK_FOLDER_EN", resourceCulture);
            }
        }
        
        internal static string MSG_04_CHK_FOLDER_JP {
            get {
                return ResourceManager.GetString("MSG_04_CHK_FOLDER_JP", resourceCulture);
            }
        }
        
        internal static string MSG_8001_EN {
            get {
                return ResourceManager.GetString("MSG_8001_EN", resourceCulture);
            }
        }
        
        internal static string MSG_8001_JP {
            get {
                return ResourceManager.GetString("MSG_8001_JP", resourceCulture);
            }
        }
        
        internal static string MSG_8002_EN {
            get {
                return ResourceManager.GetString("MSG_8002_EN", resourceCulture);
            }
        }
        
        internal static string MSG_8002_JP {
            get {
                return ResourceManager.GetString("MSG_8002_JP", resourceCulture);
            }
        }
        
        internal static string MSG_8003_EN {
            get {
                return ResourceManager.GetString("MSG_8003_EN", resourceCulture);
            }
        }
        
        internal static string MSG_8003_JP {
            get {
                return ResourceManager.GetString("MSG_8003_JP", resourceCulture);
            }
        }
        
        internal static string MSG_8004_EN {
            get {
                return ResourceManager.GetString("MSG_8004_EN", resourceCulture);
            }
        }
        
        internal static string MSG_8004_JP {
            get {
                return ResourceManager.GetString("MSG_8004_JP", resourceCulture);
            }
        }
        
        internal static string MSG_8005_EN {
            get {
                return ResourceManager.GetString("MSG_8005_EN", resourceCulture);
            }
        }
        
        internal static string MSG_8005_JP {
            get {
                return ResourceManager.GetString("MSG_8005_JP", resourceCulture);
            }
        }
        
        internal static string MSG_8006_EN {
            get {
                return ResourceManager.GetString("MSG_8006_EN", resourceCulture);
            }
        }
        
        internal static string MSG_8006_JP {
            get {
                return ResourceManager.GetString("MSG_8006_JP", resourceCulture);
            }
        }
        
        internal static string MSG_8007_EN {
            get {
                return ResourceManager.GetString("MSG_8007_EN", resourceCulture);
            }
        }
        
        internal static string MSG_8007_JP {
            get {
                return ResourceManager.GetString("MSG_8007_JP", resourceCulture);
            }
        }
        
        internal static string MSG_8008_EN {
            get {
                return ResourceManager.GetString("MSG_8008_EN", resourceCulture);
            }
        }
        
        internal static string MSG_8008_JP {
            get {
                return ResourceManager.GetString("MSG_8008_JP", resourceCulture);
            }
        }
        
        internal static string MSG_8009_EN {
            get {
                return ResourceManager.GetString("MSG_8009_EN", resourceCulture);
            }
        }
        
        internal static string MSG_8009_JP {
            get {
                return ResourceManager.GetString("MSG_8009_JP", resourceCulture);
            }
        }
        
        internal static string MSG_8010_EN {
            get {
                return ResourceManager.GetString("MSG_8010_EN", resourceCulture);
            }
        }
        
        internal static string MSG_8010_JP {
            get {
                return ResourceManager.GetString("MSG_8010_JP", resourceCulture);
            }
        }
        
        internal static string MSG_8011_EN {
            get {
                return ResourceManager.GetString("MSG_8011_EN", resourceCulture);
            }
        }
        
        internal static string MSG_8011_JP {
            get {
                return ResourceManager.GetString("MSG_8011_JP", resourceCulture);
            }
        }
        
        internal static string MSG_9001_EN {
            get {
                return ResourceManager.GetString("MSG_9001_EN", resourceCulture);
            }
        }
        
        internal static string MSG_9001_JP {
            get {
                return ResourceManager.GetString("MSG_9001_JP", resourceCulture);
            }
        }
        
        internal static string MSG_9002_EN {
            get {
                return ResourceManager.GetString("MSG_9002_EN", resourceCulture);
            }
        }
        
        internal static string MSG_9002_JP {
            get {
                return ResourceManager.GetString("MSG_9002_JP", resourceCulture);
            }
        }
        
        internal static string MSG_9003_EN {
            get {
                return ResourceManager.GetString("MSG_9003_EN", resourceCulture);
            }
        }
        
        internal static string MSG_9003_JP {
            get {
                return ResourceManager.GetString("MSG_9003_JP", resourceCulture);
            }
        }
        
        internal static string MSG_9004_EN {
            get {
                return ResourceManager.GetString("MSG_9004_EN", resourceCulture);
            }
        }
        
        internal static string MSG_9004_JP {
            get {
                return ResourceManager.GetString("MSG_9004_JP", resourceCulture);
            }
        }
        
        internal static string MSG_9005_EN {
            get {
                return ResourceManager.GetString("MSG_9005_EN", resourceCulture);
            }
        }
        
        internal static string MSG_9005_JP {
            get {
                return ResourceManager.GetString("MSG_9005_JP", resourceCulture);
            }
        }
        
        internal static string MSG_9006_EN {
            get {
                return ResourceManager.GetString("MSG_9006_EN", resourceCulture);
            }
        }
        
        internal static string MSG_9006_JP {
            get {
                return ResourceManager.GetString("MSG_9006_JP", resourceCulture);
            }
        }
        
        internal static string MSG_9008_EN {
            get {
                return ResourceManager.GetString("MSG_9008_EN", resourceCulture);
            }
        }
        
        internal static string MSG_9008_JP {
            get {
                return ResourceManager.GetString("MSG_9008_JP", resourceCulture);
            }
        }
        
        internal static string MSG_9009_EN {
            get {
                return ResourceManager.GetString("MSG_9009_EN", resourceCulture);
            }
        }
        
        internal static string MSG_9009_JP {
            get {
                return ResourceManager.GetString("MSG_9009_JP", resourceCulture);
            }
        }
        
        internal static string MSG_9010_EN {
            get {
                return ResourceManager.GetString("MSG_9010_EN", resourceCulture);
            }
        }
        
        internal static string MSG_9010_JP {
            get {
                return ResourceManager.GetString("MSG_9010_JP", resourceCulture);
            }
        }
        
        internal static string MSG_9011_EN {
            get {
                return ResourceManager.GetString("MSG_9011_EN", resourceCulture);
            }
        }
        
        internal static string MSG_9011_JP {
            get {
                return ResourceManager.GetString("MSG_9011_JP", resourceCulture);
            }
        }
        
        internal static string MSG_9012_EN {
            get {
                return ResourceManager.GetString("MSG_9012_EN", resourceCulture);
            }
        }
        
        internal static string MSG_9012_JP {
            get {
                return ResourceManager.GetString("MSG_9012_JP", resourceCulture);
            }
        }
        
        internal static string MSG_9013_EN {
            get {
                return ResourceManager.GetString("MSG_9013_EN", resourceCulture);
            }
        }
        
        internal static string MSG_9013_JP {
            get {
                return ResourceManager.GetString("MSG_9013_JP", resourceCulture);
            }
        }
        
        internal static string MSG_9014_EN {
            get {
                return ResourceManager.GetString("MSG_9014_EN", resourceCulture);
            }
        }
        
        internal static string MSG_9014_JP {
            get {
                return ResourceManager.GetString("MSG_9014_JP", resourceCulture);
            }
        }
        
        internal static string MSG_9015_EN {
            get {
                return ResourceManager.GetString("MSG_9015_EN", resourceCulture);
            }
        }
        
        internal static string MSG_9015_JP {
            get {
                return ResourceManager.GetString("MSG_9015_JP", resourceCulture);
            }
        }
        
        internal static string MSG_9016_EN {
            get {
                return ResourceManager.GetString("MSG_9016_EN", resourceCulture);
            }
        }
        
        internal static string MSG_9016_JP {
            get {
                return ResourceManager.GetString("MSG_9016_JP", resourceCulture);
            }
        }
        
        internal static string MSG_9017_EN {
            get {
                return ResourceManager.GetString("MSG_9017_EN", resourceCulture);
            }
        }
        
        internal static string MSG_9017_JP {
            get {
                return ResourceManager.GetString("MSG_9017_JP", resourceCulture);
            }
        }
        
        internal static string MSG_9018_EN {
            get {
                return ResourceManager.GetString("MSG_9018_EN", resourceCulture);
            }
        }
        
        internal static string MSG_9018_JP {
            get {
                return ResourceManager.GetString("MSG_9018_JP", resourceCulture);
            }
        }
        
        internal static string MSG_9019_EN {
            get {
                return ResourceManager.GetString("MSG_9019_EN", resourceCulture);
            }
        }
        
        internal static string MSG_9019_JP {
            get {
                return ResourceManager.GetString("MSG_9019_JP", resourceCulture);
            }
        }
        
        internal static string MSG_9020_EN {
            get {
                return ResourceManager.GetString("MSG_9020_EN", resourceCulture);
            }
        }
        
        internal static string MSG_9020_JP {
            get {
                return ResourceManager.GetString("MSG_9020_JP", resourceCulture);
            }
        }
        
        internal static string MSG_9021_EN {
            get {
                return ResourceManager.GetString("MSG_9021_EN", resourceCulture);
            }
        }
        
        internal static string MSG_9021_JP {
            get {
                return ResourceManager.GetString("MSG_9021_JP", resourceCulture);
            }
        }
        
        internal static string MSG_9022_EN {
            get {
                return ResourceManager.GetString("MSG_9022_EN", resourceCulture);
            }
        }
        
        internal static string MSG_9022_JP {
            get {
                return ResourceManager.GetString("MSG_9022_JP", resourceCulture);
            }
        }
        
        internal static string MSG_9023_EN {
            get {
                return ResourceManager.GetString("MSG_9023_EN", resourceCulture);
            }
        }
        
        internal static string MSG_9023_JP {
            get {
                return ResourceManager.GetString("MSG_9023_JP", resourceCulture);
            }
        }
        
        internal static string MSG_9024_EN {
            get {
                return ResourceManager.GetString("MSG_9024_EN", resourceCulture);
            }
        }
        
        internal static string MSG_9024_JP {
            get {
                return ResourceManager.GetString("MSG_9024_JP", resourceCulture);
            }
        }
        
        internal static string MSG_9025_EN {
            get {
                return ResourceManager.GetString("MSG_9025_EN", resourceCulture);
            }
        }
        
        internal static string MSG_9025_JP {
            get {
                return ResourceManager.GetString("MSG_9025_JP", resourceCulture);
            }
        }
        
        internal static string MSG_9026_EN {
            get {
                return ResourceManager.GetString("MSG_9026_EN", resourceCulture);
            }
        }
        
        internal static string MSG_9026_JP {
            get {
                return ResourceManager.GetString("MSG_9026_JP", resourceCulture);
            }
        }
        
        internal static string MSG_CLOSE_EN {
            get {
                return ResourceManager.GetString("MSG_CLOSE_EN", resourceCulture);
            }
        }
        
        internal static string MSG_CLOSE_JP {
            get {
                return ResourceManager.GetString("MSG_CLOSE_JP", resourceCulture);
            }
        }
        
        internal static string MSG_FATAL_EN {
            get {
                return ResourceManager.GetString("MSG_FATAL_EN", resourceCulture);
            }
        }
        
        internal static string MSG_FATAL_JP {
            get {
                return ResourceManager.GetString("MSG_FATAL_JP", resourceCulture);
            }
        }
        
        internal static string MSG_REBOOT_EN {
            get {
                return ResourceManager.GetString("MSG_REBOOT_EN", resourceCulture);
            }
        }
        
        internal static string MSG_REBOOT_JP {
            get {
                return ResourceManager.GetString("MSG_REBOOT_JP", resourceCulture);
            }
        }
        
        internal static string RDO21_ACCEPT_EN {
            get {
                return ResourceManager.GetString("RDO21_ACCEPT_EN", resourceCulture);
            }
        }
        
        internal static string RDO21_ACCEPT_JP {
            get {
                return ResourceManager.GetString("RDO21_ACCEPT_JP", resourceCulture);
            }
        }
        
        internal static string RDO22_DECLINE_EN {
            get {
                return ResourceManager.GetString("RDO22_DECLINE_EN", resourceCulture);
            }
        }
        
        internal static string RDO22_DECLINE_JP {
            get {
                return ResourceManager.GetString("RDO22_DECLINE_JP", resourceCulture);
            }
        }
        
        internal static string RDO4S1_MOBILE_EN {
            get {
                return ResourceManager.GetString("RDO4S1_MOBILE_EN", resourceCulture);
            }
        }
        
        internal static string RDO4S1_MOBILE_JP {
            get {
                return ResourceManager.GetString("RDO4S1_MOBILE_JP", resourceCulture);
            }
        }
        
        internal static string RDO4S2_DISC_EN {
            get {
                return ResourceManager.GetString("RDO4S2_DISC_EN", resourceCulture);
            }
        }
        
        internal static string RDO4S2_DISC_JP {
            get {
                return ResourceManager.GetString("RDO4S2_DISC_JP", resourceCulture);
            }
        }
        
        internal static string STR_DEFURL_EN {
            get {
                return ResourceManager.GetString("STR_DEFURL_EN", resourceCulture);
            }
        }
        
        internal static string STR_DEFURL_JP {
            get {
                return ResourceManager.GetString("STR_DEFURL_JP", resourceCulture);
            }
        }
        
        internal static string TXT22_READ_EN {
            get {
                return ResourceManager.GetString("TXT22_READ_EN", resourceCulture);
            }
        }
        
        internal static string TXT22_READ_JP {
            get {
                return ResourceManager.GetString("TXT22_READ_JP", resourceCulture);
            }
        }
        
        internal static string TXT81_FONT_EN {
            get {
                return ResourceManager.GetString("TXT81_FONT_EN", resourceCulture);
            }
        }
        
        internal static string TXT81_FONT_JP {
            get {
                return ResourceManager.GetString("TXT81_FONT_JP", resourceCulture);
            }
        }
    }
}
