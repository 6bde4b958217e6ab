/*
 * Extension methods that add a named property to a JObject or an item to a JArray and return the
 * same instance, so calls can be chained, e.g. obj.AddJProperty("a", 1).AddJProperty("b", 2).
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Pin.WinForm
{
    public static class BzJObject
    {
        /// <summary>  
        /// 往Newtonsoft.Json.Linq.JObject类中添加Newtonsoft.Json.Linq.JProperty  
        /// </summary>  
        /// <param name="Name">JProperty名称</param>  
        /// <param name="Value">JProperty值</param>  
        public static JObject AddJProperty(this JObject json, string Name, object Value)
        {
            // JObject.Add throws ArgumentException if a property with the same name already
            // exists.
            json.Add(new JProperty(Name, Value));
            return json;
        }
        /// <summary>  
        /// 往JArray类中添加JObject  
        /// </summary>  
        public static JArray AddJObject(this JArray jr, JObject json)
        {
            jr.Add(json);
            return jr;
        }
    }
}
