// Stand-in for the licence component "CertificationLib" (a native COM server that can't be had
// here), used by the installer (install.cs) and the viewer's content initialisation (ci.cs).
// A licence stand-in always refuses: GetID, Crypt2 and Decrypt report failure. Only the machine's
// own id is answered for real: GetCertificationUniqueID gives this machine's MAC address, which
// the activation request sends as its CID (CCERCONST.cs).
using System.Linq;
using System.Net.NetworkInformation;

namespace CertificationLib
{
    /// <summary>The kinds of certification the callers ask for.</summary>
    public enum JETKWCERTIFICATIONTYPE
    {
        JKWCT_ONESWING = 0,
        JKWCT_FREE = 1,
        JETKW_FILEENCRYPT_AES256 = 2
    }

    public interface CertificationEnt
    {
        string GetCertificationUniqueID(string option);
        int GetID(string oswFile, out string id);
        int Crypt2(string inFile, string outFile, string id, JETKWCERTIFICATIONTYPE type, byte[] key);
        int Decrypt(string inFile, string outFile, byte[] key);
    }

    public class CertificationEntClass : CertificationEnt
    {
        /// <summary>The code every licence operation answers: refused.</summary>
        public const int ERR_REFUSED = -1;

        public string GetCertificationUniqueID(string option)
        {
            NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .FirstOrDefault(n => n.GetPhysicalAddress().GetAddressBytes().Length > 0);
            return nic == null ? "" : nic.GetPhysicalAddress().ToString();
        }

        public int GetID(string oswFile, out string id)
        {
            id = "";
            return ERR_REFUSED;
        }

        public int Crypt2(string inFile, string outFile, string id, JETKWCERTIFICATIONTYPE type, byte[] key)
        {
            return ERR_REFUSED;
        }

        public int Decrypt(string inFile, string outFile, byte[] key)
        {
            return ERR_REFUSED;
        }
    }
}
