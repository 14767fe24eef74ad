/*
 * Turns the settings chosen on this recorder parameter form into fixed-layout 64-byte command
 * packets, and keeps a few controls consistent while the user edits them. The event handlers
 * update the capacity readout, show or hide the second alarm group, set the temperature ranges for
 * the chosen unit and manage password entry. parSet first edits bits in the shared stateArray
 * field from combo and checkbox choices. It then builds five packets into ParList, and returns
 * false on any failed check or exception. timeCommandByte builds a separate clock packet. Every
 * packet starts with 0x33 0xCC and ends with a one-byte additive checksum. Device time is always
 * UTC shifted by the cbo_TimeZone index, and temperatures pass through TemValue.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace RC
{
    public partial class FrmParamete : Form
    {        
        /// <summary>
        /// 选择两次记录之间的时间，动态显示可挂机时长
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboInvertalChanged(object sender, EventArgs e) 
        {
            // Non-numeric text in any interval box makes Convert.ToInt16 throw; the empty catch
            // then leaves txt_CycelValue showing whatever it showed before.
            try
            {
                long inter;
             
                do   //当记录间隔没达到10秒时，作强制性处理，避免数据溢出
                {
                    // The interval in seconds is hours*3600 + minutes*60 + seconds; for example 0
                    // H 5 M 0 S gives 300.
                    inter = Convert.ToInt16(cbo_IntervalH.Text) * 3600 + Convert.ToInt16(cbo_IntervalMin.Text) * 60 + Convert.ToInt16(cbo_IntervalS.Text);
                    // Any total under 10 seconds, including 0, is rewritten in the boxes as
                    // exactly 0 H 0 M 10 S. The loop then recomputes and exits with inter = 10.
                    if (inter < 10) 
                    {
                        cbo_IntervalH.Text = "0";
                        cbo_IntervalMin.Text = "0";
                        cbo_IntervalS.Text = "10";
                    }
                } while (inter < 10);

                // The five listed models get a capacity of 16000 records and every other model
                // gets 32000. The value is written to the shared Communal.RecorderCapacity rather
                // than to a local variable.
                if (CFFPar.Model=="RC-18"||CFFPar.Model=="RC-19"||CFFPar.Model == "LogEt 6" || CFFPar.Model == "LogEt 8 Food" || CFFPar.Model == "LogEt 8 Life Science")
                    Communal.RecorderCapacity = 16000;
                else
                    Communal.RecorderCapacity = 32000;

                inter = inter * (Communal.RecorderCapacity - 1);     //总时间=间隔*（容量-1）

                // Worked example: a 10 s interval with capacity 32000 gives 10 * 31999 = 319990 s,
                // which splits into 3 days (259200 s), 16 h, 53 min and 10 s.
                long Day = inter / 3600 / 24;
                // Taking the value modulo 86400 drops the whole days before dividing into hours.
                // Minutes and seconds only need the remainder within the current hour, so they use
                // modulo 3600.
                long Hour = inter % 86400 / 3600;
                long Min = (inter % 3600) / 60;
                long Sec = (inter % 3600) % 60;
                
                txt_CycelValue.Text = Day + "D " + Hour + "H " + Min + "M " + Sec + "S";
            }
            catch (Exception) //输入的不是数字型
            {
            }
        }
        /// <summary>
        /// 选中不报警
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rb_NoAlarm_CheckedChanged(object sender, EventArgs e)
        {
            // Only the checked transition acts. Together with the multiple-alarm handler, this
            // shows gbx_Alarm2 for multiple alarm and hides it for no alarm.
            if (rb_NoAlarm.Checked) 
            {
                gbx_Alarm2.Visible = false;
            }
        }
        /// <summary>
        /// 选中复合报警
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rb_MultipleAlarm_CheckedChanged(object sender, EventArgs e) 
        {
            if (rb_MultipleAlarm.Checked) 
            {
                gbx_Alarm2.Visible = true;
            }
        }
        /// <summary>
        /// 更改温度单位
        /// </summary>
        /// <param name="unit"></param>
        private void ChangeTemp(string unit) 
        {
            try
            {
                switch (unit)
                {
                    case "°C":
                        // Both units keep the calibration spin box symmetric around zero: ±5 in
                        // 0.1 steps for °C, and ±10 in whole steps for °F.
                        Num_RegulateT.Maximum = 5;
                        Num_RegulateT.Minimum = -5;
                        Num_RegulateT.Increment = 0.1M;
                        // Probe mode index 0 gets the narrower range and any other index gets the
                        // wider one. The °F limits are the °C limits converted: 70 °C is 158 °F,
                        // -30 °C is -22 °F, 85 °C is 185 °F, and -40 is the same in both scales.
                        if (cbo_ProbeMode.SelectedIndex == 0)
                        {
                            maxTemp = 70;
                            minTemp = -30;
                        }
                        else
                        {
                            maxTemp = 85;
                            minTemp = -40;
                        }
                        break;
                    case "°F":
                        Num_RegulateT.Maximum = 10;
                        Num_RegulateT.Minimum = -10;
                        Num_RegulateT.Increment = 1;
                        if (cbo_ProbeMode.SelectedIndex == 0)
                        {
                            maxTemp = 158;
                            minTemp = -22;
                        }
                        else 
                        {
                            maxTemp = 185;
                            minTemp = -40;
                        }
                        break;
                    // An unrecognised unit leaves the spin box and maxTemp/minTemp unchanged, yet
                    // the five unit labels below are still set to the passed text.
                    default:
                        break;
                }
                lb_TemUnit3.Text = unit;
                lb_TemUnit4.Text = unit;
                lb_TemUnit5.Text = unit;
                lb_TemUnit6.Text = unit;
                lb_TemUnit7.Text = unit;
            }
            catch (Exception) 
            {
            }
        }
        /// <summary>
        /// PWD显示为字母和数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Password_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only ASCII letters, digits and backspace (char 8) pass through. Setting Handled to
            // true drops every other typed character.
            if ((e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8) e.Handled = false;
            else e.Handled = true;
        }
        /// <summary>
        /// 离开时改变状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Password_Leave(object sender, EventArgs e)
        {
            // Clearing the flag when focus leaves means the next click after returning selects the
            // whole password again.
            serialPasswordSelected = false;
        }
        /// <summary>
        /// 点击时改变状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Password_Click(object sender, EventArgs e)
        {
            // Only the first click after entering the box selects all the text. Later clicks leave
            // the caret where the user clicked.
            if (serialPasswordSelected == false)
            {
                serialPasswordSelected = true;
                txt_Password.SelectAll();
            }
        }
        /// <summary>
        /// 封装参数
        /// </summary>
        private bool parSet()
        {
            // Any exception from parsing combo text, building a DateTime or converting a byte ends
            // in the catch below, which makes the method return false.
            try
            {
                // Five 64-byte packets are built. Each has the same header bytes 0 to 7, a
                // distinct value at index 8, a payload from index 11, and a checksum byte that is
                // the sum of all bytes before it.
                byte[] Par1 = new byte[64];
                byte[] Par2 = new byte[64];
                byte[] Par3 = new byte[64];
                byte[] Par4 = new byte[64];
                byte[] Par5 = new byte[64];
                // The sum wraps in 16 bits and only its low byte is stored, so the checksum is the
                // byte sum modulo 256. For example, bytes summing to 0x1A3 store 0xA3.
                UInt16 check = 0;
                
                // stateArray is edited in place. Each step ANDs with a mask that clears only its
                // own bits, then ORs in the new value, so all other bits keep their earlier
                // contents. Here bit 7 of byte 0 is set when cboBufferRing index 1 is chosen and
                // cleared otherwise.
                if (cboBufferRing.SelectedIndex == 1) stateArray[0] = (byte)(stateArray[0] | 0x80);
                else stateArray[0] = (byte)(stateArray[0] & 0x7f);

                // Bits 0 to 2 of byte 2 hold the start mode index. The index must fit in three
                // bits (0 to 7); a larger value would overwrite the stop bits.
                stateArray[2] = (byte)((stateArray[2] & 0xF8) | cbo_StartMode.SelectedIndex);

                // For this model with firmware text 1.0 or 0.0, bits 3 to 5 hold a single stop
                // mode index. Other devices use the same three bits as separate flags from
                // chkManual, chkSoftware and chkTiming.
                if (CFFPar.Model == "RC-51" && (CFFPar.FirmVersion == "1.0" || CFFPar.FirmVersion == "0.0"))
                {
                    stateArray[2] = (byte)((stateArray[2] & 0xC7) | cbo_StopMode.SelectedIndex << 3);
                }
                else
                {
                    if (chkManual.Checked) stateArray[2] = (byte)(stateArray[2] | 0x08);
                    else stateArray[2] = (byte)(stateArray[2] & 0xF7);

                    if (chkSoftware.Checked) stateArray[2] = (byte)(stateArray[2] | 0x10);
                    else stateArray[2] = (byte)(stateArray[2] & 0xEF);

                    if (chkTiming.Checked) stateArray[2] = (byte)(stateArray[2] | 0x20);
                    else stateArray[2] = (byte)(stateArray[2] & 0xDF);
                }

                // In C# the shift binds tighter than &, and & binds tighter than |, so each line
                // evaluates as (old & mask) | (index << n). Bits 6 and 7 each take an index that
                // must be 0 or 1.
                stateArray[2] = (byte)((stateArray[2] & 0xBF) | cbo_ContionousWork.SelectedIndex << 6);

                stateArray[2] = (byte)((stateArray[2] & 0x7F) | cbo_PauseAllow.SelectedIndex << 7);

                // In byte 3, bit 0 takes the password index and bit 1 the probe mode index. Bit 3
                // is set for any unit other than °C.
                stateArray[3] = (byte)((stateArray[3] & 0xFE) | cbo_Password.SelectedIndex);
                stateArray[3] = (byte)((stateArray[3] & 0xFD) | cbo_ProbeMode.SelectedIndex << 1);

                if (tempType == "°C")
                {
                    stateArray[3] = (byte)(stateArray[3] & 0xF7);
                }
                else
                {
                    stateArray[3] = (byte)((stateArray[3] & 0xF7) | 0x08);
                }
                //报警类型
                if (rb_NoAlarm.Checked)
                {
                    // Bits 4 and 5 of byte 3 are 00 for no alarm and 10 (0x20) for multiple alarm.
                    // Byte 3 is left unchanged if neither radio button is checked.
                    stateArray[3] = (byte)(stateArray[3] & 0xCF); //No alarm                
                }
                else
                {
                    stateArray[3] = (byte)(stateArray[3] & 0xCF | 0x20); //Multiple alarm                
                }
                ////报警复位
                if (rb_NoAlarm.Checked)
                {
                    // No alarm clears both bit 6 and bit 7 of byte 3. Multiple alarm sets bit 6
                    // and leaves bit 7 as it was.
                    stateArray[3] &= 0x3F; //No reset alarm                  
                }
                else
                {
                    stateArray[3] |= 0x40; //reset alarm
                }

                if (rb_NoAlarm.Checked)
                {
                    // For no alarm, byte 4 is zeroed. For multiple alarm, bits 0 to 4 and 6 to 7
                    // each hold the type index of one alarm level, and bit 5 keeps its earlier
                    // value.
                    stateArray[4] = 0;
                }
                else if (rb_MultipleAlarm.Checked)
                {
                    ////H4
                    stateArray[4] = (byte)(stateArray[4] & 0xFE | cbo_AlarmTypeUp4.SelectedIndex);
                    ////H3
                    stateArray[4] = (byte)(stateArray[4] & 0xFD | cbo_AlarmTypeUp3.SelectedIndex << 1);
                    ////H2
                    stateArray[4] = (byte)(stateArray[4] & 0xFB | cbo_AlarmTypeUp2.SelectedIndex << 2);
                    ////L2
                    stateArray[4] = (byte)(stateArray[4] & 0xF7 | cbo_AlarmTypeDown2.SelectedIndex << 3);
                    ////L3
                    stateArray[4] = (byte)(stateArray[4] & 0xEF | cbo_AlarmTypeDown3.SelectedIndex << 4);
                    ////hh
                    stateArray[4] = (byte)(stateArray[4] & 0xBF | cbo_AlarmTypeUp1H.SelectedIndex << 6);
                    ////ll
                    stateArray[4] = (byte)(stateArray[4] & 0x7F | cbo_AlarmTypeDown1H.SelectedIndex << 7);
                }
                /////根据时区动态改变启动参数
                System.DateTime now = DateTime.Now;
                // Device time is UTC shifted by the zone index. Indexes 0 to 12 add that many
                // hours; index 13 and above subtract 24 first. So index 8 gives UTC+8 and index 20
                // gives UTC-4. The same rule appears again in the start-time check and in
                // timeCommandByte.
                System.DateTime dtm = now.ToUniversalTime();
                System.DateTime DT;
                if (cbo_TimeZone.SelectedIndex < 13)
                {
                    DT = dtm.AddHours(cbo_TimeZone.SelectedIndex);
                }
                else
                {
                    DT = dtm.AddHours(cbo_TimeZone.SelectedIndex - 24);
                }
                //时区
                stateArray[6] = (byte)((stateArray[6] & 0xE0) | cbo_TimeZone.SelectedIndex);
                //logo size 
                stateArray[7] = (byte)((stateArray[7] & 0x3F) | 0x40);
                
                // Just above, the zone index fills the low 5 bits of byte 6, and the top two bits
                // of byte 7 become 01. Bit 3 of byte 8 follows cbo_PDF, except for the three
                // listed models, where it is forced to 1.
                if (!(CFFPar.Model == "RC-51" || CFFPar.Model == "RC-55" || CFFPar.Model == "RC-51H"))
                {
                    stateArray[8] = (byte)(stateArray[8] & 0xF7 | cbo_PDF.SelectedIndex << 3); //Disable/enable PDF
                }
                else
                {
                    stateArray[8] = (byte)(stateArray[8] & 0xF7 | 0x08);
                }

                int Disdelay = 0;
                // Display time indexes 0, 1 and 2 map to 0, 1 and 15, and any other index maps to
                // 0. The result goes into the high nibble of byte 8; for example, index 2 gives 15
                // << 4 = 0xF0.
                if (cbo_DisplayTime.SelectedIndex == 2)
                {
                    Disdelay = 15;
                }
                else if (cbo_DisplayTime.SelectedIndex == 1)
                {
                    Disdelay = 1;
                }
                else
                {
                    Disdelay = 0;
                }
                stateArray[8] = (byte)(stateArray[8] & 0x0F | (byte)(Disdelay << 4)); //Display Delay

                // Packet 1 carries the serial number, the trip ID, the language index, the ten
                // stateArray bytes and the current device time.
                Par1[0] = 0x33;
                Par1[1] = 0xCC;
                Par1[2] = 0x00;
                Par1[3] = 0x3C;
                Par1[4] = 4;
                Par1[5] = 0x00;
                Par1[6] = 0x00;
                Par1[7] = 0x00;
                Par1[8] = 0x02;
                Par1[9] = 0x00;
                Par1[10] = 0x2E;
                // A serial number that is not exactly 12 characters after trimming aborts with
                // false and shows no message. Each character becomes one ASCII byte at indexes 11
                // to 22.
                if (txt_Serial.Text.Trim().Length != 12) return false;
                Par1[11] = (byte)(Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(0,1)));
                Par1[12] = (byte)(Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(1, 1)));
                Par1[13] = (byte)(Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(2, 1)));
                Par1[14] = (byte)(Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(3, 1)));
                Par1[15] = (byte)(Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(4, 1)));
                Par1[16] = (byte)(Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(5, 1)));
                Par1[17] = (byte)(Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(6, 1)));
                Par1[18] = (byte)(Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(7, 1)));
                Par1[19] = (byte)(Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(8, 1)));
                Par1[20] = (byte)(Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(9, 1)));
                Par1[21] = (byte)(Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(10, 1)));
                Par1[22] = (byte)(Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(11, 1)));
                Par1[23] = 00;
                Par1[24] = 00;
                
                //只写录入的数据
                string strTrvalIDV = txt_trvalIDV.Text.Trim();
                int iValueLen = 0;
                // The trimmed trip ID is written from byte 25. The next loop zeroes the unused
                // tail from byte 34 downward, one byte per missing character. For "AB12", bytes 25
                // to 28 get the characters and bytes 29 to 34 become 0.
                for (; iValueLen < txt_trvalIDV.Text.Trim().Length; iValueLen++)
                {
                    Par1[25 + iValueLen] = (byte)Communal.ChrToAscII(strTrvalIDV.Substring(iValueLen, 1));
                }

                iValueLen = 0;
                for (; iValueLen < 10 - txt_trvalIDV.Text.Trim().Length; iValueLen++)
                {
                    Par1[34 - iValueLen] = 0;
                }
                Par1[35] = 00;
                Par1[36] = 00;
                Par1[37] = 00;
                Par1[38] = (byte)cbo_Language.SelectedIndex;
                // Bytes 39 to 48 copy stateArray[0] to [9], so every bit edit above must run
                // before this point.
                Par1[39] = stateArray[0];
                Par1[40] = stateArray[1];
                Par1[41] = stateArray[2];
                Par1[42] = stateArray[3];
                Par1[43] = stateArray[4];
                Par1[44] = stateArray[5];
                Par1[45] = stateArray[6];
                Par1[46] = stateArray[7];
                Par1[47] = stateArray[8];
                Par1[48] = stateArray[9];
                // The seven time bytes are year modulo 100, month, day of week (Sunday 0 to
                // Saturday 6), day of month, hour, minute and second.
                Par1[49] = (byte)(DT.Year % 100);
                Par1[50] = (byte)DT.Month;
                Par1[51] = (byte)DT.DayOfWeek;
                Par1[52] = (byte)DT.Day;
                Par1[53] = (byte)DT.Hour;
                Par1[54] = (byte)DT.Minute;
                Par1[55] = (byte)DT.Second;
                Par1[56] = 0x00;
                Par1[57] = 0x00;
                Par1[58] = 0x00;
                // The checksum covers bytes 0 to 58 and is stored at 59. Byte 3 (0x3C = 60) equals
                // the number of bytes up to and including the checksum; each packet in this file
                // follows the same relation.
                for (int i = 0; i < 59; i++)
                {
                    check += Par1[i];
                }
                Par1[59] = (byte)check;
                Par1[60] = 0;
                Par1[61] = 0;
                Par1[62] = 0;
                Par1[63] = 0;
                // Inserting at positions 0 to 4 places the five packets in order at the front of
                // ParList.
                ParList.Insert(0, Par1); //1.1
                // Packet 2 carries the start time, start delay, the byte pair at 31 and 32, the
                // record interval, the calibration offset and six temperature limits.
                Par2[0] = 0x33;
                Par2[1] = 0xCC;
                Par2[2] = 0x00;
                Par2[3] = 0x3C;
                Par2[4] = 4;
                Par2[5] = 0x00;
                Par2[6] = 0x00;
                Par2[7] = 0x00;
                Par2[8] = 0x30;
                Par2[9] = 0x00;
                Par2[10] = 0x30;

                // Start mode index 2 takes an explicit start time from the six combo boxes. Any
                // other mode writes the fixed filler in the else branch instead.
                if (cbo_StartMode.SelectedIndex == 2)
                {
                    System.DateTime StartTime = new DateTime(Convert.ToInt16(cbo_StartTimeY.Text), Convert.ToInt16(cbo_StartTimeM.Text), Convert.ToInt16(cbo_StartTimeD.Text),
                        Convert.ToInt16(cbo_StartTimeH.Text), Convert.ToInt16(cbo_StartTimeMin.Text), Convert.ToInt16(cbo_StartTimeS.Text));
                    if (cbo_TimeZone.SelectedIndex < 13)
                    {
                        now = DateTime.Now;
                        now = now.ToUniversalTime();
                        DT = now.AddHours(cbo_TimeZone.SelectedIndex);
                    }
                    else
                    {
                        now = DateTime.Now;
                        now = now.ToUniversalTime();
                        DT = now.AddHours(cbo_TimeZone.SelectedIndex - 24);
                    }
                    // The start time is compared with the device-zone clock, not with local time,
                    // and a gap of 60 s or less shows a message and aborts. For example, with zone
                    // index 8 at 10:00:00 UTC, a start of 18:01:00 is exactly 60 s ahead and is
                    // rejected.
                    TimeSpan timeVariance = StartTime - DT;
                    if (timeVariance.TotalSeconds <= 60)  //启动时间须比当前时间晚60s以上
                    {
                        MessageBox.Show(Language.LNG_Timelater);
                        return false;
                    }
                    Par2[11] = (byte)(StartTime.Year % 100);
                    Par2[12] = (byte)(StartTime.Month);
                    Par2[13] = (byte)StartTime.DayOfWeek;
                    Par2[14] = (byte)StartTime.Day;
                    Par2[15] = (byte)StartTime.Hour;
                    Par2[16] = (byte)StartTime.Minute;
                    Par2[17] = (byte)StartTime.Second;
                   
                }
                else
                {
                    Par2[11] = 12;
                    Par2[12] = 1;
                    Par2[13] = 1;
                    Par2[14] = 1;
                    Par2[15] = 1;
                    Par2[16] = 1;
                    Par2[17] = 1;
                    Par2[18] = 0;
                }
                // Bytes 19 to 26 hold the same fixed filler whatever the start mode.
                Par2[19] = 12;
                Par2[20] = 1;
                Par2[21] = 1;
                Par2[22] = 1;
                Par2[23] = 1;
                Par2[24] = 1;
                Par2[25] = 1;
                Par2[26] = 0;
                // The start delay is counted in 10-second units: 360 per hour and 6 per minute.
                // For example, 1 H 30 M gives 540 = 0x021C, stored high byte first as 0x02 then
                // 0x1C.
                int StartDelay = Convert.ToInt16(cbo_StartDelayH.Text) * 360 + Convert.ToInt16(cbo_StartDelayM.Text) * 6;
                Par2[27] = (byte)((Int16)StartDelay >> 8);
                Par2[28] = (byte)(Int16)StartDelay;
                //End Date Set
                Par2[29] = 0;
                Par2[30] = 0;
                //卡尔曼1,2默认值
                if (radioButton1.Checked)
                {
                    // With radioButton1 both bytes are zero. With radioButton2 they are looked up
                    // from cboCycle text for two model groups; a model or cycle not listed leaves
                    // both bytes at the array's initial 0.
                    Par2[31] = 0;
                    Par2[32] = 0;
                }
                else if (radioButton2.Checked)
                {
                    if (CFFPar.Model == "RC-51" || CFFPar.Model == "RC-51H" || CFFPar.Model == "RC-55" || CFFPar.Model == "MSL-51" || CFFPar.Model == "MSL-51H")
                    {
                        if (cboCycle.Text.Trim() == "6")
                        {
                            Par2[31] = 0x21;
                            Par2[32] = 0xc0;
                        }
                        else if (cboCycle.Text.Trim() == "15")
                        {
                            Par2[31] = 0x54;
                            Par2[32] = 0x60;
                        }
                        else if (cboCycle.Text.Trim() == "30")
                        {
                            Par2[31] = 0x54;
                            Par2[32] = 0x60;
                        }
                        else if (cboCycle.Text.Trim() == "60")
                        {
                            Par2[31] = 0x70;
                            Par2[32] = 0x80;
                        }
                        else if (cboCycle.Text.Trim() == "90")
                        {
                            Par2[31] = 0x65;
                            Par2[32] = 0x40;
                        }
                        else if (cboCycle.Text.Trim() == "120")
                        {
                            Par2[31] = 0x70;
                            Par2[32] = 0x80;
                        }
                        else if (cboCycle.Text.Trim() == "150")
                        {
                            Par2[31] = 0x78;
                            Par2[32] = 0x1E;
                        }
                        else if (cboCycle.Text.Trim() == "180")
                        {
                            Par2[31] = 0x70;
                            Par2[32] = 0x80;
                        }
                    }
                    else if (CFFPar.Model == "LogEt 6" || CFFPar.Model == "LogEt 8 Food" || CFFPar.Model == "LogEt 8 Life Science" || CFFPar.Model == "RC-18" || CFFPar.Model == "RC-19")
                    {
                        
                        if (cboCycle.Text.Trim() == "6")
                        {
                            Par2[31] = 0x21;
                            Par2[32] = 0xc0;
                        }
                        else if (cboCycle.Text.Trim() == "15")
                        {
                            Par2[31] = 0x2A;
                            Par2[32] = 0x30;
                        }
                        else if (cboCycle.Text.Trim() == "30")
                        {
                            Par2[31] = 0x38;
                            Par2[32] = 0x40;
                        }
                        else if (cboCycle.Text.Trim() == "60")
                        {
                            Par2[31] = 0x38;
                            Par2[32] = 0x40;
                        }
                        else if (cboCycle.Text.Trim() == "90")
                        {
                            Par2[31] = 0x32;
                            Par2[32] = 0xA0;
                        }
                        else if (cboCycle.Text.Trim() == "120")
                        {
                            Par2[31] = 0x38;
                            Par2[32] = 0x40;
                        }
                        else if (cboCycle.Text.Trim() == "150")
                        {
                            Par2[31] = 0x38;
                            Par2[32] = 0x40;
                        }
                        else if (cboCycle.Text.Trim() == "180")
                        {
                            Par2[31] = 0x38;
                            Par2[32] = 0x40;
                        }
                    }
                }
                Par2[33] = 0;
                Par2[34] = 0;
                Par2[35] = 0;
                Par2[36] = 0;
                Par2[37] = 0;
                Par2[38] = 0;
                if (radioButton1.Checked)
                {
                    // The interval is stored in 10-second units, high byte first, and remainders
                    // below 10 s are dropped by integer division. For example, 0 H 5 M 0 S gives
                    // 30 (0x00, 0x1E), and 0 H 0 M 15 S gives 1.
                    int interval =  (Convert.ToInt16(cbo_IntervalH.Text) * 3600 + Convert.ToInt16(cbo_IntervalMin.Text) * 60 + Convert.ToInt16(cbo_IntervalS.Text)) / 10;
                    Par2[39] = (byte)((Int16)interval >> 8);
                    Par2[40] = (byte)(Int16)interval;
                }
                else if (radioButton2.Checked)
                {
                    // radioButton2 uses the minutes box only, so 5 minutes again gives 300 / 10 =
                    // 30.
                    int interval = Convert.ToInt16(cbo_IntervalMin.Text) * 60 / 10;
                    Par2[39] = (byte)((Int16)interval >> 8);
                    Par2[40] = (byte)(Int16)interval;
                }
                // The calibration offset is encoded by TemValue and written high byte first.
                Par2[41] = (byte)((Int16)TemValue(Num_RegulateT.Text) >> 8);
                Par2[42] = (byte)((Int16)TemValue(Num_RegulateT.Text) & 0xff);
                if (rb_NoAlarm.Checked)//如果不报警时，所有报警值为无穷大或无穷小
                {
                    // With no alarm, every high limit slot holds +300 and every low limit slot
                    // -300, so none can ever trip.
                    Par2[43] = (byte)((Int16)TemValue("300") >> 8);
                    Par2[44] = (byte)((Int16)TemValue("300") & 0xff);
                    Par2[45] = (byte)((Int16)TemValue("300") >> 8);
                    Par2[46] = (byte)((Int16)TemValue("300") & 0xff);
                    Par2[47] = (byte)((Int16)TemValue("300") >> 8);
                    Par2[48] = (byte)((Int16)TemValue("300") & 0xff);
                    Par2[49] = (byte)((Int16)TemValue("-300") >> 8);
                    Par2[50] = (byte)((Int16)TemValue("-300") & 0xff);
                    Par2[51] = (byte)((Int16)TemValue("-300") >> 8);
                    Par2[52] = (byte)((Int16)TemValue("-300") & 0xff);
                    Par2[53] = (byte)((Int16)TemValue("-300") >> 8);
                    Par2[54] = (byte)((Int16)TemValue("-300") & 0xff);
                }
                else if (rb_MultipleAlarm.Checked)//复合报警
                {
                    // Both validation helpers run before any limit is written, and either one
                    // returning false aborts the whole build.
                    if (!alarmTLegitimacyMultiple(txt_AlarmUp4, txt_AlarmUp3, txt_AlarmUp2, txt_AlarmDown2, txt_AlarmDown3, chk_H4.Checked, chk_H3.Checked, chk_L3.Checked))
                    {
                        return false;
                    }
                    if (!alarmTLegitimacyMultipleH(txt_AlarmUp1H, txt_AlarmDown1H)) return false;

                    // Unchecked optional levels H4, H3 and L3 get the same +300 or -300 values
                    // used for no alarm. H2 and L2 are always read from their boxes, and the slot
                    // at 53 and 54 is always -300 in this branch.
                    if (chk_H4.Checked)
                    {
                        Par2[43] = (byte)((Int16)TemValue(txt_AlarmUp4.Text) >> 8);
                        Par2[44] = (byte)((Int16)TemValue(txt_AlarmUp4.Text) & 0xff);
                    }
                    else
                    {
                        Par2[43] = (byte)((Int16)TemValue("300") >> 8);
                        Par2[44] = (byte)((Int16)TemValue("300") & 0xff);
                    }
                    if (chk_H3.Checked)
                    {
                        Par2[45] = (byte)((Int16)TemValue(txt_AlarmUp3.Text) >> 8);
                        Par2[46] = (byte)((Int16)TemValue(txt_AlarmUp3.Text) & 0xff);
                    }
                    else
                    {
                        Par2[45] = (byte)((Int16)TemValue("300") >> 8);
                        Par2[46] = (byte)((Int16)TemValue("300") & 0xff);
                    }
                    Par2[47] = (byte)((Int16)TemValue(txt_AlarmUp2.Text) >> 8);
                    Par2[48] = (byte)((Int16)TemValue(txt_AlarmUp2.Text) & 0xff);
                    Par2[49] = (byte)((Int16)TemValue(txt_AlarmDown2.Text) >> 8);
                    Par2[50] = (byte)((Int16)TemValue(txt_AlarmDown2.Text) & 0xff);
                    if (chk_L3.Checked)
                    {
                        Par2[51] = (byte)((Int16)TemValue(txt_AlarmDown3.Text) >> 8);
                        Par2[52] = (byte)((Int16)TemValue(txt_AlarmDown3.Text) & 0xff);
                    }
                    else
                    {
                        Par2[51] = (byte)((Int16)TemValue("-300") >> 8);
                        Par2[52] = (byte)((Int16)TemValue("-300") & 0xff);
                    }
                    Par2[53] = (byte)((Int16)TemValue("-300") >> 8); //下下限默认
                    Par2[54] = (byte)((Int16)TemValue("-300") & 0xff);
                }
                Par2[55] = 0;
                Par2[56] = 0;
                Par2[57] = 0;
                Par2[58] = 0;
                // check is reset before each new packet; without the reset, the previous packet's
                // sum would carry into this checksum.
                check = 0;
                for (int i = 0; i < 59; i++)
                {
                    check += Par2[i];
                }
                Par2[59] = (byte)check;
                Par2[60] = 0;
                Par2[61] = 0;
                Par2[62] = 0;
                Par2[63] = 0;
                ParList.Insert(1, Par2); //2.1
                // Packet 3 carries the five alarm delays, the HH and LL limits with their delays,
                // and the password.
                Par3[0] = 0x33;
                Par3[1] = 0xCC;
                Par3[2] = 0x00; //命令类型
                Par3[3] = 0x3B; //USER总长度
                Par3[4] = 4;//flag序号
                Par3[5] = 0x00;
                Par3[6] = 0x00;
                Par3[7] = 0x00;
                Par3[8] = 0x60;
                Par3[9] = 0x00;
                Par3[10] = 0x30;
                if (rb_NoAlarm.Checked) 
                {
                    for (int i = 11; i < 27; i++)
                    {
                        Par3[i] = 0;
                    }
                }
               else if (rb_MultipleAlarm.Checked)
                {
                    int value;
                    // Each delay is hours, minutes and seconds converted to 10-second units and
                    // stored high byte first; 0 H 1 M 30 S gives 9 (0x00, 0x09). Convert.ToByte
                    // throws if the high byte exceeds 255, and the outer catch turns that into
                    // false.
                    value = ((Convert.ToInt16(cbo_AlarmDelayUpH4.Text.Trim()) * 3600) + (Convert.ToInt16(cbo_AlarmDelayUpM4.Text.Trim()) * 60) + (Convert.ToInt16(cbo_AlarmDelayUpS4.Text.Trim())))/10;
                    Par3[11] = Convert.ToByte(value >> 8);
                    Par3[12] = Convert.ToByte(value & 0xff);
                    value = ((Convert.ToInt16(cbo_AlarmDelayUpH3.Text.Trim()) * 3600) + (Convert.ToInt16(cbo_AlarmDelayUpM3.Text.Trim()) * 60) + (Convert.ToInt16(cbo_AlarmDelayUpS3.Text.Trim())))/10;
                    Par3[13] = Convert.ToByte(value >> 8);
                    Par3[14] = Convert.ToByte(value & 0xff);
                    value = ((Convert.ToInt16(cbo_AlarmDelayUpH2.Text.Trim()) * 3600) + (Convert.ToInt16(cbo_AlarmDelayUpM2.Text.Trim()) * 60) + (Convert.ToInt16(cbo_AlarmDelayUpS2.Text.Trim()))) / 10;
                    Par3[15] = Convert.ToByte(value >> 8);
                    Par3[16] = Convert.ToByte(value & 0xff);
                    value = ((Convert.ToInt16(cbo_AlarmDelayDownH2.Text.Trim()) * 3600) + (Convert.ToInt16(cbo_AlarmDelayDownM2.Text.Trim()) * 60) + (Convert.ToInt16(cbo_AlarmDelayDownS2.Text.Trim()))) / 10;
                    Par3[17] = Convert.ToByte(value >> 8);
                    Par3[18] = Convert.ToByte(value & 0xff);
                    value = ((Convert.ToInt16(cbo_AlarmDelayDownH3.Text.Trim()) * 3600) + (Convert.ToInt16(cbo_AlarmDelayDownM3.Text.Trim()) * 60) + (Convert.ToInt16(cbo_AlarmDelayDownS3.Text.Trim()))) / 10;
                    Par3[19] = Convert.ToByte(value >> 8);
                    Par3[20] = Convert.ToByte(value & 0xff);
                    Par3[21] = 0;
                    Par3[22] = 0;
                    Par3[23] = 0;
                    Par3[24] = 0;
                    Par3[25] = 0;
                    Par3[26] = 0;
                }
                if (rb_NoAlarm.Checked) //如果不报警时，所有报警值为无穷大或无穷小
                {
                    Par3[27] = (byte)((Int16)TemValue("300") >> 8);
                    Par3[28] = (byte)((Int16)TemValue("300") & 0xff);
                    Par3[29] = (byte)((Int16)TemValue("-300") >> 8);
                    Par3[30] = (byte)((Int16)TemValue("-300") & 0xff);
                    for (int i = 31; i < 43; i++)
                    {
                        Par3[i] = 0;
                    }
                   
                }
                else if(rb_MultipleAlarm.Checked)
                {
                    // With chk_HH checked, the boxes supply both limits, and their delays go to
                    // bytes 35 to 38. Otherwise both limits fall back to +300 and -300, and bytes
                    // 31 to 42 are zero.
                    if (chk_HH.Checked) 
                    {
                        Par3[27] = (byte)((Int16)TemValue(txt_AlarmUp1H.Text) >> 8);
                        Par3[28] = (byte)((Int16)TemValue(txt_AlarmUp1H.Text) & 0xff);
                        Par3[29] = (byte)((Int16)TemValue(txt_AlarmDown1H.Text) >> 8);
                        Par3[30] = (byte)((Int16)TemValue(txt_AlarmDown1H.Text) & 0xff);
                        Par3[31] = 0;
                        Par3[32] = 0;
                        Par3[33] = 0;
                        Par3[34] = 0;
                        int wTime = ((Convert.ToInt16(cbo_AlarmDelayUpH1H.Text.Trim()) * 3600) + (Convert.ToInt16(cbo_AlarmDelayUpM1H.Text.Trim()) * 60) + (Convert.ToInt16(cbo_AlarmDelayUpS1H.Text.Trim()))) / 10;
                        Par3[35] = Convert.ToByte(wTime >> 8);
                        Par3[36] = Convert.ToByte(wTime & 0xff);
                        wTime = ((Convert.ToInt16(cbo_AlarmDelayDownH1H.Text.Trim()) * 3600) + (Convert.ToInt16(cbo_AlarmDelayDownM1H.Text.Trim()) * 60) + (Convert.ToInt16(cbo_AlarmDelayDownS1H.Text.Trim()))) / 10;
                        Par3[37] = Convert.ToByte(wTime >> 8);
                        Par3[38] = Convert.ToByte(wTime & 0xff);
                        Par3[39] = 0;
                        Par3[40] = 0;
                        Par3[41] = 0;
                        Par3[42] = 0;
                    }
                    else
                    {
                        Par3[27] = (byte)((Int16)TemValue("300") >> 8);
                        Par3[28] = (byte)((Int16)TemValue("300") & 0xff);
                        Par3[29] = (byte)((Int16)TemValue("-300") >> 8);
                        Par3[30] = (byte)((Int16)TemValue("-300") & 0xff);
                        for (int i = 31; i < 43; i++)
                        {
                            Par3[i] = 0;
                        }
                    }                    
                }

                // Password index 0 writes six zero bytes. Otherwise exactly six trimmed characters
                // are required, each stored as an ASCII byte at 43 to 48; a wrong length shows a
                // message, focuses the box and aborts.
                if (cbo_Password.SelectedIndex == 0)
                {
                    Par3[43] = 0;
                    Par3[44] = 0;
                    Par3[45] = 0;
                    Par3[46] = 0;
                    Par3[47] = 0;
                    Par3[48] = 0;
                }
                else
                {
                    if (txt_Password.Text.Trim().Length != 6)
                    {
                        MessageBox.Show(Language.LNG_Passwordlength);
                        txt_Password.Focus();
                        return false;
                    }
                    Par3[43] = (byte)(Communal.ChrToAscII(txt_Password.Text.Trim().Substring(0, 1)));
                    Par3[44] = (byte)(Communal.ChrToAscII(txt_Password.Text.Trim().Substring(1, 1)));
                    Par3[45] = (byte)(Communal.ChrToAscII(txt_Password.Text.Trim().Substring(2, 1)));
                    Par3[46] = (byte)(Communal.ChrToAscII(txt_Password.Text.Trim().Substring(3, 1)));
                    Par3[47] = (byte)(Communal.ChrToAscII(txt_Password.Text.Trim().Substring(4, 1)));
                    Par3[48] = (byte)(Communal.ChrToAscII(txt_Password.Text.Trim().Substring(5, 1)));
                }
                Par3[49] = 0;
                Par3[50] = 0;
                for (int i = 51; i < 58; i++)
                {
                    Par3[i] = 0; 
                }
                check = 0;
                // This packet's checksum covers bytes 0 to 57 and sits at 58, one earlier than in
                // packets 1 and 2. This matches its length byte 0x3B = 59.
                for (int i = 0; i < 58; i++)
                {
                    check += Par3[i];
                }
                Par3[58] = (byte)check;
                Par3[59] = 0;
                Par3[60] = 0;
                Par3[61] = 0;
                Par3[62] = 0;
                Par3[63] = 0;
                ParList.Insert(2, Par3); //3.1                                                                            
                // Packets 4 and 5 split one 100-byte description. Its first 52 bytes fill indexes
                // 11 to 62 here, and the next 48 fill indexes 11 to 58 of packet 5. Byte 10 (0x34
                // = 52 here, 0x30 = 48 there) equals each share.
                Par4[0] = 0x33;
                Par4[1] = 0xCC;
                Par4[2] = 0x00;  
                Par4[3] = 0x40; 
                Par4[4] = 4;
                Par4[5] = 0x00;
                Par4[6] = 0x00;
                Par4[7] = 0x00;
                Par4[8] = 0x98;
                Par4[9] = 0x00;
                Par4[10] = 0x34;  

                string Str = txt_lb_travelDSCV.Text.Trim();
                // Shorter text is padded with NUL characters up to 100, so the encoded array has
                // at least the 100 bytes that the two copies read. The padding counts characters,
                // not bytes.
                if (txt_lb_travelDSCV.Text.Trim().Length < 100) 
                {
                    for (int i = 0; i < 100 - txt_lb_travelDSCV.Text.Trim().Length; i++)
                    {
                        Str=Str + "\x00";
                    }
                }
                byte[] data = new byte[100];
                // Code page 0 selects the default encoding. Only the first 100 encoded bytes are
                // copied into the packets.
                data = System.Text.Encoding.GetEncoding(0).GetBytes(Str);
                for (int i = 11; i < 63; i++)
                {
                    Par4[i] = data[i - 11];
                }
                check = 0;
                // Packet 4 has no trailing zeros: its checksum covers bytes 0 to 62 and uses the
                // last byte, 63.
                for (int i = 0; i < 63; i++)
                {
                    check += Par4[i];
                }
                Par4[63] = (byte)check;
                ParList.Insert(3, Par4); //写用户信息  
                Par5[0] = 0x33;
                Par5[1] = 0xCC;
                Par5[2] = 0x00;
                Par5[3] = 0x3C;
                Par5[4] = 4;
                Par5[5] = 0x00;
                Par5[6] = 0x00;
                Par5[7] = 0x00;
                Par5[8] = 0xCC;
                Par5[9] = 0x00;
                Par5[10] = 0x30;
                for (int i = 11; i < 59; i++)
                {
                    // data[i + 41] maps index 11 to data byte 52 and index 58 to data byte 99,
                    // continuing where packet 4 stopped.
                    Par5[i] = data[i + 41];
                }
                check = 0;
                for (int i = 0; i < 59; i++)
                {
                    check += Par5[i];
                }
                Par5[59] = (byte)check;
                Par5[60] = 0x00;
                Par5[61] = 0x00;
                Par5[62] = 0x00;
                Par5[63] = 0x00;
                ParList.Insert(4, Par5); //写用户信息                 

                // true is returned only after all five packets have been inserted into ParList.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Return the byte of the current time
        /// </summary>
        /// <returns></returns>
        private byte[] timeCommandByte()
        {
            // The array is created before the try, so the catch can still return it with whatever
            // bytes had been filled by then.
            byte[] Com = new byte[64];
            try
            {
                Int16 check = 0;
                Com[0] = 0x33;
                Com[1] = 0xCC;
                Com[2] = 0x00;
                Com[3] = 0x13;    //command最大长度（用户定义数据）
                Com[4] = 4;      //序号
                Com[5] = 0x00;
                Com[6] = 0x00;
                Com[7] = 0x00;
                Com[8] = 0x28;   //命令值
                Com[9] = 0x00;
                Com[10] = 0x07;   //命令大小
                // The zone rule is the same as in parSet: indexes 0 to 12 add hours to UTC, and
                // higher indexes subtract 24 first.
                System.DateTime DTM = System.DateTime.Now.ToUniversalTime();
                System.DateTime DT;
                if (cbo_TimeZone.SelectedIndex < 13)
                {
                    DT = DTM.AddHours(cbo_TimeZone.SelectedIndex);
                }
                else
                {
                    DT = DTM.AddHours(cbo_TimeZone.SelectedIndex - 24);
                }
                
                // The seven time bytes at 11 to 17 match the size 7 in byte 10, and they use the
                // same field order as packet 1.
                Com[11] = (byte)(DT.Year % 100);
                Com[12] = (byte)(DT.Month);
                Com[13] = (byte)DT.DayOfWeek;
                Com[14] = (byte)(DT.Day);
                Com[15] = (byte)(DT.Hour);
                Com[16] = (byte)(DT.Minute);
                Com[17] = (byte)(DT.Second);
                // The checksum is the low byte of the sum of bytes 0 to 17. That sum is at most 18
                // * 255 = 4590, which fits in Int16.
                check = 0;
                for (int i = 0; i < 18; i++)
                {
                    check += Com[i];
                }
                Com[18] = (byte)check;
                // Zeroing bytes 19 to 63 repeats the default zero of a newly created byte array.
                for (int i = 19; i < 64; i++)
                {
                    Com[i] = 0x00;
                }
                return Com;
            }
            catch (Exception)
            {
                return Com;
            }
        }
        /// <summary>
        /// 温度值转换为设备格式（放大10倍，负数最高位置1）
        /// </summary>
        /// <param name="inputValue"></param>
        /// <returns></returns>
        private float TemValue(string inputValue)
        {
            // The value is scaled by 10 and encoded as sign and magnitude, with bit 15 (32768)
            // marking a negative value. For example, 25.5 gives 255 (0x00FF), -5 gives 50 + 32768
            // = 32818 (0x8032), and +300 gives 3000 (0x0BB8). Callers then take the high and low
            // bytes.
            float value = 0;
            // Convert.ToSingle parses with the current culture and throws on non-numeric text.
            // This method does not catch the exception, so in parSet it reaches the outer catch
            // and produces false.
            value = Convert.ToSingle(inputValue.Trim());
            float result = 0;
            if (value >= 0)
            {
                result = value * 10;
                return result;
            }
            else
            {
                result = Math.Abs(value * 10);
                result += 32768;
                return result;
            }
        }
//end the class
    }
//end the namespace
}
