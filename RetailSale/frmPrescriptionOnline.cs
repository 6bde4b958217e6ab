/*
 * Opens the sales registration form in medicine-prescription mode; the flag is set before
 * CheckRequired runs.
 */
namespace RetailSale
{
    /// <summary>
    /// 处方登记(西药处方、药监网购药):销售登记窗口只显示处方一节
    /// </summary>
    public class frmPrescriptionOnline : frmSalesRegistration
    {
        public frmPrescriptionOnline()
        {
            IsMedicinePrescription = true;
            CheckRequired();
        }
    }
}
