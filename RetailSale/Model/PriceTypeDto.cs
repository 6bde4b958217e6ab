/*
 * Pairs a byte price type code with a decimal sale price and rebate.
 */
namespace RetailSale.Model
{
    public class PriceTypeDto
    {
        public byte PriceType { get; set; }
        public decimal SalePrice { get; set; }
        public decimal Rebate { get; set; }
    }
}
