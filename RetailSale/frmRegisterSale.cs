/*
 * Sets the inherited IsShowRegister flag first, then calls CheckRequired.
 */
namespace RetailSale
{
    /// <summary>
    /// 登记销售:销售登记窗口只显示登记一节
    /// </summary>
    public class frmRegisterSale : frmSalesRegistration
    {
        public frmRegisterSale()
        {
            IsShowRegister = true;
            CheckRequired();
        }
    }
}
