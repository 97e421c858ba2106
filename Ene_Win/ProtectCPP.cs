/*
 * Drives the license session through ProtectValues.g_WebLicense. check_start reads the protect
 * type and logs in through get_key(1), and check_key later rechecks through get_key(2). key_logout
 * and end_logout close the session. ProtectValues.ProtectType picks the branch: 2 uses the server
 * calls, and 99 relies on the NetKey.DAT record through NetCheck. ProtectValues.venvtype is set to
 * 1 once a check passes, and the logout paths do nothing while it is 0. SetRegistry and
 * GetRegistry keep the user's name, ID, password and code under HKCU.
 */
using System;

class ProtectCPP
{
    //ログアウト
    public static int key_logout(int ptype)
    {
        // Type 1 and unknown types return 1 without any call; type 2 returns logout's result.
        int OK = 1;

        switch (ptype)
        {
            case 1:     //USBキー 製品版 旧
                break;
            case 2:     //USBキー 製品版 新
                if (ProtectValues.venvtype == 0) { return 1; }
                OK = ProtectValues.g_WebLicense.logout(104, "WENE3", ProtectValues.SerialNum, ProtectValues.g_UserID, ProtectValues.g_UserPass, ProtectValues.g_UserName);
                break;
        }

        return OK;
    }

