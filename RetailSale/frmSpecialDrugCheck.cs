/*
 * Sets the inherited IsEpidemic flag first, then calls CheckRequired.
 */
namespace RetailSale
{
    /// <summary>
    /// 疫情管控药品登记:销售登记窗口只显示疫情登记一节
    /// </summary>
    public class frmSpecialDrugCheck : frmSalesRegistration
    {
        public frmSpecialDrugCheck()
        {
            IsEpidemic = true;
            CheckRequired();
        }
    }
}
