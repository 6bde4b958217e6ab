/*
 * Drives a receipt printer and its cash drawer. OpenDoor sends the drawer pulse command,
 * PrintBill_USB_LPT and PrintSave_USB_LPT send a receipt or a hold ticket, and GetPrintString with
 * its two padding helpers builds the receipt text from a JObject holding Master and Detail arrays.
 * Each sending method picks its path by the first three characters of the port name: a name
 * starting with LPT is opened with CreateFile and written through a FileStream, and any other name
 * goes to ZQPrint.SendData together with a byte count. Both paths encode text with
 * Encoding.Default, so double-byte text yields more bytes than characters. The three sending
 * methods catch every exception and show its message through BzMsg.ShowErr instead of passing it
 * on.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using ZalraNix;
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using Pin.WinForm;

namespace RetailSale
{
    public class BzM
    {
        /// <summary>
        /// 两个常量来进行端口读写操作
        /// </summary>
        private const int GENERIC_READ = unchecked((int)0x80000000);
        private const int GENERIC_WRITE = 0x40000000;
        /// <summary>
        /// OPEN_EXISTING makes CreateFile fail with an invalid handle when the port device is
        /// absent, instead of creating a file of that name.
        /// </summary>
        private const int OPEN_EXISTING = 3;

        /// <summary>
        /// 定义API函数，CreateFile是"Kernel32"文件中的API函数,用来创建或打开指定的文件、串口等
        /// 借助非托管代码的函数来操作端口
        /// </summary>
        /// <param name="lpFileName"></param>
        /// <param name="dwDesiredAccess"></param>
        /// <param name="dwShareMode"></param>
        /// <param name="lpSecurityAttributes"></param>
        /// <param name="dwCreationDisposition"></param>
        /// <param name="dwFlagsAndAttributes"></param>
        /// <param name="hTemplateFile"></param>
        /// <returns></returns>
        [DllImport("kernel32", EntryPoint = "CreateFileA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr CreateFile(
              string lpFileName,
              int dwDesiredAccess,
              int dwShareMode,
              int lpSecurityAttributes,
              int dwCreationDisposition,
              int dwFlagsAndAttributes,
              int hTemplateFile
              );
        
        /// <summary>
        /// 关闭一个打开的文件，如串口。
        /// </summary>
        /// <param name="hObject"></param>
        /// <returns></returns>
        [DllImport("kernel32", EntryPoint = "CloseHandle", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)] //关闭一个内核对象。其中包括文件、文件映射、进程、线程、安全和同步对象等。
        public static extern int CloseHandle(
              int hObject  //所要关闭对象的句柄
              );
        /// <summary>
        /// Holds the result of the last CloseHandle call; the Win32 function returns nonzero when
        /// the handle was closed.
        /// </summary>
        int retval;
        /// <summary>
        /// Sends the drawer pulse to BzModule.PrintPort, either directly to an LPT device or
        /// through ZQPrint for any other port name.
        /// </summary>
        public void OpenDoor()
        {
            try
            {
                // A port name that is null or shorter than three characters throws here, and the
                // catch at the end shows that message.
                if (BzModule.PrintPort.Substring(0, 3) == "LPT")
                {
                    IntPtr handle;
                    // Share mode 0 opens the port exclusively, so the open fails with -1 while
                    // another handle to the same port is still open.
                    handle = CreateFile(BzModule.PrintPort, GENERIC_WRITE, 0, 0, OPEN_EXISTING, 0, 0);

                    if (handle.ToInt32() == (-1))
                    {
                        throw new Exception("没有连接打印机或者打印机端口不是" + BzModule.PrintPort);
                    }

                    // ownsHandle is false, so closing the stream leaves the native handle open;
                    // only the CloseHandle call in the finally block releases it.
                    FileStream fs = new FileStream(handle, FileAccess.Write, false);
                    try
                    {
                        StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                        // With AutoFlush off the command characters stay buffered and go out
                        // together at Flush.
                        sw.AutoFlush = false;

                        // ESC followed by 'p' and three parameter bytes is the ESC/POS command
                        // that pulses the cash drawer connector.
                        sw.Write((char)(0X1b));//27
                        sw.Write('p');
                        sw.Write((char)(0));
                        sw.Write((char)(0x3C));
                        sw.Write((char)(0xff));                    

                        sw.Flush();
                        sw.Close();
                        fs.Close();
                    }
                    finally
                    {
                        // Closing the handle releases the exclusive open, also when the write
                        // throws; skipping it would make the next CreateFile on this port fail.
                        retval = CloseHandle(handle.ToInt32());
                    }
                }
                else
                {
                    long lngSize;
                    string Str;

                    //获取端口配置能力
                    ZQPrint.GetCOMMax();
                    ZQPrint.GetLPTMax();
                    ZQPrint.GetUSBPort();

                    //发送命令
                    Str = (((Char)(0x1b)).ToString() + ((Char)(0x70)).ToString() + ((Char)(0)).ToString() + ((Char)(10)).ToString() + ((Char)(10)).ToString());
                    //发送脉冲信号打开机器
                    lngSize = (System.Text.Encoding.Default.GetByteCount(Str));
                    // The length passed is the encoded byte count from Encoding.Default, not
                    // Str.Length.
                    ZQPrint.SendData(BzModule.PrintPort, Str, (int)lngSize);
                }
            }
            catch (Exception ex)
            {
                BzMsg.ShowErr(ex.Message);
            }
        }

        /// <summary>
        /// 打印结账单
        /// </summary>
        /// <param name="json">单据数据，包含Master与Detail</param>
        /// <param name="PrintPort">端口号</param>
        /// <param name="IsRepeat">是否重复打印</param>
        /// <param name="IsNoDetail">是否不打印明细</param>
        public void PrintBill_USB_LPT(JObject json, string PrintPort, bool IsRepeat = false,bool IsNoDetail = false)
        {
            string PrintData = "";
            long lngSize;
            try
            {
                // GetPrintString returns the receipt text typed as object, and Convert.ToString
                // turns it back into a string; missing Master or Detail data throws inside it and
                // ends in the catch below.
                PrintData = Convert.ToString(GetPrintString(json, IsRepeat,IsNoDetail));

                if (string.IsNullOrEmpty(PrintData)) { throw new Exception("未找到打印数据"); }

                // Same port split as OpenDoor: an LPT name is written through CreateFile and a
                // FileStream, any other name goes through ZQPrint.
                if (PrintPort.Substring(0, 3) == "LPT")
                {
                    IntPtr handle;
                    handle = CreateFile(PrintPort, GENERIC_WRITE, 0, 0, OPEN_EXISTING, 0, 0);

                    if (handle.ToInt32() == (-1))
                    {
                        throw new Exception("没有连接打印机或者打印机端口不是" + PrintPort);
                    }

                    // As in OpenDoor, the stream does not own the handle, so the finally block has
                    // to release it after the stream is closed.
                    FileStream fs = new FileStream(handle, FileAccess.Write, false);
                    try
                    {
                        StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                        sw.AutoFlush = false;
                        sw.Write(PrintData);
                        sw.Flush();
                        sw.Close();
                        fs.Close();
                    }
                    finally
                    {
                        retval = CloseHandle(handle.ToInt32());
                    }
                }
                else
                {
                    //获取端口
                    ZQPrint.GetUSBPort();
                    // The count is in the ANSI code page, so in a double-byte code page two
                    // Chinese characters plus CR LF give 2*2 + 2 = 6 bytes.
                    lngSize = ( Encoding.Default.GetByteCount(PrintData));
                    ZQPrint.SendData(PrintPort, PrintData, (int)lngSize);
                }
            }
            catch (Exception ex)
            {
                BzMsg.ShowErr(ex.Message);
            }
        }

        /// <summary>
        /// LPT端口打印保存单
        /// </summary>
        /// <param name="SaveId">保存流水Id</param>
        /// <param name="PrintPort">端口</param>
        public void PrintSave_USB_LPT(int SaveId, string PrintPort)
        {
            string PrintData = "";
            long lngSize;
            try
            {
                // The hold ticket has three spacer lines, a caption, the SaveId, then three more
                // spacer lines, and it needs no JSON data.
                PrintData = "          \r\n";
                PrintData += "          \r\n";
                PrintData += "          \r\n";
                PrintData += "您的交易暂存号:\r\n";
                PrintData += SaveId.ToString() + "\r\n";
                PrintData += "          \r\n";
                PrintData += "          \r\n";
                PrintData += "          \r\n";

                if (string.IsNullOrEmpty(PrintData))
                { throw new Exception("未找到打印数据"); }

                // A port name shorter than three characters throws here and is reported through
                // the catch, like the other sending methods.
                if (PrintPort.Substring(0, 3) == "LPT")
                {
                    IntPtr handle;
                    handle = CreateFile(PrintPort, GENERIC_WRITE, 0, 0, OPEN_EXISTING, 0, 0);

                    if (handle.ToInt32() == (-1))
                    {
                        throw new Exception("没有连接打印机或者打印机端口不是" + PrintPort);
                    }

                    FileStream fs = new FileStream(handle, FileAccess.Write, false);
                    try
                    {
                        StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                        sw.AutoFlush = false;
                        sw.Write(PrintData);
                        sw.Flush();
                        sw.Close();
                        fs.Close();
                    }
                    finally
                    {
                        retval = CloseHandle(handle.ToInt32());
                    }
                }
                else
                {
                    //获取端口
                    ZQPrint.GetUSBPort();
                    lngSize = Encoding.Default.GetByteCount(PrintData);
                    ZQPrint.SendData(PrintPort, PrintData, (int)lngSize);
                }
            }
            catch (Exception ex)
            {
                BzMsg.ShowErr(ex.Message);
            }
        }

        /// <summary>
        /// 小票机打印
        /// </summary>
        /// <param name="json">单据数据，包含Master与Detail</param>
        /// <param name="IsRepeat">是否重复打印</param>
        /// <param name="IsNoDetail">是否不打印明细</param>
        /// <returns></returns>
        public object GetPrintString(JObject json, bool IsRepeat = false,bool IsNoDetail = false)
        {
            // Running total of the rounded line subtotals; it is printed as both the total and the
            // amount received.
            double mbTSum = 0;
            string vstrPrintData = "";
            double mfRPrice = 0;
            double mfPrice = 0;
            double mfQty = 0;
            string mstrQty = "";
            string mstrP = "";
            string mstrPrice = "";
            double lngPriceSum = 0;           

            vstrPrintData += "          \r\n";
            vstrPrintData += "          \r\n";
            // Title width 27: a six-character store name gets nine dashes on each side (see
            // ConvtStrStorename).
            vstrPrintData += ConvtStrStorename(json["Master"][0].Value<string>("StoreName"), 27, true) + "\r\n";
            // IsRepeat only adds a marker line under the title; the rest of the ticket is the
            // same.
            if (IsRepeat)
            {
                vstrPrintData += "重复打印 \r\n";
            }
            vstrPrintData += "      \r\n";            
            vstrPrintData += json["Master"][0].Value<string>("FormNumber") + "\r\n";            

            //打印明细
            if (!IsNoDetail)
            {
                vstrPrintData += "品名      规格     单位\r\n";
                vstrPrintData += "数量      单价     小计\r\n";                
                vstrPrintData += "批号        生产企业    \r\n";
                vstrPrintData += "------------------------------\r\n";
                // Each Detail row is changed in place: the padded PName, Model, Batch and
                // FromPlace values replace the originals in the caller's JObject.
                foreach (JToken Row in json["Detail"])
                {
                    mfQty = Convert.ToDouble(Row["Quantity"]);
                    mfRPrice = Convert.ToDouble(Row["RPrice"]);                
                    mstrPrice = Convert.ToString(Row["TaxPrice"]);
                    lngPriceSum = lngPriceSum + (mfRPrice - double.Parse(mstrPrice)) * mfQty;
                    // Format 0.00## keeps two to four decimals, e.g. 12.34567 becomes 12.3457 and
                    // 5 becomes 5.00, and the total adds these rounded strings.
                    mstrP = string.Format("{0:0.00##}", Convert.ToDouble(Row["TaxTotal"]));
                    mbTSum += double.Parse(mstrP);
                    // A missing field reads as null, which Convert.ToString turns into an empty
                    // string that ConvtStr then pads to full width with spaces.
                    Row["PName"] = ConvtStr(Convert.ToString(Row["PName"]), 9, true); 
                    Row["Model"] = ConvtStr(Convert.ToString(Row["Model"]), 4, true);
                    mstrQty = string.Format("{0:0.###}", Convert.ToDouble(Row["Quantity"]));
                    // Quantity 2.5 prints as "2.5" padded to 13 characters, so the price column
                    // always starts at the same position.
                    mstrQty = ConvtStr(mstrQty, 13, true);
                    // A formatted price longer than six characters is cut, e.g. 123.4567 prints as
                    // 123.45.
                    mstrPrice = ConvtStr(string.Format("{0:0.00##}", Convert.ToDouble(Row["TaxPrice"])), 6, true);
                    Row["Batch"] = ConvtStr(Convert.ToString(Row["Batch"]), 12, true);
                    Row["FromPlace"] = ConvtStr(Convert.ToString(Row["FromPlace"]), 20, true);
                    
                    vstrPrintData += Row["PName"].ToString() + "  " + Convert.ToString(Row["Model"]) + "  " + Convert.ToString(Row["BaseUnit"]) + "\r\n";
                    // Layout: 13-character quantity, 6-character price, two spaces, then the
                    // unpadded subtotal.
                    vstrPrintData += mstrQty + mstrPrice + "  " + mstrP + "\r\n";
                    // Batch (12 characters) and FromPlace (20 characters) share one line, so no
                    // line break follows the batch.
                    vstrPrintData += Convert.ToString(Row["Batch"]);
                    vstrPrintData += Row["FromPlace"]?.ToString() + "\r\n";
                }
                vstrPrintData += "------------------------------\r\n";
            }
            else
            {
                // Without detail lines the total comes from the Master TaxSum field instead of
                // being summed from the rows.
                mbTSum = Convert.ToDouble(json["Master"][0].Value<string>("TaxSum"));
            }
            //打印汇总
         
            vstrPrintData += "          \r\n";
            vstrPrintData += "合       计: " + string.Format("{0:0.00}", mbTSum) + "\r\n";
            // Received is printed as the total and change as 0.00, whatever was actually paid.
            vstrPrintData += "收       款:" + string.Format("{0:0.00}", mbTSum) + "\r\n";
            vstrPrintData += "找       零:" + string.Format("{0:0.00}", 0) + "\r\n";            
            vstrPrintData += "          \r\n";
            vstrPrintData += "祝您身体健康！\r\n";
            vstrPrintData += "除药品质量原因外，药品一经售出不得退换。\r\n";            
            // Value<string> gives null for a missing Address or Telephone, and string
            // concatenation prints that as nothing.
            vstrPrintData += "店址：" + json["Master"][0].Value<string>("Address") + "\r\n";
            vstrPrintData += "联系电话：" + json["Master"][0].Value<string>("Telephone") + "\r\n";
            vstrPrintData += "          \r\n";
            vstrPrintData += "          \r\n";
            vstrPrintData += "          \r\n";
            vstrPrintData += "          \r\n";
            vstrPrintData += "          \r\n";

            return vstrPrintData;
        }

        /// <summary>
        /// 字符串转换，截取固定长度[大号字体专用格式]
        /// </summary>
        /// <param name="str">传入字符串</param>
        /// <param name="IntLen">要截取限定的长度</param>
        public string ConvtStr(string str, int IntLen, bool BORl = true)
        {
            // A null str throws here; callers pass Convert.ToString results, which are never null.
            if (str.Length < IntLen)
            {
                // Shorter strings are padded with spaces to exactly IntLen characters.
                for (; str.Length < IntLen; )
                {
                    str = str + " ";
                }
            }
            else
            {
                // Strings at least IntLen long are cut by character count, so each character
                // counts as one column regardless of its printed width.
                str = str.Substring(0, IntLen);
            }
            return str;
        }

        /// <summary>
        /// 小票标题
        /// </summary>
        /// <param name="IntLen">长度</param>
        public string ConvtStrStorename(string str, int IntLen, bool BORl = true)
        {
            //计算两侧填充长度
            int num = Convert.ToInt32((IntLen - str.Length * 2) / 2.0);

            string rst = "";
            
            // The loop runs num + 1 times, and Length * 2 counts each character as two columns.
            // For width 27 and a 6-character name, (27 - 12) / 2.0 = 7.5, Convert.ToInt32 rounds
            // to even giving 8, so 9 dashes per side; a 15-character name gives -1.5, which rounds
            // to -2, so no dashes.
            for (int i = 0; i <= num; i++)
            {
                rst += "-";
            }
            
            return rst + str + rst;
        }



    }
}
