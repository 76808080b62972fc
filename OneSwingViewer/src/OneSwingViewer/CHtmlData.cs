/*
 * Holds one parsed HTML element: the tag name, parallel attribute-name and attribute-value arrays
 * filled at matching indexes, and the text after the tag. getIndex finds the value slot for an
 * attribute name.
 */
using System;

namespace OneSwingViewer
{
    /// <summary>
    /// HTML の解析データ
    /// </summary>
    public class CHtmlData
    {
        /// <summary>
        /// タグ名
        /// </summary>
        public string mTag = "";

        /// <summary>
        /// 属性配列
        /// </summary>
        public string[] mAttriute;

        /// <summary>
        /// データ配列
        /// </summary>
        public string[] mValue;
        
        /// <summary>
        /// データ部
        /// </summary>
        public string mData = "";

        public int getIndex(string attr)
        {
            // The result stays -1 for a null or empty name, a null attribute array or no match;
            // otherwise it is the index of the first case-sensitive exact match, so a duplicate
            // attribute resolves to its earliest occurrence.
            int retIndex = -1;

            if (!string.IsNullOrEmpty(attr)
                && mAttriute != null)
            {
                for (int ii = 0; ii < mAttriute.Length; ii++)
                {
                    if (attr.Equals(mAttriute[ii]))
                    {
                        retIndex = ii;
                        break;
                    }
                }
            }

            return retIndex;
        }
   
    }
}
