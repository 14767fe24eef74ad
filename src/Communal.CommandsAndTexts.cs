/*
 * Builds fixed-layout 64-byte command frames for a device, formats reading times and durations for
 * display, overwrites a text file and converts between single characters and ASCII codes. Every
 * frame starts with 0x33 0xCC. Read and upload frames end their header with a one-byte sum of the
 * earlier header bytes at index 11. The write-config frame puts a two-byte sum at indexes 12 and
 * 13, followed by 0x55 0xAA. The helpers share no state except the datetype and timetype format
 * strings used by cellTimeStr.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace RC
{
    public partial class Communal
    {
        /// <summary>
        /// The time cell text of reading number: its date for the first reading and whenever the
        /// day differs from previousTime's, its time otherwise; " " for an unreadable time.
        /// </summary>
        static string cellTimeStr(string immediateTime, int number, string previousTime) 
        {
            // Any parse failure from Convert.ToDateTime, on either string, falls into the empty
            // catch, so a bad time gives the " " cell instead of an exception.
            try
            {
                DateTime dtime = Convert.ToDateTime(immediateTime);
                string retStr;
                // The first reading has nothing to compare against, so it always shows the full
                // date.
                if (number == 0)
                {
                    retStr = dtime.ToString(datetype);
                }
                else
                {
                    // previousTime is parsed only when number is nonzero, so on the first reading
                    // its content is never read.
                    DateTime ctime = Convert.ToDateTime(previousTime);
                    DateTime preday = ctime.Date;
                    DateTime currentday = dtime.Date;
                    // The whole date is compared, so a new month or year on the same day number
                    // also shows the date.
                    if (currentday != preday)
                    {
                        retStr = dtime.ToString(datetype);
                    }
                    else
                    {
                        // Same calendar day as the previous reading, so only the time of day is
                        // shown, using timetype.
                        retStr = dtime.ToString(timetype);
                    }
                }
                return retStr;
            }
            catch (Exception)
            { 
            }
            return " ";
        }

        /// <summary>
        /// totaltime is taken as whole seconds. For example, 90061 gives totaldays 1, h 1, m 1 and
        /// s 1, so the result is "1D 1H 1M 1S", or "1H 1M 1S" when isInterval is true. Integer
        /// division and % truncate toward zero, so a negative input gives negative parts.
        /// </summary>
        public static string timeStr(int  totaltime, bool isInterval)
        {
            int totaldays = totaltime / 3600 / 24;
            // Taking the remainder by a full day first keeps h in 0..23 for non-negative input,
            // leaving whole days to totaldays.
            int h = totaltime % (24 * 3600) / 3600;
            int m = totaltime % 3600 / 60;
            int s = totaltime % 3600 % 60;
            string str = string.Empty;
            
            // With isInterval the day count is left out of the text, so 90061 and 3661 both read
            // "1H 1M 1S".
            if (isInterval)//心跳记录间隔
            {
                str = h + "H " + m + "M " + s + "S";
            }
            else
            {
                str = totaldays + "D " + h + "H " + m + "M " + s + "S";
            }
               return str;
        }
        /// <summary>
        /// Read命令 13条
        /// </summary>
        /// <returns>13组 正确合成的命令</returns>
        public static List<byte[]> ReadParameterCommand()
        {
            // Builds 13 read frames. Frames 0-5 carry 0x03 in byte 4 and frames 6-12 carry 0x05.
            // Bytes 7-8 and 10 differ per frame; these are the positions where UpLoadCommand puts
            // its big-endian offset and length.
            List<byte[]> bytePara = new List<byte[]>(13);
            try
            {
                // a doubles as the list index, and the list holds exactly a frames at each step,
                // so Insert(a, ...) appends in order.
                for (int a = 0; a < 13; a++)
                {
                    byte[] byteP = new byte[64];
                    int byteSum = 0;
                    switch (a)
                    {
                        #region 读命令
                        case 0://带Accelerate 1-8
                            byteP[0] = 0x33;
                            byteP[1] = 0xCC;
                            byteP[2] = 0x00;
                            byteP[3] = 0x0c;
                            byteP[4] = 0x03;
                            byteP[5] = 0x00;
                            byteP[6] = 0x00;
                            byteP[7] = 0x00;
                            byteP[8] = 0x00;
                            byteP[9] = 0x00;
                            byteP[10] = 0x30;
                            break;
                        case 1: //温度 9- 22+22
                            byteP[0] = 0x33;
                            byteP[1] = 0xCC;
                            byteP[2] = 0x00;
                            byteP[3] = 0x0c;
                            byteP[4] = 0x03;
                            byteP[5] = 0x00;
                            byteP[6] = 0x00;
                            byteP[7] = 0x00;
                            byteP[8] = 0x30;
                            byteP[9] = 0x00;
                            byteP[10] = 0x30;
                            break;
                        case 2://带湿度 23-32+32
                            byteP[0] = 0x33;
                            byteP[1] = 0xCC;
                            byteP[2] = 0x00;
                            byteP[3] = 0x0c;
                            byteP[4] = 0x03;
                            byteP[5] = 0x00;
                            byteP[6] = 0x00;
                            byteP[7] = 0x00;
                            byteP[8] = 0x60;
                            byteP[9] = 0x00;
                            byteP[10] = 0x30;
                            break;
                        case 3://Parameter    33-48+16
                            byteP[0] = 0x33;
                            byteP[1] = 0xCC;
                            byteP[2] = 0x00;
                            byteP[3] = 0x0c;
                            byteP[4] = 0x03;
                            byteP[5] = 0x00;
                            byteP[6] = 0x00;
                            byteP[7] = 0x00;
                            byteP[8] = 0x70;
                            byteP[9] = 0x00;
                            byteP[10] = 0x10;
                            break;
                        case 4:
                            byteP[0] = 0x33;
                            byteP[1] = 0xCC;
                            byteP[2] = 0x00;
                            byteP[3] = 0x0c;
                            byteP[4] = 0x03;
                            byteP[5] = 0x00;
                            byteP[6] = 0x00;
                            byteP[7] = 0x00;
                            byteP[8] = 0x98;
                            byteP[9] = 0x00;
                            byteP[10] = 0x34;
                            break;
                        case 5: //参数头FormHead   65- 80+16 
                            byteP[0] = 0x33;
                            byteP[1] = 0xCC;
                            byteP[2] = 0x00;
                            byteP[3] = 0x0c;
                            byteP[4] = 0x03;
                            byteP[5] = 0x00;
                            byteP[6] = 0x00;
                            byteP[7] = 0x00;
                            byteP[8] = 0xCC;
                            byteP[9] = 0x00;
                            byteP[10] = 0x30;
                            break;
                        case 6://100  0x0204 4=0-512 2是p.accelerate
                            byteP[0] = 0x33;
                            byteP[1] = 0xCC;
                            byteP[2] = 0x00;
                            byteP[3] = 0x0c;
                            byteP[4] = 0x05;
                            byteP[5] = 0x00;
                            byteP[6] = 0x00;
                            byteP[7] = 0x00;
                            byteP[8] = 0x00;
                            byteP[9] = 0x00;
                            byteP[10] = 0x20;
                            break;
                        case 7:
                            byteP[0] = 0x33;
                            byteP[1] = 0xCC;
                            byteP[2] = 0x00;
                            byteP[3] = 0x0c;
                            byteP[4] = 0x05;
                            byteP[5] = 0x00;
                            byteP[6] = 0x00;
                            byteP[7] = 0x00;
                            byteP[8] = 0x70;
                            byteP[9] = 0x00;
                            byteP[10] = 0x10;
                            break;
                        case 8:
                            byteP[0] = 0x33;
                            byteP[1] = 0xCC;
                            byteP[2] = 0x00;
                            byteP[3] = 0x0c;
                            byteP[4] = 0x05;
                            byteP[5] = 0x00;
                            byteP[6] = 0x00;
                            byteP[7] = 0x00;
                            byteP[8] = 0x80;
                            byteP[9] = 0x00;
                            byteP[10] = 0x30;
                            break;
                        case 9:
                            byteP[0] = 0x33;
                            byteP[1] = 0xCC;
                            byteP[2] = 0x00;
                            byteP[3] = 0x0c;
                            byteP[4] = 0x05;
                            byteP[5] = 0x00;
                            byteP[6] = 0x00;
                            byteP[7] = 0x00;
                            byteP[8] = 0xB0;
                            byteP[9] = 0x00;
                            byteP[10] = 0x20;
                            break;
                        case 10:
                            byteP[0] = 0x33;
                            byteP[1] = 0xCC;
                            byteP[2] = 0x00;
                            byteP[3] = 0x0c;
                            byteP[4] = 0x05;
                            byteP[5] = 0x00;
                            byteP[6] = 0x00;
                            byteP[7] = 0x00;
                            byteP[8] = 0xD0;
                            byteP[9] = 0x00;
                            byteP[10] = 0x30;
                            break;
                        case 11:
                            byteP[0] = 0x33;
                            byteP[1] = 0xCC;
                            byteP[2] = 0x00;
                            byteP[3] = 0x0c;
                            byteP[4] = 0x05;
                            byteP[5] = 0x00;
                            byteP[6] = 0x00;
                            byteP[7] = 0x01;
                            byteP[8] = 0x10;
                            byteP[9] = 0x00;
                            byteP[10] = 0x20;
                            break;
                        case 12:
                            byteP[0] = 0x33;
                            byteP[1] = 0xCC;
                            byteP[2] = 0x00;
                            byteP[3] = 0x0c;
                            byteP[4] = 0x05;
                            byteP[5] = 0x00;
                            byteP[6] = 0x00;
                            byteP[7] = 0x01;
                            byteP[8] = 0x40;
                            byteP[9] = 0x00;
                            byteP[10] = 0x30;
                            break;
                        #endregion
                    }
                    // The checksum is the plain sum of bytes 0 to 10, cut to its low 8 bits. For
                    // frame 0: 0x33+0xCC+0x0c+0x03+0x30 = 318, which is stored as 0x3E.
                    for (int i = 0; i < 11; i++)
                    {
                        byteSum += byteP[i];
                    }
                    byteP[11] = (byte)byteSum;
                    for (int j = 12; j <= 63; j++)
                    {
                        byteP[j] = 0x00;
                    }
                    bytePara.Insert(a, byteP);
                }
                return bytePara;
            }
            catch (Exception)
            {
                // On an exception the caller gets whatever frames were already inserted, which may
                // be fewer than 13.
                return bytePara;
            }
        }
        /// <summary>
        /// Builds one upload request. Byte 6 is the low byte of upPacketNumber. Bytes 7-8 hold
        /// upPacketNumber*6 big-endian and bytes 9-10 hold len big-endian. The (UInt16) casts keep
        /// only the low 16 bits, so larger values wrap.
        /// </summary>
        public static byte[] UpLoadCommand(int upPacketNumber, int len)
        {
            int j = upPacketNumber * 6;
            int byteSum = 0;
            byte[] byteW = new byte[64];
            byteW[0] = 0x33;
            byteW[1] = 0xCC;
            byteW[2] = 0x00;
            byteW[3] = 0x0c;
            byteW[4] = 0x01;
            byteW[5] = 0x00;
            byteW[6] = (byte)upPacketNumber;
            byteW[7] = (byte)((UInt16)j >> 8);
            byteW[8] = (byte)j;
            byteW[9] = (byte)((UInt16)len >> 8);
            byteW[10] = (byte)len;
            // byteW[11] is still 0 when summed, so the loop bounds of 0..11 give the same result
            // as summing 0..10. For upPacketNumber 3 and len 0x30:
            // 0x33+0xCC+0x0c+0x01+0x03+0x12+0x30 = 337, which is stored as 0x51.
            for (int i = 0; i < 12; i++)
            {
                byteSum += byteW[i];
            }
            byteW[11] = (byte)byteSum;
            return byteW;
        }
        /// <summary>
        /// 写命令DB
        /// </summary>
        /// <returns></returns>
        public static byte[] WriteConfigCommand()
        {
            // Uses a different layout from the read and upload frames. Byte 2 is 0x01 instead of
            // 0x00, the sum covers bytes 2 to 11 only and is stored as two bytes, and 0x55 0xAA
            // follows. No input varies, so every call returns the same frame.
            byte[] byteW = new byte[64];
            int byteSum = 0;
            byteW[0] =0x33;
            byteW[1] =0xCC;
            byteW[2] =0x01;
            byteW[3] =0x01;
            byteW[4] =0x04;
            byteW[5] =0;
            byteW[6] =0;
            byteW[7] =0;
            byteW[8] =0;
            byteW[9] =0x10;
            byteW[10] =0;
            byteW[11] = 0;
            // The sum here is 0x01+0x01+0x04+0x10 = 22, so byte 12 becomes 0x00 and byte 13
            // becomes 0x16.
            for (int i = 2; i < 12; i++)
            {
                byteSum += byteW[i];
            }
            // The (short) cast and shift give the high byte. Only the low 8 bits of each part fit
            // in a byte.
            byteW[12] = (byte)((short)byteSum >> 8);
            byteW[13] = (byte)byteSum;
            byteW[14] = 0x55;
            byteW[15] = 0xAA;
            for (int i = 16; i < 64;i++ )
            {
                byteW[i] = 0x00;
            }
            return byteW;
        }
        #region 写Txt文件
          /// <summary>
          /// Replaces the whole content of Value.txt in the application's startup folder with
          /// value; nothing is appended. When the file exists it is opened with append set to
          /// false, which truncates it; otherwise File.CreateText makes a new one.
          /// </summary>
          public static void writeTxt(string value)
        {
            StreamWriter sw;
            if (File.Exists(Application.StartupPath + "\\Value.txt"))
            {
                sw = new StreamWriter(Application.StartupPath + "\\Value.txt", false);
                sw.Write(value);
                sw.Close();
            }
            else
            {
                // The using block disposes the writer even if Write throws. The explicit Close
                // before that is harmless because disposing an already closed writer does nothing
                // more.
                using (sw = File.CreateText(Application.StartupPath + "\\Value.txt"))
                {
                    sw.Write(value);
                    sw.Close();
                }
            }
        }
        //ASCII码转换成对应的字符
        public static string AscIIToChr(int asciiCode)
        {
            // ASCIIEncoding decodes bytes 0 to 127 to their characters, and by default any byte
            // from 128 to 255 becomes "?". So 65 gives "A" and 200 gives "?".
            if (asciiCode >= 0 && asciiCode <= 255)
            {
                ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                byte[] byteArray = new byte[] { (byte)asciiCode };
                string strCharacter = asciiEncoding.GetString(byteArray);
                return (strCharacter);
            }
            else
            {
                // Codes outside 0..255 throw a plain Exception whose message comes from
                // Language.LNG_AsciiNotValid.
                throw new Exception(Language.LNG_AsciiNotValid);
            }
        }

        #endregion
        //对应字符转换成ASCII码
        public static int ChrToAscII(string character)
        {
            // Length counts UTF-16 code units, so only a single unit passes. An empty string or a
            // longer one throws, and a null string fails at .Length before the check.
            if (character.Length == 1)
            {
                ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                // ASCIIEncoding replaces any character above 127 with "?" by default, so a
                // non-ASCII character such as "é" returns 63, not its own code.
                int intAsciiCode = asciiEncoding.GetBytes(character)[0];
                return (intAsciiCode);
            }
            else
            {
                throw new Exception(Language.LNG_CharacterNotValid);
            }
        }
    }
}
