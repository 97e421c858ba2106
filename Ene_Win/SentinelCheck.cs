using System;
using System.Windows.Forms;

public static class SentinelCheck
{
    /// <summary>
    /// Validates a SuperPro hardware key in a fixed order: driver setup, then a key with this
    /// developer ID, then the product serial, the registration date, an optional expiry date and an
    /// optional last-use date, and finally it writes today's date back to the key. Each failure
    /// shows a warning box and returns false at once. True is returned only after every step
    /// succeeds, with YMSChk.TDDate set and, when the expiry check ran, YMSChk.LMDate set.
    /// </summary>
    public static bool Sp_Pro_Env()
    {
        int i, pid;
        ushort prot_addr;
        int j, k, l;
        int p300;
        ushort s2, hp_add2;
        char[] serial, hp_add3;
        const int SP_SUCCESS = 0;
        const int JIGYOBA_MAX_FN = 11;

        p300 = 0;
        // Initialize runs only when packet formatting returned 0. A positive status from either
        // call ends the check with the driver initialization message.
        p300 = (int)ProtectValues.oSuperPro.RNBOsproFormatPacket(Superpro.SPRO_APIPACKET_SIZE);
        if(p300 == 0)
        {
            p300 = ProtectValues.oSuperPro.RNBOsproInitialize();
        }
        if( p300 > 0 )
        {
            MessageBox.Show("Driver Initialization Error  SP_STATUS=" + p300.ToString() + "\nSentinel System Driver が正しくインストールされているか確認して下さい。", "プロテクトエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning );
            return(false);
        }
        p300 = ProtectValues.oSuperPro.RNBOsproSetContactServer( "no-net" );
        if( p300 > 0 )
        {
            MessageBox.Show("SetContactServer Error  SP_STATUS=" + p300.ToString(), "プロテクトエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning );
            return(false);
        }
        pid = 28102;//Superproのベンダーコード（除去厳禁）、必ず16ビットの正の整数を設定して下さい。可能なら 1000 より大きな値で、将来用の拡張性を含むため 32767 より小さい値。
        prot_addr = 62200;//SuperProロックの書込・読込・復元用アドレス。必ず16ビットの正の整数を設定して下さい。
        serial = new char[12];
        hp_add3 = new char[16];

        serial = ProtectValues.SerialNum.ToCharArray();

        // Status 12 and status 59 get their own driver messages; any other nonzero status is
        // reported as the key not being connected.
        p300 = ProtectValues.oSuperPro.RNBOsproFindFirstUnit((ushort)pid);
        if( p300 == 12 )
        {
            MessageBox.Show("Driver Initialization Error  SP_STATUS=" + p300.ToString() + "\nSentinel System Driver が正しくインストールされているか確認して下さい。", "プロテクトエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning );
            return(false);
        }
        else if( p300 == 59 )
        {
            MessageBox.Show("SP_FAIL_ON_DRIVER_COMM SP_STATUS=" + p300.ToString() + "\n\nSentinel System Driver が古い可能性があります。\n最新のドライバーをインストールして下さい。", "プロテクトエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning );
            return(false);
        }
        else if( p300 != SP_SUCCESS )
        {
            MessageBox.Show("SuperProが未接続です。 SP_STATUS=" + p300.ToString(), "プロテクトエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning );
            return(false);
        }

        int serialok = 0;
        string ss;

        // Tries up to JIGYOBA_MAX_FN keys with the same developer ID, one key per pass.
        // FindNextUnit inside the comparison selects the next key before the next pass reads it.
        for( l=0; l<JIGYOBA_MAX_FN; l++)
        {
            k = 0;
            hp_add2 = 0;    //プロテクトからシリアル番号を１６バイト単位読む
            // Sixteen words at addresses 48 to 63 fill hp_add3, one character per word, but only
            // the first 12 are compared.
            for( i=48; i<=63; i++ )        //  addr48 ～ addr63
            {
                p300 = (int)ProtectValues.oSuperPro.RNBOsproRead((ushort)i, ref hp_add2);
                if ( p300 == SP_SUCCESS )
                {
                    hp_add3[k] = (char)hp_add2;
                    k++;
                }
                else
                {
                    MessageBox.Show("読み込みエラー。 SP_STATUS=" + p300.ToString(), "プロテクトエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                    return(false);
                }
            }
            k = 0;
            // Compares the first 12 characters of ProtectValues.SerialNum, so that string needs at
            // least 12 characters. A mismatch with no further key attached ends the check. When
            // another key exists, the break leaves k below 12 and the outer loop reads that key.
            for (j=0; j<12; j++)
            {
                if(serial[j] != hp_add3[j])
                {
                    p300 = ProtectValues.oSuperPro.RNBOsproFindNextUnit();
                    if ( p300 == SP_SUCCESS )
                    {
                        break;
                    }
                    MessageBox.Show("シリアルナンバーが一致しません。\nハードウェアキーのタグを確認して下さい。", "シリアルナンバーエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                    return(false);
                }
                k++;
            }
            // k reaches 12 only when every character matched.
            if ( k == 12 )
            {
                serialok = 1;
                break;
            }
        }
        // serialok is still 0 here when all JIGYOBA_MAX_FN passes found a further key but none of
        // them matched.
        if( serialok != 1 )
        {
            MessageBox.Show("シリアルナンバーが一致しません。\nハードウェアキーのタグを確認して下さい。", "シリアルナンバーエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning );
            return(false);
        }
        ss = "";
        s2 = 0;
        // Addresses 8 to 15 hold the registration date as eight characters; a read failure here is
        // reported as the date not being set.
        for ( i=8; i<=15; i++)
        {
            p300 = (int)ProtectValues.oSuperPro.RNBOsproRead((ushort)i, ref s2);
            if ( p300 == SP_SUCCESS )
            {
                ss = ss + ((char)s2).ToString();
            }
            else
            {
                MessageBox.Show("登録日付が未設定です。", "プロテクトエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                return(false);
            }
        }
        // Characters 0-1, 3-4 and 6-7 are parsed as year, month and day, and characters 2 and 5
        // act as unchecked separators. Two-digit years 38 to 69 are rejected, months must be 1-12
        // and days 1-31, with no per-month limit. The registration date is only validated, not
        // compared with today.
        i = (int)GlobalObjects.conv_stod(ss.Substring(0, 2));
        j = (int)GlobalObjects.conv_stod(ss.Substring(3, 2));
        k = (int)GlobalObjects.conv_stod(ss.Substring(6, 2));
        if ( (i>37 && i<70) || (j<1 || j>12 || k<1 || k>31) )
        {
            MessageBox.Show("登録日付が正しくありません。", "プロテクトエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning );
            return(false);
        }

        s2 = 0;
        ss = "";
        // Only a value of exactly 1 at address 25 turns the expiry check on; any other value skips
        // it.
        p300 = (int)ProtectValues.oSuperPro.RNBOsproRead(25, ref s2); //  使用期限判定有効
        if ( p300 != SP_SUCCESS ) 
        {
            MessageBox.Show("読み込みエラー。 SP_STATUS=" + p300.ToString(), "プロテクトエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning );
            return(false);
        }
        if ( s2 == 1 )      //0で無効  1で有効
        {
            for (i=16; i<=23; i++) //  使用期限
            {
                p300 = (int)ProtectValues.oSuperPro.RNBOsproRead((ushort)i, ref s2);
                if ( p300 == SP_SUCCESS )
                {
                    ss = ss + ((char)s2).ToString();
                }
                else
                {
                    MessageBox.Show("読み込みエラー。 SP_STATUS=" + p300.ToString(), "プロテクトエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                    return(false);
                }
            }
            i = (int)GlobalObjects.conv_stod(ss.Substring(0, 2));
            j = (int)GlobalObjects.conv_stod(ss.Substring(3, 2));
            k = (int)GlobalObjects.conv_stod(ss.Substring(6, 2));
            if ( (i>37 && i<70) || (j<1 || j>12 || k<1 || k>31) )
            {
                MessageBox.Show("使用期限が正しくありません。", "プロテクトエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                return(false);
            }
            // Years 90-99 map to the 1900s and all other years to the 2000s, so 5 becomes 2005 and
            // 95 becomes 1995.
            if ( i >= 90 )
                l = (1900 + i);
            else
                l = (2000 + i);
            YMSChk.LMDate = String.Format("{0:D4}/{1:D2}/{2:D2}",l,j,k);
            // Packing year*10000+month*100+day turns dates into integers that compare in date
            // order, and today is packed the same way below. LMDate is set before the comparison,
            // so it holds the date even when the key has expired.
            l = l * 10000 + (j * 100) + k;
            DateTime dt = DateTime.Now;
            i = dt.Year * 10000 + dt.Month * 100 + dt.Day;      //システム年月日にセット（8桁yyyymmdd）
            // The comparison is strict, so the expiry day itself still passes.
            if ( l < i )
            {
                MessageBox.Show("使用期限が過ぎています。", "プロテクトエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                return(false);
            }
        }

        s2 = 0;
        ss = "";
        // Address 26 enables the last-use check the same way address 25 enables the expiry check.
        p300 = (int)ProtectValues.oSuperPro.RNBOsproRead(26, ref s2); //  最終使用日判定有効
        if ( p300 != SP_SUCCESS ) 
        {
            MessageBox.Show("読み込みエラー。 SP_STATUS=" + p300.ToString(), "プロテクトエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning );
            return(false);
        }
        if ( s2 == 1 )
        {
            for (i=32; i<=39; i++) //  最終使用日
            {
                p300 = (int)ProtectValues.oSuperPro.RNBOsproRead((ushort)i, ref s2);
                if ( p300 != SP_SUCCESS )
                {
                    MessageBox.Show("読み込みエラー。 SP_STATUS=" + p300.ToString(), "プロテクトエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                    return(false);
                }
                ss = ss + ((char)s2).ToString();
            }
            i = (int)GlobalObjects.conv_stod(ss.Substring(0, 2));
            j = (int)GlobalObjects.conv_stod(ss.Substring(3, 2));
            k = (int)GlobalObjects.conv_stod(ss.Substring(6, 2));
            if ( (i>37 && i<70) || (j<1 || j>12 || k<1 || k>31) )
            {
                MessageBox.Show("最終使用日が正しくありません。", "プロテクトエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                return(false);
            }
            if ( i >= 90 )
                l = (1900 + i) * 10000;
            else
                l = (2000 + i) * 10000;
            l = l + (j * 100) + k;
            DateTime dt = DateTime.Now;
            i = dt.Year*10000 + dt.Month*100 + dt.Day;      //システム年月日にセット（8桁yyyymmdd）
            ss = "";
            // When today is later than the stored last-use date, one use is taken from the counter
            // at address 24 through prot_addr. Because today is written back at the end, this
            // happens on the first run of each new day. A failed decrement means no uses are left.
            if ( i > l )
            {
                p300 = (int)ProtectValues.oSuperPro.RNBOsproDecrement(prot_addr, 24);  //あと何回使えるか 1ずつ減る
                if ( p300 != SP_SUCCESS )
                {
                    MessageBox.Show("使用回数が過ぎています。", "プロテクトエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                    return(false);
                }
            }
            // A stored last-use date later than today means the system clock is behind the key, so
            // the check fails. An equal date passes without a decrement.
            if ( i < l )
            {
                MessageBox.Show("システム日付が正しくありません。", "プロテクトエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                return(false);
            }
        }

        // 最終使用日を書く
        DateTime date = DateTime.Now;
        // The last-use date is written whether or not the address 26 check is enabled.
        YMSChk.TDDate = String.Format("{0:D4}/{1:D2}/{2:D2}",date.Year,date.Month,date.Day);
        // Takes the characters at positions 2 to 9 of the culture-formatted date string. When that
        // format starts with yyyy/MM/dd, this yields yy/MM/dd, the layout that the read steps
        // parse at addresses 32 to 39.
        char[] cc = date.Date.ToString().ToCharArray();
        byte c = 0;
        s2 = 0;
        k = 2;      //２バイトスキップ
        for ( i=32; i<=39; i++)
        {
            // Each character is written as one word at addresses 32 to 39, and any write failure
            // ends the check.
            s2 = cc[k];        // 使用日をセット
            p300 = (int)ProtectValues.oSuperPro.RNBOsproWrite(prot_addr, (ushort)i, ref s2, ref c );
            if ( p300 != SP_SUCCESS )
            {
                MessageBox.Show("書き込みエラー。 SP_STATUS=" + p300.ToString(), "プロテクトエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                return(false);
            }
            k++;
        }
        return(true);
    }


}
