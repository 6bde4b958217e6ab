/*
 * Saves any object to a JSON file and loads a file back as a JObject or JArray. The readers create
 * a missing file with an empty object or array through WriteJson before reading it. As a result, a
 * first read of a new path returns an empty container and leaves the file on disk. Writer and
 * readers use the same converter and null settings.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.IO;

namespace Pin.WinForm
{
    /// <summary>
    /// Json读取类库
    /// 先安装Newtonsoft组件-程序包
    /// </summary>
    public class BzJson
    {

        #region JSON 写入文本文件
        /// <summary>
        /// 实体对象转换成json字符串并写入文件保存
        /// </summary>
        /// <param name="file_path">文件存储路径</param>
        /// <param name="cfm">类对象结构实体</param>
        public static void WriteJson(String file_path, object cfm)
        {
            // The missing parent folder is created first, because creating the file fails when its
            // folder does not exist.
            if (!File.Exists(file_path))
            {
                string dir = Path.GetDirectoryName(file_path);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                File.Create(file_path).Close();
            }
            // StreamWriter here overwrites the file, so each save replaces the previous content
            // entirely.
            using (StreamWriter writer = new StreamWriter(file_path))
            {
                JsonSerializer json_ser = new JsonSerializer();
                // JavaScriptDateTimeConverter writes DateTime values as new Date(milliseconds)
                // constructor calls rather than strings. Ignore leaves members whose value is null
                // out of the file.
                json_ser.Converters.Add(new JavaScriptDateTimeConverter());
                json_ser.NullValueHandling = NullValueHandling.Ignore;

                JsonWriter json_wri = new JsonTextWriter(writer);
                json_ser.Serialize(json_wri, cfm);
                json_wri.Close();
                writer.Close();
            }
        }

        #endregion

        #region JSON 读取文本文件生成对象
        /// <summary>
        /// json配置文件读取解析成对象
        /// JArray-JObject-
        /// </summary>
        /// <param name="file_path">json文件路径</param>
        /// <returns></returns>
        public static JObject ReadJson(String file_path)
        {
            if (!File.Exists(file_path))
            {
                // A missing file is first written as "{}", so the read below returns an empty
                // JObject.
                WriteJson(file_path, new JObject());
            }
            using (StreamReader reader = new StreamReader(file_path))
            {
                JsonSerializer json_ser = new JsonSerializer();
                json_ser.Converters.Add(new JavaScriptDateTimeConverter());
                json_ser.NullValueHandling = NullValueHandling.Ignore;
                JsonReader json_rea = new JsonTextReader(reader);
                var data = json_ser.Deserialize<JObject>(json_rea);
                // An empty file deserializes to null, which is turned into an empty object here.
                if (data == null)
                {
                    data = new JObject();
                }
                return data;
            }
        }

        public static JArray ReadJarray(String file_path)
        {
            if (!File.Exists(file_path))
            {
                // A missing file is first written as "[]"; an empty file still reads as null and
                // becomes an empty JArray below.
                WriteJson(file_path, new JArray());
            }
            using (StreamReader reader = new StreamReader(file_path))
            {
                JsonSerializer json_ser = new JsonSerializer();
                json_ser.Converters.Add(new JavaScriptDateTimeConverter());
                json_ser.NullValueHandling = NullValueHandling.Ignore;
                JsonReader json_rea = new JsonTextReader(reader);
                var data = json_ser.Deserialize<JArray>(json_rea);
                if (data == null)
                {
                    data = new JArray();
                }
                return data;
            }
        }
        #endregion

    }
}
