// Stand-in for the store server's insurance task queue, which the tray program (RetailYB)
// polls: YBTasks in seed/tray.json, each {Id, Kind "ZJ" or "WN", Store (WN), InstKey, InstSecret,
// InstCode, ApplyCode, Data}, handed out one by one until its reply is posted back (Reply, Done).
// A task with a Status (401, or another with an ErrorMessage) is answered with that status instead,
// once.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public partial class Server
    {
        void RegisterTray()
        {
            Open("/Retail/ZJYBOpenWork/GetSendDataAll", r => NextYBTask("ZJ", null));
            Open("/Retail/ZJYBOpenWork/SetSendAllBack", r =>
            {
                JObject task = SetYBReply("ZJ", r);
                return task == null ? Fail("任务不存在") : NextYBTask("ZJ", null);
            });
            Open("/Retail/WNYBOpenWork/GetSendData", r => NextYBTask("WN", r.Query["Id"]));
            Open("/Retail/WNYBOpenWork/SetSendBack", r =>
            {
                JObject task = SetYBReply("WN", r);
                return task == null ? Fail("任务不存在") : NextYBTask("WN", task.Value<string>("Store"));
            });
        }

        /// <summary>Queues a task (Kind defaults to "ZJ") and gives it back with its Id; its Reply shows up in it.</summary>
        public JObject AddYBTask(JObject task)
        {
            lock (gate)
            {
                JArray tasks = Table("YBTasks");
                task["Id"] = NextId(tasks);
                if (task["Kind"] == null) task["Kind"] = "ZJ";
                tasks.Add(task);
                return task;
            }
        }

        /// <summary>The first undone task of the kind (and store), as {IsSend:1, ...}; IsSend 0 when none.</summary>
        private JObject NextYBTask(string kind, string store)
        {
            JObject task = Table("YBTasks").OfType<JObject>().FirstOrDefault(t => t.Value<string>("Kind") == kind
                && !(t.Value<bool?>("Done") ?? false) && (store == null || t.Value<string>("Store") == store));
            if (task == null) return Ok(new JObject { ["IsSend"] = 0 });
            int? status = task.Value<int?>("Status");
            if (status != null)
            {
                task["Done"] = true;
                return Fail(task.Value<string>("ErrorMessage") ?? "登陆已过期", status.Value);
            }
            JObject send = new JObject { ["IsSend"] = 1, ["Id"] = task["Id"] };
            foreach (string name in kind == "ZJ" ? new[] { "InstKey", "InstSecret", "ApplyCode", "Data" } : new[] { "InstCode", "ApplyCode", "Data" })
            {
                send[name] = task[name];
            }
            return Ok(send);
        }

        /// <summary>Records {Id, Data} as the reply of that task; null when there is no such task.</summary>
        private JObject SetYBReply(string kind, Request r)
        {
            int id = r.Json.Value<int?>("Id") ?? 0;
            JObject task = Table("YBTasks").OfType<JObject>().FirstOrDefault(t => t.Value<int>("Id") == id && t.Value<string>("Kind") == kind);
            if (task == null) return null;
            task["Reply"] = r.Json["Data"];
            task["Done"] = true;
            Console.WriteLine("医保任务 " + id + " (" + task["ApplyCode"] + ") 回写: " + r.Json.Value<string>("Data"));
            return task;
        }
    }
}
