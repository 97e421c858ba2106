/*
 * Shows a dialog about the approaching expiry of LMDate when the type is 2 and g_ModeFlag is 1. It
 * appears only while 0 to 29 days remain. A "do not show again" choice is stored as "1" in
 * exdmsg.txt and suppresses the dialog. When more days remain, the file is deleted so the choice
 * resets.
 */
using System;

public static class YMSChk
{
    public const string ExpiryF = "exdmsg.txt";
    public static string LMDate;            //有効期限
    public static string TDDate;            //ユーザー有効期限
    public const int LRDays = 30;           //期限切れ
    public static int g_ModeFlag;           //OneDay or Limit

    private static bool ymsChkFlag()
    {
        // True only for type 2 with g_ModeFlag 1.
        bool rVec = false;

        switch (ProtectValues.ProtectType)
        {
            case 2: 
                // USBキー製品版 新
                if (YMSChk.g_ModeFlag == 1)
                {
                    rVec = true;
                }
                break;
            case 0: //限定 
            default:
                break;
        }

        return rVec;
    }
    private static bool Expiry_Set(string wSw)
    {
        string path = GlobalObjects.gSysPath;
        if (!path.EndsWith(@"\")) path += @"\";

        try
        {
            // Overwrites exdmsg.txt with one line.
            using (var sw = new System.IO.StreamWriter(path + ExpiryF))
            {
                sw.WriteLine(wSw);
                sw.Close();
            }
        }
        catch (Exception ex)
        {
            System.Windows.Forms.MessageBox.Show("例外が発生しました。\n" + ex.Message, "エラー(Expiry_Set)",
                                              System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            return false;
        }
        return true;
    } 
    private static string Expiry_Get()
    {
        // Returns the stored "0" or "1". Other content or a read error gives "E", and a file that
        // can't be opened gives "0".
        string rVec;
        string path = GlobalObjects.gSysPath;
        if (!path.EndsWith(@"\")) path += @"\";

        try
        {
            using (var wcr = new System.IO.StreamReader(path + ExpiryF))
            {
                try
                {
                    string a = wcr.ReadLine();
                    wcr.Close();
                    if ((a == "0") || (a == "1"))
                        rVec = a;
                    else
                        rVec = "E";
                }
                catch
                {
                    return "E";
                }
            }
        }
        catch
        {
            return "0";
        }

        return rVec;
    }
    private static void Expiry_Kill()
    {
        string path = GlobalObjects.gSysPath;
        if (!path.EndsWith(@"\")) path += @"\";

        path += ExpiryF;
        if (System.IO.File.Exists(path))
        {
            System.IO.File.Delete(path);
        }
    }
    public static void Expiry_Msg()
    {
        if (!ymsChkFlag())
        {
            return;
        }
        // An empty TDDate skips the message; LMDate is parsed as y/m/d.
        if (TDDate == "") { return; }

        string[] w;
        w = LMDate.Split('/');
        DateTime dt2 = new DateTime(int.Parse(w[0]), int.Parse(w[1]), int.Parse(w[2]));
        DateTime dt = DateTime.Now;

        // Days truncates toward zero. Example: LMDate was yesterday and it is 15:00, so the span
        // is -39 hours, Days is -1 and sdt is 0, and the dialog still shows; two days earlier
        // gives -63 hours, sdt is -1, and it returns.
        int sdt = (dt2 - dt).Days + 1;
        if (sdt < 0) { return; }
        if (sdt < LRDays)
        {
            string msw = Expiry_Get();
            if (msw != "1")
            {
                // A corrupt file is deleted before the dialog.
                if (msw == "E") { Expiry_Kill(); }
                Ene_Win.FrmExpiry fExpiry = new Ene_Win.FrmExpiry();
                fExpiry.oDays = sdt;
                fExpiry.oDate = LMDate;
                fExpiry.oEMsw = "0";
                // 表示と処理を行う
                if (System.Windows.Forms.DialogResult.OK == fExpiry.ShowDialog())
                {
                    if (fExpiry.ChkView.CheckState == System.Windows.Forms.CheckState.Checked)
                    {
                        msw = "1";
                    }
                    else
                    {
                        msw = "0";
                    }
                }
                fExpiry.Dispose();

                // If saving fails, the file is removed so the next start reads "0".
                if (!Expiry_Set(msw))
                {
                    Expiry_Kill();
                    return;
                }
            }
        }
        else
        {
            // 30 or more days left deletes the choice, so it takes effect again in the next
            // window.
            Expiry_Kill();
        }


    }
}
