/*
 * A sales registration form preset for controlled drugs, which calls the base CheckRequired again
 * after each change of its flags.
 */
namespace RetailSale
{
    /// <summary>
    /// 精麻/精一药品登记:销售登记窗口只显示身份证登记一节
    /// </summary>
    public class frmMorphine : frmSalesRegistration
    {
        public frmMorphine()
        {
            IsMorphine = true;
            CheckRequired();
        }

        private int isNotCheckQuantity;
        /// <summary>
        /// 1:精一管控(不验证数量),其他:麻醉管控
        /// </summary>
        public int IsNotCheckQuantity
        {
            get { return isNotCheckQuantity; }
            set
            {
                isNotCheckQuantity = value;
                // A value of 1 gives IsAnaleptic true and IsMorphine false; any other value, such
                // as 0, gives the reverse.
                IsAnaleptic = value == 1;
                IsMorphine = value != 1;
                CheckRequired();
            }
        }
    }
}
