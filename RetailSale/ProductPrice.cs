/*
 * Sale price for one product, keyed by the integer PID.
 */
namespace RetailSale
{
    /// <summary>
    /// 商品售价(GetPrices)
    /// </summary>
    public class ProductPrice
    {
        public int PID { get; set; }
        public decimal SalePrice { get; set; }
    }
}
