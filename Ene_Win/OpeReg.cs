/*
 * Wraps HKEY_CURRENT_USER access for string and DWORD values. Every method catches any exception
 * and returns false, "" or 0 instead, so a missing key looks the same as any other failure.
 */
using Microsoft.Win32;

public static class OpeReg
{
    public static bool SetRegValue(string strSubKey, string strName, string strValue)
    {
        try
        {
            // CreateSubKey opens the key or creates it, so a missing key does not make the write
            // fail.
            RegistryKey resultKey = Registry.CurrentUser.CreateSubKey(strSubKey);
            resultKey.SetValue(strName, strValue);
            resultKey.Close();
        }
        catch
        {
            return false;
        }
        return true;
    }
    public static bool SetRegWORD(string strSubKey, string strName, int srcData)
    {
        try
        {
            RegistryKey resultKey = Registry.CurrentUser.CreateSubKey(strSubKey);
            resultKey.SetValue(strName, srcData, RegistryValueKind.DWord);
            resultKey.Close();
        }
        catch
        {
            return false;
        }
        return true;
    }
    public static string GetRegValue(string strSubKey, string strName)
    {
        string rValue;
        try
        {
            // A missing key makes OpenSubKey return null, so the next line throws and "" is
            // returned. A missing value makes GetValue return null, which is returned as null
            // rather than "".
            RegistryKey resultKey = Registry.CurrentUser.OpenSubKey(strSubKey);
            rValue = (string)resultKey.GetValue(strName);
            resultKey.Close();
        }
        catch
        {
            return "";
        }
        return rValue;
    }
    public static int GetRegWORD(string strSubKey, string strName)
    {
        int rValue;
        try
        {
            RegistryKey resultKey = Registry.CurrentUser.OpenSubKey(strSubKey);
            // A missing value or a value of another kind throws when unboxed, giving 0.
            rValue = (int)resultKey.GetValue(strName);
            resultKey.Close();
        }
        catch
        {
            return 0;
        }
        return rValue;
    }

}
