/*
 * Bundles an attribute string, a Cfu string and a KF value as one search parameter; the
 * constructor sets all three through the public setters.
 */
using JetKWLib;

namespace JETKW_NAME_SPACE
{
    public class CKensakuParam
    {
        #region パラメータ
        public string Attr { get { return mAttr; } set { mAttr = value; } }
        public string Cfu { get { return mCfu; } set { mCfu = value; } }
        public KF KF { get { return mKF; } set { mKF = value; } }

        protected string mAttr = "";
        protected string mCfu = "";
        protected KF mKF = KF.KF;
        #endregion

        public CKensakuParam(string aAttr, string aCfu, KF aKF)
        {
            Attr = aAttr;
            Cfu = aCfu;
            KF = aKF;
        }
    }
}
