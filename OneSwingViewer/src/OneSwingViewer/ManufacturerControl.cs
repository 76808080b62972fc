/*
 * Reads the computer's manufacturer through WMI once and caches it in a static field. get checks
 * the cache under a lock and queries Win32_ComputerSystem only while the cached value is still
 * empty, so an empty or null result is queried again on the next call.
 */
using System.Management;

namespace OneSwingViewer
{
    /// <summary>
    /// 製造元を取得するクラス
    /// </summary>
    public class ManufacturerControl
    {
        /// <summary>
        /// WMIの接続情報
        /// </summary>
        private const string MANAGEMENT_SCOPE = @"root\cimv2";

        /// <summary>
        /// WMIへの命令
        /// </summary>
        /// <remarks>コンピュータの製造元と機種を取得する</remarks>
        private const string OBJECT_QUERY = "select Manufacturer,Model from Win32_ComputerSystem";

        /// <summary>
        /// WMIのシステム情報型の製造元プロパティを示す値
        /// </summary>
        private const string PROPERTY_VALUE = "Manufacturer";

        /// <summary>
        /// 製造元とした文字列
        /// </summary>
        private static string manufacturer = "";

        /// <summary>
        /// 製造元を取得する
        /// </summary>
        /// <returns></returns>
        public static string get()
        {
            lock (lockObject)
            {
                if (string.IsNullOrEmpty(manufacturer))
                    manufacturer = getManufacturer();

                return manufacturer;
            }
        }

        /// <summary>
        /// ロック用オブジェクト
        /// </summary>
        private static object lockObject = new object();

        /// <summary>
        /// WMIから製造元を取得する
        /// </summary>
        /// <returns></returns>
        private static string getManufacturer()
        {
            ManagementScope scope = new ManagementScope(MANAGEMENT_SCOPE);
            // Connect and the query can throw, for example when WMI is unavailable; the exception
            // passes out of get and leaves the cache empty.
            scope.Connect();

            ObjectQuery query = new ObjectQuery(OBJECT_QUERY);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            ManagementObjectCollection resultCollection = searcher.Get();

            string value = "";

            // If several objects are returned, the last one's value is kept; with none, the empty
            // string is returned.
            foreach (ManagementObject result in resultCollection)
            {
                value = (string)result.GetPropertyValue(PROPERTY_VALUE);
            }

            return value;
        }

    }
}