    //ログアウト
    public static void end_logout(int ptype)
    {
        string path = GlobalObjects.gSysPath;
        if (!path.EndsWith(@"\")) path += @"\";

        switch (ptype)
        {
            case 1:     //USBキー 製品版 旧
                break;
            case 2:     //USBキー 製品版 新

                int OK = 1;
                long zanji = 0;
                string nissu = "";
                int num = 0;
                if (ProtectValues.venvtype == 0) { return; }
                // The logout result matters only when lock is false, where it decides whether the
                // record is deleted.
                OK = ProtectValues.g_WebLicense.logout(104, "WENE3", ProtectValues.SerialNum, ProtectValues.g_UserID, ProtectValues.g_UserPass, ProtectValues.g_UserName);
                // When lock succeeds and hms reports zanji below 600 (60*10), a fresh OFF record
                // with limit "0" is written for the next NetKey_Check.
                if (ProtectValues.g_WebLicense.@lock(104, "WENE3", ProtectValues.SerialNum, ProtectValues.g_UserID, ProtectValues.g_UserPass, ProtectValues.g_UserName))
                {
                    if (ProtectValues.g_WebLicense.hms(104, "WENE3", ProtectValues.SerialNum, ProtectValues.g_UserID, ProtectValues.g_UserPass, ProtectValues.g_UserName, ref zanji, ref nissu, ref num) &&
                        zanji < (60 * 10))  //最後の立ち上げから10時間未満なら更新
                    {
                        NetCheck.NetKey_Create("0");  // 限定可能に書き換え
                    }
                }
                else
                {
                    // With lock false, a failed logout keeps the record; otherwise it is deleted,
                    // so a later NetKey_Check returns -2.
                    if (OK < 0) { return; }

                    // 期限付き 期限切れの場合はファイルを抹消。次回から開きません。
                    try
                    {
                        System.IO.File.Delete(path + "NetKey.DAT");
                    }
                    catch { }
                }

                break;
            case 99:    // Web限定

                if (ProtectValues.venvtype == 0) { return; }
                // Keeps the stored limit text but resets the flag to OFF and the from-time to now;
                // NetKey_Limit may hand back "0".
                NetCheck.NetKey_Create(NetCheck.NetKey_Limit());  // 限定可能に書き換え
                break;
        }
    }

    //USBキー再認証
    public static int get_key(int webflag)
    {
        // webflag 0 returns 1 for types 1, 2 and 99; 1 is the startup login and 2 a recheck.
        // Leaving the switch by break marks the session with venvtype 1 and returns 1.
        switch (ProtectValues.ProtectType)
        {
            case 1:     //USBキー 製品版 旧

                if (webflag == 0)   // E/Mから購入をチェックするスレッドから呼ばれた場合  or USBキー紛失
                {
                    return 1;       // USBキー紛失が特に防げるわけでもなく、(製品情報のみ取得するけど)、何もしないで OKを返す
                }
                if ((webflag == 1) ||   // 開始時
                    (webflag == 2))     // POSTの直前   or USBキー紛失
                {
                    int rVal;   

                    if (webflag == 1)
                    {
                        // A result of -99 switches any existing NetKey.DAT record to ON, but the
                        // negative result still returns -1 below.
                        rVal = ProtectValues.g_WebLicense.login1(104, "WENE3", ProtectValues.SerialNum, ProtectValues.g_UserID, ProtectValues.g_UserPass, ProtectValues.g_UserName, ref ProtectValues.g_UserPcno, 1); //login !!! 初回起動で登録前提　2012.12.03
                        if (rVal == -99)    //サーバーが見つからない
                        {
                            NetCheck.NetKey_On();
                        }
                    }
                    else
                    {
                        rVal = ProtectValues.g_WebLicense.LCheck(104, "WENE3", ProtectValues.SerialNum, ProtectValues.g_UserID, ProtectValues.g_UserPass, ProtectValues.g_UserName);
                    }

                    if (rVal < 0) { return -1; }
                    if (webflag == 1)
                    {
                        // Fills LMDate, TDDate and g_ModeFlag, which YMSChk.Expiry_Msg reads after
                        // check_start.
                        ProtectValues.g_WebLicense.ymd(104, "WENE3", ProtectValues.SerialNum, ProtectValues.g_UserID, ProtectValues.g_UserPass, ProtectValues.g_UserName, ref YMSChk.LMDate, ref YMSChk.TDDate, ref YMSChk.g_ModeFlag);
                    }
                    else { return 1; }
                }
                break;
            case 2:     // USBキー製品版 新

                if (webflag == 0) { return 1; }
                if ((webflag == 1) || (webflag == 2))
                {
                    int rVal;

                    if (webflag == 1)
                    {
                        rVal = ProtectValues.g_WebLicense.login1(104, "WENE3", ProtectValues.SerialNum, ProtectValues.g_UserID, ProtectValues.g_UserPass, ProtectValues.g_UserName, ref ProtectValues.g_UserPcno, 1); //login !!! 初回起動で登録前提　2012.12.03
                        if (rVal == -99)
                        {
                            NetCheck.NetKey_On();
                            
                        }
                    }
                    else
                    {
                        rVal = ProtectValues.g_WebLicense.LCheck(104, "WENE3", ProtectValues.SerialNum, ProtectValues.g_UserID, ProtectValues.g_UserPass, ProtectValues.g_UserName);
                    }

                    if (rVal < 0) { return -1; }
                    if ((webflag == 1))
                    { 
                        ProtectValues.g_WebLicense.ymd(104, "WENE3", ProtectValues.SerialNum, ProtectValues.g_UserID, ProtectValues.g_UserPass, ProtectValues.g_UserName, ref YMSChk.LMDate, ref YMSChk.TDDate, ref YMSChk.g_ModeFlag);
                    }
                    else { return 1; }
                }
                break;
            case 99:    // Web限定

                if (webflag == 0) { return 1; }
                if (webflag == 2)
                {
                    // Type 99 rechecks only the NetKey.DAT time limits.
                    if (NetCheck.NetKey_LCheck() < 0) { return -1; }
                    return 1;
                }
                break;
            // Types 0, 3 and any others fail; check_start sets 3 for types 0 and 1, so they end
            // here with -1.
            case 0:     // 限定 旧 
            default:    // さもなくば
                return -1;
        }

        ProtectValues.venvtype = 1;      // 正式版等
        return 1;
    }

    //USBキー再認証
    public static int check_key(int webflag)
    {
        // Passes webflag straight to get_key and returns its result.
        int wR = get_key(webflag);
        return wR;

    }

    //USBキー認証
    public static int check_start()
    {
        // Reset first, so that if the key file can't be read the type stays 3 and get_key rejects
        // it.
        ProtectValues.ProtectType = 3;
        ProtectValues.SerialNum = "";
        YMSChk.LMDate = YMSChk.TDDate = "";
        YMSChk.g_ModeFlag = 0;

        // GetProtectType also fills SerialNum; it fails when AECPRO.KEY is missing, lacks a second
        // line or has a serial that is not 12 characters.
        if (!ProtectValues.GetProtectType()) { return -1; }

        // 99 is run as type 2; 0 and 1 show the message and become 3, making get_key(1) return -1.
        if (ProtectValues.ProtectType == 99) {
            ProtectValues.ProtectType = 2;
        } else if (ProtectValues.ProtectType == 0 || ProtectValues.ProtectType == 1) {
            System.Windows.Forms.MessageBox.Show(
                                               "本バージョンの動作には、サブスクリプション契約が必要です。\n" +
                                               "旧バージョンは、弊社ホームページの[サポート]-[販売終了製品の最終バージョンのセットアップはこちら]からダウンロードが可能です。",
                                               "プロテクトエラー",
                                               System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            ProtectValues.ProtectType = 3;
        }


        int rVal = get_key(1);
        if (rVal < 0) { return rVal; }
        string path = GlobalObjects.gSysPath;
        if (!path.EndsWith(@"\")) path += @"\";

        //通信回線認証回避チェック
        if (ProtectValues.ProtectType == 2 && ProtectValues.g_WebLicense.@lock(104, "WENE3", ProtectValues.SerialNum, ProtectValues.g_UserID, ProtectValues.g_UserPass, ProtectValues.g_UserName))
        {
            // An active fallback record (nonzero limit) is reported through Avoid, and AECPRO.KEY
            // is rewritten as its first line plus the current type, now 2.
            if (NetCheck.NetKey_Avoid())
            {
                ProtectValues.g_WebLicense.Avoid(104, "WENE3", ProtectValues.SerialNum, ProtectValues.g_UserID, ProtectValues.g_UserPass, ProtectValues.g_UserName);

                // フォルダを消した人用
                string s = "";

                try
                {
                    using (System.IO.StreamReader kr = new System.IO.StreamReader(path + "AECPRO.KEY"))
                    {
                        s = kr.ReadLine();
                        kr.Close();
                    }
                }
                catch { }

                // When the read fails, s stays "" and the file is not rewritten.
                if (s != "")
                {
                    try
                    {
                        using (System.IO.StreamWriter sw = new System.IO.StreamWriter(path + "AECPRO.KEY"))
                        {
                            sw.WriteLine(s);
                            sw.WriteLine(ProtectValues.ProtectType);
                            sw.Close();
                        }
                    }
                    catch { }
                }
            }
        }

        // Runs only after a successful login, since LMDate and TDDate come from ymd.
        YMSChk.Expiry_Msg();

        return rVal;
    }

    //レジストリ書き込み
    public static void SetRegistry()
    {
        string vPath;

        // NAME is written under the base key, and UID, PDC and PKEY under the product subkey;
        // failed writes are ignored because the return values are discarded.
        vPath = @"Software\AEC Applications\AECLicense2";

        OpeReg.SetRegValue(vPath, "NAME", ProtectValues.g_UserName);

        // 2012.11.07 より厳密な情報管理
        vPath = @"Software\AEC Applications\AECLicense2\波浪変形（エネルギー平衡方程式）";
        //名前重複防止
        OpeReg.SetRegValue(vPath, "UID", ProtectValues.g_UserID);
        OpeReg.SetRegWORD(vPath, "PDC", ProtectValues.g_PDC);
        OpeReg.SetRegValue(vPath, "PKEY", ProtectValues.g_UserPass);
    }
    //レジストリ読み込み
    public static void GetRegistry()
    {
        string vPath;
        string s;

        // Cleared first, so that any value that can't be read is left empty or 0.
        s = "";
        ProtectValues.g_UserPcno = s;
        ProtectValues.g_UserPass = s;
        ProtectValues.g_UserID = s;
        ProtectValues.g_UserName = s;

        ProtectValues.g_PDC = 0;


        vPath = @"Software\AEC Applications\AECLicense2";
        ProtectValues.g_UserName = OpeReg.GetRegValue(vPath, "NAME");

        // 2012.11.07 より厳密な情報管理
        vPath = @"Software\AEC Applications\AECLicense2\波浪変形（エネルギー平衡方程式）";
        ProtectValues.g_UserID = OpeReg.GetRegValue(vPath, "UID");
        ProtectValues.g_PDC = OpeReg.GetRegWORD(vPath, "PDC");
        ProtectValues.g_UserPass = OpeReg.GetRegValue(vPath, "PKEY");
        // PCNO is read from the base key; SetRegistry does not write it.
        ProtectValues.g_UserPcno = OpeReg.GetRegValue(@"Software\AEC Applications\AECLicense2", "PCNO");
    }
}
