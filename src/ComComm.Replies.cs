/*
 * Parses the logger's replies as they arrive on sp1. Each DataReceived event appends the waiting
 * bytes to the static buffer. The static task, set by the sending method just before it writes,
 * decides which reply the accumulated bytes are tested for. A recognised reply only sets a flag or
 * fills a field, and the sending methods poll those after sleeping, so the two sides meet only
 * through this shared state. Senders clear buffer before each write, so every test reads its reply
 * from index 0.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace RC
{
    public partial class Comm
    {
        /// <summary>
        /// SerialPort raises this event on a secondary thread, so every flag written here is read
        /// by a method on another thread that is sleeping in its retry loop.
        /// </summary>
        private void comm_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                int count = sp1.BytesToRead;
                Byte[] readBuffer = new Byte[count];
                // received_count keeps growing for the life of the object; no send resets it.
                received_count += count;
                sp1.Read(readBuffer, 0, count);
                buffer.AddRange(readBuffer);
                // A task value outside 1 to 10 still stores the bytes but tests nothing.
                switch (task)
                {
                    case 1:// 校验连接上位机校验数据
                        // Short acknowledgements (tasks 1, 3, 4, 5, 8 and 9) are accepted once at
                        // least three bytes are in and the second byte equals the expected reply
                        // code; no checksum is tested for them.
                        if (buffer.Count >= 3 && buffer[1] == 0xa5)
                        {
                            IsHands = true;
                        }
                        break;
                    case 2://自动检测校验
                        int bufferChangeData;
                        // oldOrNewRC4 is Connection's attempt number, 1 to 3. The first two
                        // attempts expect a 160-byte block with its checksum at index 159; the
                        // third expects 154 bytes, with the checksum at 153 summed over indices 0
                        // to 152.
                        if (oldOrNewRC4 < 3)
                        {
                            bufferChangeData = 0;
                        }
                        else
                        {
                            bufferChangeData = 6;
                        }
                        if (buffer.Count >= 160 - bufferChangeData)
                        {
                            int sum = 0;
                            for (int i = 0; i <= 158 - bufferChangeData; i++)
                            {
                                sum = sum + buffer[i];
                            }
                            // The checksum is the low byte of the sum of all earlier bytes, so a
                            // sum of 0x1234 must be matched by 0x34. The block must also start
                            // with 0x55.
                            if (buffer[159 - bufferChangeData] == sum % 256 && buffer[0] == 0x55)
                            {
                                isconnection = true;
                                // property takes the whole buffer, which can be longer than the
                                // expected length if more bytes came in; while task stays 2, each
                                // later event repeats the copy.
                                property = new byte[buffer.Count];
                                for (int i = 0; i < property.Length; i++)
                                {
                                    property[i] = 0;
                                }
                                buffer.CopyTo(property);
                            }
                        }
                        break;
                    case 3://设置参数校验
                        if (buffer.Count >= 3 && buffer[1] == 0xa0)
                        {
                            IsParameter = true;
                        }
                        break;
                    case 4://校验设置时钟
                        if (buffer.Count >= 3 && buffer[1] == 0xa3)
                        {
                            IsClock = true;
                        }
                        break;
                    case 5://设置用户信息校验
                        if (buffer.Count >= 3 && buffer[1] == 0xab)
                        {
                            IsUser = true;
                        }
                        break;
                    case 6://校验数据总量
                        // The count reply is 11 bytes, with its checksum at index 10 over bytes 0
                        // to 9.
                        if (buffer.Count >= 11)
                        {
                            int sum = 0;
                            for (int i = 0; i <= 9; i++)
                            {
                                sum = sum + buffer[i];
                            }
                            if (buffer[10] == sum % 256)
                            {
                                IsDataSum = true;
                                //收到总包数据数量，100条一包，1包20条的，或者每包数据位数不一样，都是计算之后才算出来的。
                                dataRecordTotal = buffer[1] * 256 + buffer[2];
                                dataSum = dataRecordTotal;
                                dataPacketTotal = (buffer[1] * 256 + buffer[2]) / dataPacketLen;
                                lastPacketLen = (buffer[1] * 256 + buffer[2]) % dataPacketLen;
                                if (lastPacketLen > 0)
                                {
                                    dataPacketTotal = dataPacketTotal + 1;//如果还有剩余数据，则把数据分完最后一包
                                }
                                dataPacketSum = dataPacketTotal;
                                // A fresh packetReceived array, packet index 0, a cleared
                                // upDataStop and an empty receivedData form the state that upload
                                // then walks through.
                                packetReceived = new bool[dataPacketTotal];
                                for (int i = 0; i < dataPacketTotal; i++)
                                {
                                    packetReceived[i] = false;
                                }
                                upPacketIdNow = 0;
                                //数据批次初始化，重新找开始
                                upDataStop = false;
                                receivedData.Clear();
                            }
                        }
                        break;
                    case 7://请求某一个包的数据校验数据
                        int nowData = 0;
                        // With zero records, or once the index has passed the last packet, nothing
                        // is accepted here.
                        if (upPacketIdNow < dataPacketTotal)
                        {
                            // The expected size is records times dataLen plus two bytes. With
                            // dataPacketLen 100 and dataLen 2, a full packet is 202 bytes and a
                            // last packet of 50 records is 102.
                            if ((upPacketIdNow == dataPacketTotal - 1) & (lastPacketLen > 0))
                            {
                                nowPacketlen = lastPacketLen * dataLen + 2;
                            }
                            else
                            {
                                nowPacketlen = dataPacketLen * dataLen + 2;
                            }
                            // The count must equal the expected size exactly, so the test succeeds
                            // on the event that brings the final byte and on no earlier partial
                            // chunk.
                            if (buffer.Count == nowPacketlen)
                            {
                                byte[] myBuffer = new byte[nowPacketlen];
                                buffer.CopyTo(myBuffer);
                                // The sum runs over every byte except the last, which holds the
                                // checksum.
                                for (int i = 0; i <= nowPacketlen - 2; i++)
                                {
                                    nowData = nowData + myBuffer[i];
                                }
                                if (myBuffer[nowPacketlen - 1] == nowData % 256)
                                {//采集器存储限制最大2048条数据
                                    // Marking the slot lets upload move to the next index; the
                                    // packet is stored whole, including its checksum byte.
                                    packetReceived[upPacketIdNow] = true;
                                    receivedData.Add(myBuffer);
                                    if (upPacketIdNow >= dataPacketTotal - 1)
                                    {//已经发送完成所有请求，结束读取
                                        //停止读取
                                        upDataStop = true;
                                    }
                                    // The port is closed after each good packet, and upcommand
                                    // reopens it for the next request.
                                    if (sp1.IsOpen)
                                    {
                                        sp1.Close();
                                    }
                                }
                            }
                        }
                        break;
                    case 8://设置编码
                        if (buffer.Count >= 3 && buffer[1] == 0xa7)
                        {
                            IsId = true;
                        }
                        break;
                    case 9://设置停止
                        if (buffer.Count >= 3 && buffer[1] == 0xaa)
                        {
                            StopRecord = true;
                        }
                        break;
                    case 10://校验上位机是否连通
                        // Uses the same scheme as task 2 for the extra block: 100 bytes, a leading
                        // 0x55, and a checksum at index 99 over bytes 0 to 98. The block is copied
                        // into PropertyAccessorial for Connection to append.
                        if (buffer.Count >= 100)
                        {
                            int sum = 0;
                            for (int i = 0; i < 99; i++)
                            {
                                sum = sum + buffer[i];
                            }
                            if (buffer[99] == sum % 256 && buffer[0] == 0x55)
                            {
                                isConnectionRC61 = true;
                                PropertyAccessorial = new byte[buffer.Count];
                                for (int i = 0; i < PropertyAccessorial.Length; i++)
                                {
                                    PropertyAccessorial[i] = 0;
                                }
                                buffer.CopyTo(PropertyAccessorial);
                            }
                        }
                        break;
                }
            }
            catch (Exception)
            {
                // A failure during a count or packet read ends the download by setting upDataStop,
                // and the one-second sleep holds this event thread before the port is closed.
                if (task == 6 || task == 7)
                {
                    MessageBox.Show(Language.LNG_UploadFaild);
                    upDataStop = true;
                    System.Threading.Thread.Sleep(1000);
                }
                try
                {
                    if (sp1.IsOpen)
                    {
                        sp1.Close();
                    }
                }
                catch (Exception) { }
            }
        }
    }
}
