/*
 * Holds license state shared across the process and reads AECPRO.KEY, whose first line is a
 * 12-character serial and whose second line is the protect type. Both readers map each serial
 * character to a char of Cheng_Code and store the result in SerialNum: digits use indexes 0 to 9
 * and 'A' to 'Z' use indexes 10 to 35, the table's 36 characters. For example, '0' becomes
 * key_tbl[0] and 'A' becomes key_tbl[10].
 */
using System;

public static class ProtectValues
{
    /// <summary>
    /// Refilled from Cheng_Code on each serial read.
    /// </summary>
    public static char[] key_tbl;
    /// <summary>
    /// 0 until get_key or NetKey_Check sets 1; the ProtectCPP logout paths skip while it is 0.
    /// </summary>
    public static int venvtype;

    public const string gPassName = "WENE3";
    public const string Cheng_Code = "P5J8IHF1MOQ2EY3WZRG0V4ALUBC9NKSTDX76";
    public static string SerialNum;
    /// <summary>
    /// Read from the key file's second line; ProtectCPP also sets 2 or 3 and branches on it.
    /// </summary>
    public static int ProtectType;

    /// <summary>
    /// Set outside this code; every server call and record encoding goes through it.
    /// </summary>
    public static AECLicense2.Class1 g_WebLicense;

    public static string g_UserID;
    public static string g_UserPass;
    public static string g_UserName;
    public static string g_UserPcno;        // アンロックされたPCのID

    public static int g_PDC;        //2012.11.07   product specific code ed windows:3,add other env.

    //プロテクトコードベース
    public static bool ChkSrial(string sno)
    {
        // chk serial no 
        if (sno.Length != 12)
        {
            // Only the length is checked; any 12 characters pass.
            System.Windows.Forms.MessageBox.Show("シリアルナンバーは12桁です。", "シリアルナンバーエラー",
                                                  System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            return false;
        }

        return true;
    }
    //シリアルナンバー取得
    public static bool GetSerialNum()
    {
        int i;
        string sno;
        char[] w1_s = new char[12];
        char[] w1_ss = new char[12];

        //KEYファイル
        sno = GlobalObjects.gSysPath;
        if (!sno.EndsWith(@"\")) sno += @"\";
        sno += "AECPRO.KEY";
        try
        {
            using (System.IO.StreamReader sr = new System.IO.StreamReader(sno))
            {
                // Only the first line, the serial, is read here.
                sno = sr.ReadLine();
            }
        }
        catch
        {
            return false;
        }

        // chk serial no 
        if (sno.Length != 12)
        {
            System.Windows.Forms.MessageBox.Show("シリアルナンバーは12桁です。", "シリアルナンバーエラー",
                                                  System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            return false;
        }

        key_tbl = Cheng_Code.ToCharArray();   //検索用テーブルコード
        w1_s = new char[12];
        w1_ss = new char[12];
        for (i = 0; i < 12; i++)
            w1_s[i] = ' ';

        w1_s = sno.ToCharArray();

        for (i = 0; i < 12; i++)
        {
            // A character outside '0'-'9' and 'A'-'Z' leaves w1_ss[i] as '\0', and that char is
            // appended.
            if (w1_s[i] >= '0' && w1_s[i] <= '9')
            {
                w1_ss[i] = key_tbl[w1_s[i] - '0'];    // 文字列に変換しておく
            }
            if (w1_s[i] >= 'A' && w1_s[i] <= 'Z')
            {
                w1_ss[i] = key_tbl[w1_s[i] - 'A' + 10];    // 文字列に変換しておく
            }

            if (i == 0)
            {
                SerialNum = w1_ss[i].ToString();
            }
            else
            {
                SerialNum += w1_ss[i].ToString();
            }
        }
        return true;
    }

    //プロテクト種類取得
    public static bool GetProtectType()
    {
        int i;
        string sno;
        string ssn;
        char[] w1_s = new char[12];
        char[] w1_ss = new char[12];

        //KEYファイル
        sno = GlobalObjects.gSysPath;
        if (!sno.EndsWith(@"\")) sno += @"\";
        sno += "AECPRO.KEY";
        try
        {
            using (System.IO.StreamReader sr = new System.IO.StreamReader(sno))
            {
                sno = sr.ReadLine();
                // The second line holds the protect type as a decimal number.
                ssn = sr.ReadLine();
            }
        }
        catch
        {
            return false;
        }

        if (string.IsNullOrEmpty(ssn))
        {
            return false;
        }

        // ProtectType is set before the serial is validated, so it stays set even when this method
        // then returns false.
        ProtectType = int.Parse(ssn);

        // chk serial no 
        if (sno.Length != 12)
        {
            System.Windows.Forms.MessageBox.Show("シリアルナンバーは12桁です。", "シリアルナンバーエラー",
                                                  System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            return false;
        }

        key_tbl = Cheng_Code.ToCharArray();   //検索用テーブルコード
        w1_s = new char[12];
        w1_ss = new char[12];
        for (i = 0; i < 12; i++)
            w1_s[i] = ' ';

        w1_s = sno.ToCharArray();

        for (i = 0; i < 12; i++)
        {
            if (w1_s[i] >= '0' && w1_s[i] <= '9')
            {
                w1_ss[i] = key_tbl[w1_s[i] - '0'];    // 文字列に変換しておく
            }
            if (w1_s[i] >= 'A' && w1_s[i] <= 'Z')
            {
                w1_ss[i] = key_tbl[w1_s[i] - 'A' + 10];    // 文字列に変換しておく
            }

            if (i == 0)
            {
                SerialNum = w1_ss[i].ToString();
            }
            else
            {
                SerialNum += w1_ss[i].ToString();
            }
        }
        return true;
    }
}
