// Stand-in for the store server: version check, login, machine approval, store info, system
// configuration and the staff list.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public partial class Server
    {
        /// <summary>Users who asked GetUser for a key, by MD5-32 of that key (the client's appLoginId).</summary>
        private readonly System.Collections.Generic.Dictionary<string, JObject> pendingLogins = new System.Collections.Generic.Dictionary<string, JObject>();

        private void RegisterLogin()
        {
            Open("/Manage/AppVersion/CheckVersion", r =>
            {
                JToken app = Table("AppVersions").FirstOrDefault(a => a.Value<string>("AppCode") == r.Json.Value<string>("AppCode"));
                return app == null ? Fail("未知程序 " + r.Json.Value<string>("AppCode")) : Ok(app);
            });
            Open("/Retail/Login/GetUser", r =>
            {
                JObject user = (JObject)Table("Users").FirstOrDefault(u => u.Value<string>("LoginName") == r.Json.Value<string>("LoginID")
                    && u.Value<int>("StoreId") == r.Json.Value<int>("LoginStoreId"));
                if (user == null) return Fail("用户不存在");
                string key = Guid.NewGuid().ToString("N");
                pendingLogins[Md5Str32(key)] = new JObject { ["Key"] = key, ["User"] = user };
                return Ok(key);
            });
            Open("/Retail/Login/ManageLogin", r =>
            {
                string appLoginId = r.Json.Value<string>("LoginID");
                JObject pending;
                if (appLoginId == null || !pendingLogins.TryGetValue(appLoginId, out pending)) return Fail("请重新登录");
                JObject user = (JObject)pending["User"];
                string key = pending.Value<string>("Key");
                string expected = Md5Str16(Md5Str16(user.Value<string>("Password")).ToUpper() + key).ToUpper();
                if (DesDecrypt(r.Json.Value<string>("PassWord") ?? "") != expected) return Fail("密码错误");
                JObject store = (JObject)Table("Stores").First(s => s.Value<int>("Id") == user.Value<int>("StoreId"));
                string computerId = r.Json.Value<string>("ComputerId") ?? "";
                if (store.Value<int>("IsCheckComputer") == 1 && !Table("ComputerApplications").Any(a =>
                    a.Value<int>("StoreId") == store.Value<int>("Id") && a.Value<string>("ComputerId") == computerId && a.Value<int>("Status") == 1))
                {
                    return Ok(new JObject { ["Key"] = "", ["LoginId"] = appLoginId });
                }
                pendingLogins.Remove(appLoginId);
                JObject session = new JObject { ["Key"] = Guid.NewGuid().ToString("N"), ["LoginId"] = appLoginId, ["UserId"] = user["Id"], ["StoreId"] = user["StoreId"], ["Name"] = user["AdminName"] };
                Sessions[appLoginId] = session;
                return Ok(session);
            });
            Open("/Retail/Login/LoginApplication", r =>
            {
                string appLoginId = r.Json.Value<string>("LoginId");
                JObject pending;
                if (appLoginId == null || !pendingLogins.TryGetValue(appLoginId, out pending)) return Fail("请重新登录");
                JArray apps = Table("ComputerApplications");
                JObject app = new JObject
                {
                    ["Id"] = NextId(apps), ["StoreId"] = pending["User"]["StoreId"], ["UserId"] = pending["User"]["Id"],
                    ["ComputerId"] = r.Json.Value<string>("ComputerId"), ["Remark"] = r.Json.Value<string>("Remark") ?? "", ["Status"] = 0
                };
                apps.Add(app);
                return Ok(app["Id"]);
            });
            Route("/Retail/Store/GetLoginStoreInfo", r =>
            {
                JToken user = CurrentUser(r);
                JToken store = Table("Stores").First(s => s.Value<int>("Id") == user.Value<int>("StoreId"));
                return Ok(new JObject { ["StoreName"] = store["StoreName"], ["StoreType"] = store["StoreType"], ["UserId"] = user["Id"], ["IsShowCostPrice"] = user["IsShowCostPrice"] });
            });
            Route("/Retail/SystemConfig/GetCacheSystemConfig", r => Ok(Data["SystemConfig"]));
            Route("/Retail/SystemConfig/GetUserConfig", r => Ok(new JObject { ["IsRebate"] = CurrentUser(r)["IsRebate"] }));
            Route("/Retail/User/GetUserList", r => Ok(new JArray(Table("Users").Where(u => u.Value<int>("StoreId") == r.Session.Value<int>("StoreId"))
                .Select(u => new JObject { ["Id"] = u["Id"], ["AdminName"] = u["AdminName"] }))));
        }

        /// <summary>The seed user of the request's session.</summary>
        public JToken CurrentUser(Request r)
        {
            return Table("Users").First(u => u.Value<int>("Id") == r.Session.Value<int>("UserId"));
        }

        /// <summary>Approves a machine's login application, as the platform's administrator would.</summary>
        public void ApproveComputer(string computerId)
        {
            foreach (JToken a in Table("ComputerApplications").Where(a => a.Value<string>("ComputerId") == computerId))
            {
                a["Status"] = 1;
            }
        }

        /// <summary>
        /// The client sends "Base64(DES cipher) seed": the DES key and IV are the first and second
        /// 8 characters of the uppercase MD5-16 of the seed.
        /// </summary>
        private static string DesDecrypt(string text)
        {
            string[] parts = text.Split(' ');
            if (parts.Length != 2) return null;
            string check = Md5Str16(parts[1]).ToUpper();
            try
            {
                using (DES des = DES.Create())
                {
                    des.Key = Encoding.ASCII.GetBytes(check.Substring(0, 8));
                    des.IV = Encoding.ASCII.GetBytes(check.Substring(8, 8));
                    byte[] cipher = Convert.FromBase64String(parts[0]);
                    return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(cipher, 0, cipher.Length));
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static string Md5Str32(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "");
            }
        }
    }
}
