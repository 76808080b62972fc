 /*
  * Holds the viewer's per-user saved state in one synchronized instance reached through Default.
  * Each property reads and writes the base class's setting store by a key string and casts the
  * stored object back to its declared type: lists of strings, SearchInfo, SearchCondInfo,
  * DicKindInfo and ToolStripInfo, two option objects and one URL string. All are user scoped, so
  * they can be changed at run time and are written for the current user when the base class's Save
  * is called.
  */
 namespace OneSwingViewer.Properties {

     [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
     [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
     internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
         /// <summary>
         /// Each key must equal the name of the property that uses it, because the indexer finds a
         /// setting by property name; renaming one without the other makes the indexer throw
         /// SettingsPropertyNotFoundException.
         /// </summary>
         private const string WORD_HISTORY = "WordHistory";
         private const string RSLT_HISTORY = "RsltHistory";
         private const string BOOK_MARK = "BookMark";
         private const string SEARCH_COND_USER = "SearchCondUser";
         private const string OPTION = "Option";
         private const string TOOL_BAR = "ToolBar";
         private const string OPTION_FOR_LIAISE = "OptionForLiaise";
         private const string DIC_KIND = "DicKind";
         private const string PRODUCT_INFO_URL = "ProductInfoUrl";

         /// <summary>
         /// Synchronized wraps the instance so access to the store is locked, letting threads share
         /// Default; it is built once, when the class is first used.
         /// </summary>
         private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

         public static Settings Default {
             get {
                 return defaultInstance;
             }
         }

         /// <summary>
         /// The getter hands back the stored object cast to a list of ToolStripInfo; every property
         /// below follows the same cast-and-store pattern.
         /// </summary>
         [global::System.Configuration.UserScopedSettingAttribute()]
         ///<summary>
         ///ツールバー設定
         ///</summary>
         public System.Collections.Generic.List<ToolStripInfo> ToolBar {
             get {
                 return ((System.Collections.Generic.List<ToolStripInfo>)(this[TOOL_BAR]));
             }
             set {
                 this[TOOL_BAR] = value;
             }
         }

         [global::System.Configuration.UserScopedSettingAttribute()]
         ///<summary>
         ///用語履歴
         ///</summary>
         public System.Collections.Generic.List<string> WordHistory {
             get {
                 return ((System.Collections.Generic.List<string>)(this[WORD_HISTORY]));
             }
             set {
                 this[WORD_HISTORY] = value;
             }
         }

         /// <summary>
         /// RsltHistory and BookMark share the element type SearchInfo, so an entry can go from one
         /// list to the other without conversion.
         /// </summary>
         [global::System.Configuration.UserScopedSettingAttribute()]
         ///<summary>
         ///検索履歴
         ///</summary>
         public System.Collections.Generic.List<OneSwingViewer.SearchInfo> RsltHistory {
             get {
                 return ((System.Collections.Generic.List<OneSwingViewer.SearchInfo>)(this[RSLT_HISTORY]));
             }
             set {
                 this[RSLT_HISTORY] = value;
             }
         }

         [global::System.Configuration.UserScopedSettingAttribute()]
         ///<summary>
         ///ブックマーク
         ///</summary>
         public System.Collections.Generic.List<OneSwingViewer.SearchInfo> BookMark {
             get {
                 return ((System.Collections.Generic.List<OneSwingViewer.SearchInfo>)(this[BOOK_MARK]));
             }
             set {
                 this[BOOK_MARK] = value;
             }
         }

         /// <summary>
         /// If the stored object is of another type, the cast in the getter throws
         /// InvalidCastException.
         /// </summary>
         [global::System.Configuration.UserScopedSettingAttribute()]
         ///<summary>
         ///ユーザ定義検索条件
         ///</summary>
         public System.Collections.Generic.List<OneSwingViewer.SearchCondInfo> SearchCondUser {
             get {
                 return ((System.Collections.Generic.List<OneSwingViewer.SearchCondInfo>)(this[SEARCH_COND_USER]));
             }
             set {
                 this[SEARCH_COND_USER] = value;
             }
         }

         /// <summary>
         /// Option and OptionForLiaise hold single objects rather than lists, so their setters
         /// replace the whole object under the key.
         /// </summary>
         [global::System.Configuration.UserScopedSettingAttribute()]
         ///<summary>
         ///オプション設定
         ///</summary>
         public OptionInfo Option {
             get {
                 return ((OptionInfo)(this[OPTION]));
             }
             set {
                 this[OPTION] = value;
             }
         }

         [global::System.Configuration.UserScopedSettingAttribute()]
         ///<summary>
         ///辞書対象情報
         ///</summary>
         public System.Collections.Generic.List<DicKindInfo> DicKind {
             get {
                 return ((System.Collections.Generic.List<DicKindInfo>)(this[DIC_KIND]));
             }
             set {
                 this[DIC_KIND] = value;
             }
         }

         [global::System.Configuration.UserScopedSettingAttribute()]
         ///<summary>
         ///オプション連携窓設定
         ///</summary>
         public OptionInfoForLiaiseWindow OptionForLiaise {
             get {
                 return ((OptionInfoForLiaiseWindow)(this[OPTION_FOR_LIAISE]));
             }
             set {
                 this[OPTION_FOR_LIAISE] = value;
             }
         }

         /// <summary>
         /// The only plain string setting; the setter stores the value as given.
         /// </summary>
         [global::System.Configuration.UserScopedSettingAttribute()]
         ///<summary>
         ///連携ソフトURL
         ///</summary>
         public string ProductInfoUrl
         {
             get
             {
                 return ((string)(this[PRODUCT_INFO_URL]));
             }
             set
             {
                 this[PRODUCT_INFO_URL] = value;
             }
         }

         /// <summary>
         /// The static field calls this parameterless constructor to build Default.
         /// </summary>
         public Settings() {
         }

         private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
         }

         private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
         }
     }
 }
