/*
 * One shortcut entry pairing FunTag with a key code; Program loads the list from
 * KeyboardConfig.json.
 */
namespace RetailSale
{
    /// <summary>
    /// 快捷键:功能编号 FunTag 对应按键
    /// </summary>
    public class KeyboardConfig
    {
        public int FunTag { get; set; }
        public int KeyCode { get; set; }
        public string KeyName { get; set; }
        public string FunName { get; set; }
    }
}
