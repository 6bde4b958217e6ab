namespace RetailSale
{
    // SKELETON: to be joined to frmSalesRegistration
    public class frmSpecialDrugCheck : frmSalesRegistration
    {
    }
}
