/*
 * Keeps one shared instance, built in the static constructor, whose list holds nine fixed rule
 * names; callers reach it through the static spd property.
 */
using RetailYB;
using System.Collections.Generic;

namespace RetailSale
{
    //医保通用规则过滤 
    public class ChargeApproveSpecDrug
    {

        static ChargeApproveSpecDrug()
        {  
            // spd is still null when the static constructor runs, so the list is filled once.
            if (spd == null)
            {
                spd = new ChargeApproveSpecDrug();
                spd.SpecDrugMethodNames = new List<string>();
                spd.SpecDrugMethodNames.Add("是否处方药");
                spd.SpecDrugMethodNames.Add("限定科室");
                spd.SpecDrugMethodNames.Add("限定支付");
                spd.SpecDrugMethodNames.Add("标记项目");
                spd.SpecDrugMethodNames.Add("是否基药");
                spd.SpecDrugMethodNames.Add("是否国谈药品");
                spd.SpecDrugMethodNames.Add("药品剂型");
                spd.SpecDrugMethodNames.Add("药品剂型非中药");
                spd.SpecDrugMethodNames.Add("药品剂型中药");

            }
        }

        /// <summary>
        /// The public setter can swap the shared instance or its list.
        /// </summary>
        public static ChargeApproveSpecDrug spd { get; set; }

       

        //通用项目编码目录信息
        public List<string> SpecDrugMethodNames { get; set; }

    }
     
}
