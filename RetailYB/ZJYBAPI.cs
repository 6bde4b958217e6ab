/*
 * Wraps a regional medical-insurance gateway for a retail program. PostData signs a JSON body with
 * a native SM3 HMAC routine, posts it to ApiUrl plus a path that GetUrl picks from a transaction
 * code, and returns the reply text. Code 9102 differs: its binary reply is saved as a zip under a
 * month folder, handed to BzFile.DoUpLoad with FileServiceUrl, and an empty string is returned.
 * Two other native calls read an insurance card and query an electronic code through a scanner,
 * each returning the device reply parsed as a JObject. The base URLs come from
 * Config/YBConfig.json, and a locked counter names the downloaded files.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Pin.WinForm;
using Newtonsoft.Json.Linq;

namespace RetailYB
{
    /// <summary>
    /// Static class whose state lives in static fields, so every caller shares the same endpoints,
    /// upload target and file counter.
    /// </summary>
    public static class ZJYBAPI
    {
        /// <summary>
        /// Insurance addresses come from Config/YBConfig.json beside the program; the fixed
        /// addresses are only the fallback when the file has no such key.
        /// </summary>
        public static readonly string ApiUrl = Setting("ApiUrl", "http://10.249.83.128:80");
        public static readonly string NationEcTranUrl = Setting("NationEcTranUrl", "http://10.249.81.107/localcfc/api/hsecfc/localQrCodeQuery");

        /// <summary>
        /// Reads the config file again on each call. Value&lt;string&gt; yields null for an absent
        /// key, and both null and "" select the fallback, so a key written as "ApiUrl": "" still
        /// gives the built-in address.
        /// </summary>
        private static string Setting(string name, string fallback)
        {
            string value = BzJson.ReadJson(System.Windows.Forms.Application.StartupPath + "/Config/YBConfig.json").Value<string>(name);
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        #region 读卡器--加解密API
        /// <summary>
        /// Text is passed as byte arrays ending in "\0" so the native side sees terminated strings.
        /// Results are written into a buffer the caller allocates, which must be large enough for
        /// the reply.
        /// </summary>
        [DllImport("CardReaderDLL.dll", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int ZJ_Hmac_SM3(Byte[] key, Byte[] secret, Byte[] unix_timestamp, Byte[] request_body, Byte[] outMsg);

        [DllImport("CardReaderDLL.dll", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int ZJ_ReadCardInfo_NoPin(Byte[] reader_type, Byte[] outMsg);

        //扫码枪

        [DllImport("NationECCode.dll", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern string NationEcTrans(Byte[] strUrl, Byte[] InData,Byte[] OutData);

        /// <summary>
        /// lockObj serialises access to Listnum so that two threads cannot read the same increment.
        /// </summary>
        private static object lockObj = new object();
        private static int Listnum = 0;
        /// <summary>
        /// Builds a name from the local time to the second plus a counter that runs from 1 to
        /// 99999; the call after 99999 restarts at 1. The counter is padded to at least four
        /// digits: the 7th call gives "yyyyMMddHHmmss" followed by "0007", and the 12345th gives
        /// "…12345".
        /// </summary>
        private static string GetUniqueNumber()
        {
            lock (lockObj)
            {
                Listnum++;
                if (Listnum == 100000)
                {
                    Listnum = 1;
                }
                DateTime nowTime = DateTime.Now;
                return nowTime.ToString("yyyyMMddHHmmss") + Listnum.ToString().PadLeft(4, '0');
            }
        }

        /// <summary>
        /// Signs postData with InstKey and InstSecret through the native HMAC, using "0" as the
        /// timestamp. It sends the key and signature as x-ca-key and x-ca-signature headers and
        /// posts to the path for ApplyCode. WebClient throws a WebException on a failed or
        /// non-success response, and nothing here catches it.
        /// </summary>
        public static string PostData(string InstKey, string InstSecret, string ApplyCode, string postData)
        {
            // The DLL writes the signature into this 75-byte buffer. The whole buffer is then
            // decoded with the system ANSI code page and used as the header value.
            Byte[] outMsg = new Byte[75];
            // The body is signed as UTF-8, the same encoding as the bytes posted below, so the
            // signature covers exactly the data that is sent.
            ZJ_Hmac_SM3(Encoding.Default.GetBytes(InstKey + "\0"), Encoding.Default.GetBytes(InstSecret + "\0"), Encoding.Default.GetBytes("0\0"), Encoding.UTF8.GetBytes(postData + "\0"), outMsg);
            // For a code GetUrl does not know, the path is "" and the request goes to ApiUrl
            // itself.
            var serviceUrl = ApiUrl + GetUrl(ApplyCode);
            var sign = Encoding.Default.GetString(outMsg);

            byte[] pData = System.Text.Encoding.UTF8.GetBytes(postData);
            using (WebClient webClient = new WebClient())
            {
                webClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                webClient.Headers[HttpRequestHeader.Accept] = "application/json";
                webClient.Headers.Add("x-ca-key", InstKey);
                webClient.Headers.Add("x-ca-signature", sign);
              
                var buffer = webClient.UploadData(serviceUrl, "POST", pData);

                // For 9102 the reply is binary. It is written to disk and uploaded rather than
                // decoded, and the caller receives "".
                if (ApplyCode == "9102")
                {
                    var rq = DateTime.Now.ToString("yyyy-MM");
                    // The folder is named after the current month, for example "2024-05", under
                    // the process's current directory rather than the program's startup path.
                    var path = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), rq);
                    if (!System.IO.Directory.Exists(path))
                    {
                        System.IO.Directory.CreateDirectory(path);
                    }
                    var file = System.IO.Path.Combine(path, GetUniqueNumber() + ".zip");
                    // Deleting an existing file first is needed because FileMode.CreateNew throws
                    // an IOException when the file exists.
                    if (System.IO.File.Exists(file))
                    {
                        System.IO.File.Delete(file);
                    }
                   
                    System.IO.FileStream fs = new System.IO.FileStream(file, System.IO.FileMode.CreateNew);
                    System.IO.BinaryWriter w = new System.IO.BinaryWriter(fs);
                    w.Write(buffer, 0, buffer.Length);
                    w.Close();
                    fs.Close();
                    // The upload target is the static FileServiceUrl, and 8 * 1024 * 1024 =
                    // 8388608 is passed as the size argument. The empty callback discards whatever
                    // messages DoUpLoad reports.
                    BzFile.DoUpLoad(file, FileServiceUrl, "智慧医保", 8 * 1024 * 1024, (msg) => { });                    
                    return "";                   
                }
                else
                    return System.Text.Encoding.UTF8.GetString(buffer, 0, buffer.Length);
            }
        }


        /// <summary>
        /// Returns the first ten characters of a fixed literal, so every call gives the same value.
        /// </summary>
        public static string GetSysCode()
        {
            var a = "SYS_CODE_PLACEHOLDER_000000000000";
            return a.Substring(0, 10);
        }
        /// <summary>
        /// Maps a transaction code to a service path by exact, case-sensitive match, so codes such
        /// as "2101A" must include their letter suffix. Any other code, including null, falls to
        /// the default and yields "".
        /// </summary>
        private static string GetUrl(string ApplyCode)
        {
            switch (ApplyCode)
            {
                //实名认证
                case "1101":
                    return "/fsi/api/fsiPsnInfoService/queryPsnInfo";
                //查询定点医药机构
                case "1201":
                    return "/fsi/api/fsiFixMedInsService/queryFixMedIns";
                //查询目录数据字典
                case "1901":
                    return "/fsi/api/catalogqueryservice/queryDataDic";
                //查询人员身份
                case "2001":
                    return "/fsi/api/fsiPsnPriorityInfoService/queryPsnPriorityInfo";
                //P001医保药品目录下载
                case "1301":
                    return "/fsi/api/catalogdownservice/downCatalog1301";
                //P002医疗服务项目目录
                case "1302":
                    return "/fsi/api/catalogdownservice/downCatalog1302";
                //P003医用耗材目录下载
                case "1303":
                    return "/fsi/api/catalogdownservice/downCatalog1303";
                //P005基本药物目录下载
                case "1305":
                    return "/fsi/api/catalogdownservice/downCatalog1305";
                //P006中药饮片目录下载
                case "1306":
                    return "/fsi/api/catalogdownservice/downCatalog1306";
                //P007中药配方颗粒目录下载
                case "1307":
                    return "/fsi/api/catalogdownservice/downCatalog1307";

                //P019省本级医用耗材损耗替代支付项目
                case "1319":
                    return "/fsi/api/catalogqueryservice/querySelfpayByPage";
                //P015省级医疗服务项目药品支付范围管控
                case "1315":
                    return "/fsi/api/catalogdownservice/downCatalog1315";
                //P012医药机构目录项目
                case "1312":
                    return "/fsi/api/catalogqueryservice/queryHilist";
                //P016省级医药机构招采目录
                case "1316":
                    return "/fsi/api/catalogqueryservice/queryMedinsHilistMapByPage";
                //P023省本级支付医保药品目录
                case "1314":
                    return "/fsi/api/catalogdownservice/downCatalog1314";
                //P021省级通用名支付品规限制
                case "1318":
                    return "/fsi/api/catalogqueryservice/queryLmtprcByPage";
                //P017省级支付医药药品品规差异化
                case "1317":
                    return "/fsi/api/catalogqueryservice/queryMedListMapByPage";
                //P009医保协议制剂信息查询
                case "1304":
                    return "/fsi/api/catalogqueryservice/queryNatyPreparedByPage";
                //P011中成药制剂信息查询
                case "1309":
                    return "/fsi/api/catalogdownservice/downCatalog1309";
                //2101A医保结算预处理(3.2接口)
                case "2101A":
                    return "/fsi/api/fsiDrugStoreService/drugstoreSettleAccountsPreA";
                //2102A医保结算并处方上传(3.2接口)
                case "2102A":
                    return "/fsi/api/fsiDrugStoreService/drugstoreSettleAccountsA";
                //2103医保结算撤销
                case "2103":
                    return "/fsi/api/fsiDrugStoreService/drugstoreSettleRevoke";
                //2601作废电子处方
                case "2601":
                    return "/fsi/api/reverseService/revsMethod";
                //3102处方审方
                case "3102":
                    return "/fsi/api/riskConService/courseAnalyze";
                //3201医药机构小条汇总
                case "3201":
                    return "/fsi/api/ybSettlementStmtService/stmtTotal";
                //3202医药机构小条明细查询
                case "3202":
                    return "/fsi/api/ybSettlementStmtService/stmtDetail";
                //3301医药机构目录审核上传
                case "3301":
                    return "/fsi/api/catalogCompService/catalogCompUp";
                //3302删除医药机构目录
                case "3302":
                    return "/fsi/api/catalogCompService/deleteCatalogCompAudited";
                // "5201查询病人就医记录
                case "5201":
                    return "/fsi/api/fsiIntegratedQueryService/queryMdtrtInfo";
                // "5203医药机构小条汇总
                case "5203":
                    return "/fsi/api/fsiIntegratedQueryService/querySetlInfo";
                // "5204医药机构小条明细查询
                case "5204":
                    return "/fsi/api/fsiIntegratedQueryService/queryFeeList";
                // "5205查询用药记录
                case "5205":
                    return "/fsi/api/fsiIntegratedQueryService/querypsnmedcrcd";
                // "5206医药机构药师处方数据统计
                case "5206":
                    return "/fsi/api/fsiIntegratedQueryService/queryFixmedinsPracPsnSum";
                // "5301查询定点零售药店购药申报查询
                case "5301":
                    return "/fsi/api/fsiIntegratedQueryService/queryPsnOpspReg";
              
                //上传商品
                case "3501":
                    return "/fsi/api/goodsService/goodsUpload";
                //商家商品修改
                case "3502":
                    return "/fsi/api/goodsService/goodsUpdate";
                //定点零售药店进货接口
                case "3503":
                    return "/fsi/api/goodsService/goodsBuy";
                //定点零售药店进货退货接口
                case "3504":
                    return "/fsi/api/goodsService/goodsBuyReturn";
                //定点零售药店销售接口
                case "3505":
                    return "/fsi/api/goodsService/goodsSell";
                //定点零售药店销售退货接口
                case "3506":
                    return "/fsi/api/goodsService/goodsSellReturn";
                //合作药店商品删除
                case "3507":
                    return "/fsi/api/goodsService/goodsInfoDelete";
                //"7202家庭共济支付链接查询
                case "7202":
                    return "/fsi/api/opsp/7202";
                //"7203处方外配申报
                case "7203":
                    return "/fsi/api/opsp/7203";
                //"7204处方外配状态推送
                case "7204":
                    return "/fsi/api/opsp/7204";


                //外部系统服务-签到
                case "9001":
                    return "/fsi/api/signInSignOutService/signIn";
                //外部系统服务-签退
                case "9002":
                    return "/fsi/api/signInSignOutService/signOut";
                //文件上传
                case "9101":
                    return "/fsi/api/fileupload/upload";
                //文件下载
                case "9102":
                    return "/fsi/api/fileupload/download";
                default:
                    return "";
            }


        }

        #endregion
        /// <summary>
        /// Starts empty and is read only when a 9102 reply is uploaded.
        /// </summary>
        public static string FileServiceUrl = "";
        #region 扫码读卡器解码
        /// <summary>
        /// Builds an "ec.query" request whose data object holds fixed operator, office,
        /// business-type and device-type values plus InstCode as orgId. It sends the request
        /// through the native scanner call to NationEcTranUrl, logs the raw reply and returns it
        /// parsed.
        /// </summary>
        public static JObject ReadNationEcTrans(string InstCode)
        {
            Byte[] NationEcData = new Byte[3000];
            //组成扫码json
            JObject data = new JObject();
            // BzJObject.AddJProperty returns the object, and the result is assigned back each
            // time, so the properties accumulate on data.
            data = BzJObject.AddJProperty(data, "operatorId", "001");
            data = BzJObject.AddJProperty(data, "operatorName", "001");
            data = BzJObject.AddJProperty(data, "officeId", "01");
            data = BzJObject.AddJProperty(data, "officeName", "内科");
            data = BzJObject.AddJProperty(data, "orgId", InstCode);
            data = BzJObject.AddJProperty(data, "businessType", "02121");//业务类型传定值：02121
            data = BzJObject.AddJProperty(data, "deviceType", "02");//付款传定值：02，退款传定值：03
            JObject newdata = new JObject();
            newdata = BzJObject.AddJProperty(newdata, "orgId", InstCode);
            newdata = BzJObject.AddJProperty(newdata, "transType", "ec.query");//ec.query查询
            newdata = BzJObject.AddJProperty(newdata, "data", data);
            // The string returned by NationEcTrans is ignored, and the reply is read from the
            // 3000-byte NationEcData buffer instead.
            NationEcTrans(Encoding.Default.GetBytes(NationEcTranUrl + "\0"), Encoding.Default.GetBytes(newdata.ToString() + "\0"), NationEcData);
            // Trailing zero bytes of the unused buffer are trimmed so that only the JSON text
            // reaches JObject.Parse. Parse throws if the reply is empty or is not a JSON object.
            var outmsg =Encoding.Default.GetString(NationEcData).TrimEnd('\0');

            BzLog.Info(outmsg);
            return JObject.Parse(outmsg);
        }
        /// <summary>
        /// Reads a card without a PIN using the given reader_type. The native status code is
        /// ignored, so a failure shows up only as a reply that cannot be parsed.
        /// </summary>
        public static JObject ReadCard(string reader_type)
        {
            Byte[] outMsg = new Byte[3000];
            ZJ_ReadCardInfo_NoPin(Encoding.Default.GetBytes(reader_type + "\0"), outMsg);
            var outmsg = Encoding.Default.GetString(outMsg).TrimEnd('\0');                   
            BzLog.Info(outmsg);
            return JObject.Parse(outmsg);
        }
        #endregion
    }
}
