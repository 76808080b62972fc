/*
 * Loads a picture from a file path and makes its white pixels transparent. An empty path or any
 * load failure gives null instead of an exception. The caller receives a new Bitmap each time and
 * should dispose it.
 */
using System;
using System.Drawing;

namespace OneSwingViewer
{
    /// <summary>
    /// 画像ファイル用のコントロールクラス
    /// </summary>
    public class ImageControl
    {
        /// <summary>
        /// 画像のファイルパスから、画像を取得する。
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static Bitmap getImage(string filePath)
        {
            Bitmap bitmap = null;
            try
            {
                if (string.IsNullOrEmpty(filePath))
                {
                    return null;
                }
                bitmap = new Bitmap(filePath);
                bitmap.MakeTransparent(Color.White);
            }
            catch (Exception)
            {
                bitmap = null;
            }
            return bitmap;
        }
        
    }
}
