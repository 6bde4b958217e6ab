/*
 * Holds the logged-in user: Key, ids and names, store name and type, and IsShowCostPrice typed as
 * byte rather than bool.
 */
namespace RetailSale
{
    /// <summary>
    /// 登录用户:ManageLogin 返回,门店信息由 GetLoginStoreInfo 补齐
    /// </summary>
    public class LoginUser
    {
        public string Key { get; set; }
        public string LoginId { get; set; }
        public string Name { get; set; }
        public string LoginName { get; set; }
        public string StoreName { get; set; }
        public string StoreType { get; set; }
        public int UserId { get; set; }
        public byte IsShowCostPrice { get; set; }
    }
}
