/*
 * Loads image resources from the assembly's OneSwingViewer.Properties.Resources through one shared
 * ResourceManager. getInstance creates the single instance under a lock on first use, and getImg
 * reads a named object from it.
 */
using System;
using System.Resources;

namespace OneSwingViewer
{
    //-------------------------------------------------------
    //  リソースファイル呼び出し用のクラスです。
    //  このクラスが各フォーム、UserControlから呼び出され、
    //  リソースから指定した文字列を返します。
    //-------------------------------------------------------
    public class ResourceControl
    {
        /// <summary>
        /// リソースコントローラーを取得する
        /// </summary>
        /// <returns>リソースコントローラー情報</returns>
        public static ResourceControl getInstance()
        {
            lock (ResourceControl.lockObject)
            {
                if (ResourceControl.rc == null)
                {
                    ResourceControl.rc = new ResourceControl();
                }
            }
            return ResourceControl.rc;
        }

        private ResourceManager rm;

        // ResXファイルのベースとなる名前を定義
        // 実際にこの名前のファイルを参照する。
        private String RSC_PATH = "OneSwingViewer.Properties.Resources";

        /// <summary>
        /// コンストラクタは private
        /// </summary>
        private ResourceControl()
        {
            // The base name must match an embedded resource in the assembly that defines this
            // class, or lookups throw MissingManifestResourceException.
            rm = new ResourceManager(this.RSC_PATH, this.GetType().Assembly);
        }

        /// <summary>
        /// 指定した名前のリソースを返す
        /// </summary>
        /// <param name="resouceName">リソース名</param>
        /// <returns>リソース画像</returns>
        public System.Drawing.Image getImg(string resouceName)
        {
            // A name with no entry gives null, which the cast passes through. An entry that is not
            // an Image makes the cast throw InvalidCastException.
            return (System.Drawing.Image)this.rm.GetObject(resouceName);
        }

        //インスタンスの生成
        static private ResourceControl rc = null;

        //多重生成防止用
        static private object lockObject = new object();
    }
}
