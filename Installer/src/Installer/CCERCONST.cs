namespace Installer
{
    /// <summary>
    /// 証明書定数クラス
    /// </summary>
    class CCERCONST
    {
        /// <summary> 設定値セパレータ：「=」 </summary>
        public const char SEP_PARAM                 = '=';

        // [リクエストパラメータ用] -----------------------:

        /// <summary> リクエストパラメータ：証明書ID(Oneswing固定値) (String)</summary>
        public const string ID_CERTIFICATE              = "oneswing";

        /// <summary> リクエストパラメータ：購入ユーザーID(ライセンスキー)</summary>
        public const string REQ_PARAM_LID               = "LID";
        /// <summary> リクエストパラメータ：顧客ID (MACアドレス)</summary>
        public const string REQ_PARAM_CID               = "CID";
        /// <summary> リクエストパラメータ：接続先区分 (ユーザー認証;0, デバッガー認証;1)</summary>
        public const string REQ_PARAM_AID               = "AID";
        /// <summary> リクエストパラメータ：顧客ID区分 (10, WIFI:11, WIFI_SD:13)</summary>
        public const string REQ_PARAM_CID_DIV           = "CID_DIV";
        /// <summary> リクエストパラメータ：プラットフォーム (Android2.3;1000など)</summary>
        public const string REQ_PARAM_PLATFORM          = "PLATFORM";
        /// <summary> リクエストパラメータ：リセットされたPID</summary>
        public const string REQ_PARAM_REQ_PID           = "REQ_PID";
        /// <summary> リクエストパラメータ：リクエスト区分 (新規;0, 再取得;3)</summary>
        public const string REQ_PARAM_REQ_TYPE          = "REQ_TYPE";
        /// <summary> リクエストパラメータ：ヘッダ圧縮サイズ</summary>
        public const string REQ_PARAM_COMP_HEAD_SIZE    = "COMP_HEAD_SIZE";
        /// <summary> リクエストパラメータ：補填データサイズ</summary>
        public const string REQ_PARAM_CRYPT_LEN         = "CRYPT_LEN";

        // [レスポンスパラメータ用] -----------------------:

        /// <summary> レスポンスパラメータ：リクエスト処理結果コード</summary>
        public const string RES_PAPAM_RESULTCODE        = "RESULTCODE";
        /// <summary> レスポンスパラメータ：証明書本体データの添付文字</summary>
        public const string RES_PAPAM_DATA              = "_DATA";
        /// <summary> レスポンスパラメータ：ハッシュデータの添付文字</summary>
        public const string RES_PAPAM_HASH              = "_HASH";

        // [リクエスト処理結果コード値] -----------------------:

        /// <summary> 処理結果：正常終了(証明書発行済み)</summary>
        public const string RSL_CODE_OK                 = "0";
        /// <summary> 処理結果：正常終了(証明書再発行)</summary>
        public const string RSL_CODE_OK_RECERTIF        = "1";
        /// <summary> 処理結果：正常終了(証明書ID更新)</summary>
        public const string RSL_CODE_OK_IDCHANGE        = "2";
        /// <summary> 処理結果(エラー)：証明書ID等不正エラー</summary>
        public const string RSL_CODE_NG_BAD_CERTID      = "3";
        /// <summary> 処理結果(エラー)：リクエスト要求の不正エラー</summary>
        public const string RSL_CODE_NG_BAD_REQUEST     = "4";
        /// <summary> 処理結果(エラー)：購入ユーザーID(ライセンスキー)不正エラー</summary>
        public const string RSL_CODE_NG_BAD_LICENCEKEY  = "5";
        /// <summary> 処理結果(エラー)：PIDリセット不正エラー</summary>
        public const string RSL_CODE_NG_BAD_PID         = "6";
        /// <summary> 処理結果(エラー)：IDリセット回数不正エラー</summary>
        public const string RSL_CODE_NG_OVER_IDCHANGE   = "7";
        /// <summary> 処理結果(エラー)：PIDリセット申請不一致エラー</summary>
        public const string RSL_CODE_NG_UNMATCH_PID     = "8";
        /// <summary> 処理結果(エラー)：サーバシステムエラー</summary>
        public const string RSL_CODE_NG_SYSTEMERROR     = "99";

    }
}
