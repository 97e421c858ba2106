// Stand-in for the vendor's web licence client (ProtectValues.g_WebLicense). There is no licence
// server here: every call refuses, so the program stays in its evaluation mode. It neither
// protects nor recovers hidden strings.
namespace AECLicense2
{
    public class Class1
    {
        public int login1(int product, string name, string serial, string id, string pass, string user, ref string pcno, int flag) { return -1; }
        public int LCheck(int product, string name, string serial, string id, string pass, string user) { return -1; }
        public int logout(int product, string name, string serial, string id, string pass, string user) { return -1; }
        public bool @lock(int product, string name, string serial, string id, string pass, string user) { return false; }
        public bool ymd(int product, string name, string serial, string id, string pass, string user, ref string lmDate, ref string tdDate, ref int modeFlag) { return false; }
        public bool hms(int product, string name, string serial, string id, string pass, string user, ref long minutes, ref string days, ref int num) { return false; }
        public bool Avoid(int product, string name, string serial, string id, string pass, string user) { return false; }
        public int Get_Nic(ref string vnic, ref string nic) { return -1; }
        public string ProtectedString(string s) { return ""; }
        public string UnProtectedString(string s) { return ""; }
    }
}
