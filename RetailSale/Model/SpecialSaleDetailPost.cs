/*
 * Posts one line item: a PID with a decimal, possibly fractional, quantity.
 */
namespace RetailSale.Model
{
    public class SpecialSaleDetailPost
    {
        public int PID { get; set; }
        public decimal Quantity { get; set; }
    }
}
