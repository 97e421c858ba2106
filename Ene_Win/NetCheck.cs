/*
 * Keeps a one-line record in NetKey.DAT in the system path that lets the program run for a limited
 * time without a successful server login. The line is written in Shift_JIS and passed through
 * g_WebLicense.ProtectedString and UnProtectedString. Once decoded, it holds six fields separated
 * by full-width '＊': a code that must be 104, a NIC string, a limit in seconds since 1970 (0 means
 * not yet set), a from-time in seconds, an ON/OFF flag and a date as y/m/d. NetKey_Create writes
 * an OFF record and NetKey_On switches it ON. NetKey_Check validates the record and activates it,
 * and NetKey_LCheck rechecks its time limits. Many failure paths delete the file, so later reads
 * find no record.
 */
using System;
using System.IO;
using System.Windows.Forms;

public static class NetCheck
{
    /// <summary>
    /// 通信回線チェック
    /// </summary>
    /// <returns>戻り値 1:OK -1:エラー-2:なし</returns>
    public static int NetKey_Check()
    {
        // Returns 1 when the record passes and is rewritten as active. Returns -1 after an error
        // message, with the file deleted unless the network lookup failed. Returns -2 when there
        // is no usable record, the flag is not ON, or the rewrite fails.
        bool ycheck = false;

        int rVal = 1;
        string[] limit;
        string[] lwmd;
        long unlimit;
        long limdate;
        long fromdat;
        string s;
        int tg;
        int OKF;
        DateTime d1970;
        long lmd;


        string path = GlobalObjects.gSysPath;
        // Adds a trailing backslash so that the file name can be appended directly.
        if (!path.EndsWith(@"\")) path += @"\";

        try
        {
            s = "";
            // Only the first line is read; a missing or unreadable file lands in the catch and
            // returns -2.
            using (StreamReader sr = new StreamReader(path + "NetKey.DAT",
                                        System.Text.Encoding.GetEncoding("Shift_JIS")))
            {
                s = sr.ReadLine();
                sr.Close();
            }
        }
        catch
        {
            MessageBox.Show("認証を回避する情報がありません。", "ステータス", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return(-2);
        }

        s = ProtectValues.g_WebLicense.UnProtectedString(s);
        // An empty decoded string is treated the same as a missing file.
        if (s == "") { return(-2); }

        // Field order: [0] code, [1] NIC string, [2] limit seconds, [3] from seconds, [4] ON/OFF,
        // [5] y/m/d date. Fewer than six fields counts as no record.
        lwmd = s.Split('＊');
        if (lwmd.Length < 6) { return(-2); }

        tg = 0;
        if (lwmd[0] != "")  tg = int.Parse(lwmd[0]);
        string lw_md = lwmd[1];

        unlimit = 0;
        if (lwmd[2] != "") unlimit = long.Parse(lwmd[2]);

        fromdat = 0;
        if (lwmd[3] != "") fromdat = long.Parse(lwmd[3]);

        string lastdat = lwmd[5];
        // Only the exact text "ON" continues; a record written by NetKey_Create holds "OFF" and
        // stops here with -2.
        if (lwmd[4] == "ON") ycheck = true;
        if (!ycheck) 
        {
            MessageBox.Show("通信回線は正常です。認証回避の処理は停止しました。","ステータス", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return(-2); 
        }

        d1970 = new DateTime(1970, 1, 1, 0, 0, 0);
        // Local time as seconds since 1970, rounded to the nearest second by adding 0.5 before
        // truncating.
        lmd = (long)((DateTime.Now - d1970).TotalSeconds + 0.5);

        // With no stored limit, the limit becomes now plus 86400 seconds, capped at 23:59:59 on
        // the stored date. Example: at 10:00 on that date, now+86400 falls at 10:00 the next day,
        // so the cap of 23:59:59 that day is used.
        if (unlimit==0)
        {
            unlimit = lmd + (long)(60 * 60 * 24);          // 次の日

            limit = lastdat.Split('/');

            limdate = (long)((new DateTime(int.Parse(limit[0]), int.Parse(limit[1]), 
                                int.Parse(limit[2]),23,59,59) - d1970).TotalSeconds + 0.5);
            if (unlimit > limdate) unlimit = limdate;
        }

        rVal = 1;
        // 60*60*24*30 = 2592000 seconds, so a from-time more than 30 days old fails.
        if ((lmd - fromdat) > (60 * 60 * 24 * 30)) { rVal = -2; }   //回避期限切れ
        if (tg!=104)   rVal = -2;

        // NIC一致は回避を解除
        string vnic = "", nic = "";
        // nic receives ':'-separated entries; nret is consulted only when no entry matches.
        int nret = ProtectValues.g_WebLicense.Get_Nic(ref vnic, ref nic);
        string[] nics = nic.Split(':');

        OKF = 0;

        if (lw_md != "")
        {
            // A match is any non-empty entry found case-insensitively as a substring of the stored
            // NIC string; an empty stored string never matches.
            foreach (string z in nics)
            {
                if (z != "" && lw_md.IndexOf(z, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    OKF = 1;
                    break;
                }
            }
        }
        if (OKF == 0) 
        {
            // No match and a failed NIC lookup gives -1 without deleting the file.
            if (nret < 0)
            {
                MessageBox.Show("ネットワークが有効ではありません。回避処理を中止します。", "認証エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return(-1);
            }

            rVal = -2;  //不一致
        }

        // A from-time in the future or a limit already passed also fails.
        if (fromdat > lmd) rVal = -2;
        if (unlimit < lmd) rVal = -2;

        // Each -2 reaching this point becomes -1 after the record is deleted.
        if (rVal==-2)  // エラー
        {

            try
            {
                File.Delete(path + "NetKey.DAT");
            }
            catch { }

            MessageBox.Show("登録情報に異常があるか利用期限を超過しました。回避処理を中止します。", "認証エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return(-1);
        }

        //データファイル保存

        try
        {
            using (var sw = new StreamWriter(path + "NetKey.DAT", false,
                                         System.Text.Encoding.GetEncoding("Shift_JIS")))
            {
                // Rewrites the record with code 104, ON, the possibly new limit and now as the
                // from-time, so the 30-day window restarts from this check.
                s = string.Format("{0}＊{1}＊{2}＊{3}＊ON＊{4}", "104",lw_md, unlimit, lmd, lwmd[5]);
                sw.WriteLine(ProtectValues.g_WebLicense.ProtectedString(s));
                sw.Close();
            }
        }
        catch
        {
            MessageBox.Show("データファイルを開けません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return (-2);
        }

        // Publishes the stored date for YMSChk. The venvtype of 1 lets the ProtectCPP logout paths
        // run, since they return early while it is 0.
        YMSChk.LMDate = lastdat;
        MessageBox.Show("認証サーバーに障害があるとして認証を回避しました。", "認証回避", MessageBoxButtons.OK, MessageBoxIcon.Warning);

        ProtectValues.venvtype = 1;

        return rVal;

    }
    /// <summary>
    /// 通信回線期限チェック
    /// </summary>
    /// <returns>戻り値 1:有効期限内 -1:エラー</returns>
    public static int NetKey_LCheck()
    {
        // Stays -1 for every failure; only a full pass returns 1.
        int rVal = -1;
        long unlimit;
        long fromdat;
        string[] lwmd;
        string s;

        string path = GlobalObjects.gSysPath;
        if (!path.EndsWith(@"\")) path += @"\";

        try
        {
            s = "";
            using (StreamReader sr = new StreamReader(path + "NetKey.DAT", System.Text.Encoding.GetEncoding("Shift_JIS")))
            {
                s = sr.ReadLine();
                sr.Close();
            }
        }
        catch
        {
            MessageBox.Show("認証を回避する情報がありません。", "ステータス", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return rVal;
        }

        s = ProtectValues.g_WebLicense.UnProtectedString(s);
        // An undecodable record is deleted; a short record below is left in place.
        if (s == "")
        {
            try
            {
                File.Delete(path + "NetKey.DAT");
            }
            catch { }

            return rVal;
        }

        lwmd = s.Split('＊');

        if (lwmd.Length < 6)
        {
            return rVal;
        }

        // A zero limit is never replaced here, so an empty or zero limit fails the next check and
        // the file is deleted.
        unlimit = 0;
        if (lwmd[2] != "") unlimit = long.Parse(lwmd[2]);

        fromdat = 0;
        if (lwmd[3] != "") fromdat = long.Parse(lwmd[3]);

        DateTime d1970 = new DateTime(1970, 1, 1, 0, 0, 0);
        long lmd = (long)((DateTime.Now - d1970).TotalSeconds + 0.5);

        if (unlimit < lmd)
        {
            try
            {
                File.Delete(path + "NetKey.DAT");
            }
            catch { }

            MessageBox.Show("利用期限を超過しました。", "認証エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return rVal;
        }

        if (fromdat > lmd)
        {
            try { File.Delete(path + "NetKey.DAT"); }
            catch { }

            MessageBox.Show("登録情報に異常があるか利用期限を超過しました。", "認証エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return rVal;
        }

        // Same 30-day window (2592000 seconds) as NetKey_Check, measured from the stored
        // from-time.
        if ((lmd - fromdat) > (60 * 60 * 24 * 30))
        {
            try
            {
                File.Delete(path + "NetKey.DAT");
            }
            catch { }

            MessageBox.Show("認証回避の期限を超過しました。", "認証エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return rVal;
        }

        try
        {
            using (var sw = new StreamWriter(path + "NetKey.DAT", false,
                                         System.Text.Encoding.GetEncoding("Shift_JIS")))
            {
                // Only field 3 changes, to now; the flag and limit are written back as read.
                s = string.Format("{0}＊{1}＊{2}＊{3}＊{4}＊{5}", lwmd[0], lwmd[1],  lwmd[2], lmd, lwmd[4], lwmd[5]);
                sw.WriteLine(ProtectValues.g_WebLicense.ProtectedString(s));
                sw.Close();

            }
        }
        catch
        {
            // A failed rewrite returns -1 with no message.
            return (rVal);
        }

        return 1;
    }

    /// <summary>
    /// 回避状態チェック
    /// </summary>
    /// <returns>true 回避状態 false 通常</returns>
    public static bool NetKey_Avoid()
    {
        // Returns true only when the record decodes to six or more fields and the limit field is
        // non-empty and nonzero. The ON/OFF flag is not consulted, and the file is never changed.
        bool rVal = false;
        string s;
        string[] lwmd;

        string path = GlobalObjects.gSysPath;
        if (!path.EndsWith(@"\")) path += @"\";

        try
        {
            s = "";
            using (StreamReader sr = new StreamReader(path + "NetKey.DAT", System.Text.Encoding.GetEncoding("Shift_JIS")))
            {
                s = sr.ReadLine();
                sr.Close();
            }
        }
        catch
        {
            return rVal;
        }

        s = ProtectValues.g_WebLicense.UnProtectedString(s);
        if (s == "")
        {
            return rVal;
        }

        lwmd = s.Split('＊');

        if (lwmd.Length < 6)
        {
            return rVal;
        }

        if (lwmd[2] == "") { return rVal; }
        if (long.Parse(lwmd[2]) == 0) { return rVal; }

        return true;
    }
    /// <summary>使用限界値自動更新（通信チェックエラー解除）</summary>
    public static void NetKey_On()
    {
        // Sets field 4 to ON and keeps the other fields. An undecodable record is deleted, a short
        // one is left alone, and all failures are silent.
        string s;
        string[] lwmd;

        string path = GlobalObjects.gSysPath;
        if (!path.EndsWith(@"\")) path += @"\";

        try
        {
            s = "";
            using (StreamReader sr = new StreamReader(path + "NetKey.DAT", System.Text.Encoding.GetEncoding("Shift_JIS")))
            {
                s = sr.ReadLine();
                sr.Close();
            }
        }
        catch
        {
            return;
        }

        s = ProtectValues.g_WebLicense.UnProtectedString(s);
        if (s == "")
        {
            try
            {
                File.Delete(path + "NetKey.DAT");
            }
            catch { }
            return;
        }

        lwmd = s.Split('＊');

        if (lwmd.Length < 6)
        {
            return;
        }

        //データファイル保存

        try
        {
            using (var sw = new StreamWriter(path + "NetKey.DAT", false,
                                         System.Text.Encoding.GetEncoding("Shift_JIS")))
            {
                s = string.Format("{0}＊{1}＊{2}＊{3}＊ON＊{4}", lwmd[0],lwmd[1], lwmd[2], lwmd[3], lwmd[5]);
                sw.WriteLine(ProtectValues.g_WebLicense.ProtectedString(s));
                sw.Close();
            }
        }
        catch
        { }

        return;
    }

    /// <summary>使用限界日取得</summary>
    public static string NetKey_Limit()
    {
        // Returns the raw limit field text, or "0" when there is no usable record or that field is
        // empty.
        string rVal = "0";
        string s;
        string[] lwmd;

        string path = GlobalObjects.gSysPath;
        if (!path.EndsWith(@"\")) path += @"\";

        try
        {
            s = "";
            using (StreamReader sr = new StreamReader(path + "NetKey.DAT", System.Text.Encoding.GetEncoding("Shift_JIS")))
            {
                s = sr.ReadLine();
                sr.Close();
            }
        }
        catch
        {
            return rVal;
        }

        s = ProtectValues.g_WebLicense.UnProtectedString(s);
        if (s == "")
        {
            try
            {
                File.Delete(path + "NetKey.DAT");
            }
            catch { }
            return rVal;
        }

        lwmd = s.Split('＊');

        if (lwmd.Length < 6)
        {
            return rVal;
        }
        if (lwmd[2] != "") rVal = lwmd[2];

        return rVal;
    }

    /// <summary>
    /// Overwrites NetKey.DAT with an OFF record: code 104, the current NIC string, LMT as the limit
    /// text, now as the from-time and YMSChk.LMDate as the date. Passing "0" leaves the limit to be
    /// computed by NetKey_Check. The Get_Nic result and any write error are ignored.
    /// </summary>
    public static void NetKey_Create(string LMT)
    { 
        string vnic = "", nic = "";
        string s;
        
        string path = GlobalObjects.gSysPath;
        if (!path.EndsWith(@"\")) path += @"\";

        ProtectValues.g_WebLicense.Get_Nic(ref vnic, ref nic);

        DateTime d1970 = new DateTime(1970, 1, 1, 0, 0, 0);
        long lmd = (long)((DateTime.Now - d1970).TotalSeconds + 0.5);

        try
        {
            using (var sw = new StreamWriter(path + "NetKey.DAT", false,
                                         System.Text.Encoding.GetEncoding("Shift_JIS")))
            {
                s = string.Format("{0}＊{1}＊{2}＊{3}＊OFF＊{4}", 104,nic, LMT, lmd, YMSChk.LMDate);
                sw.WriteLine(ProtectValues.g_WebLicense.ProtectedString(s));
                sw.Close();
            }
        }
        catch
        { }
    }
}
