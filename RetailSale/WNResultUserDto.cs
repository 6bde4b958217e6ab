using System.Collections.Generic;

namespace RetailSale
{
    /// <summary>
    /// 万宁返回的user对象
    /// </summary>
    public class WNUserBackDto
    {
        /// <summary>
        /// 姓名
        /// </summary>
        public string XM { get; set; }
        /// <summary>
        /// 姓别
        /// </summary>
        public string XB { get; set; }
        /// <summary>
        /// 个人编号
        /// </summary>
        public string GRBH { get; set; }
        /// <summary>
        /// 出生日期
        /// </summary>
        public string CSRQ { get; set; }
        /// <summary>
        /// 医保证件类型（医保证件类型代码表）
        /// 02：社会保障卡
        /// 11：居民身份证
        /// </summary>
        public string YBZJLX { get; set; }
        /// <summary>
        /// 证件号码
        /// </summary>
        public string ZJBH { get; set; }
        /// <summary>
        /// 单位名称
        /// </summary>
        public string DWMC { get; set; }
        /// <summary>
        /// 单位类型(见单位类型代码表)
        /// 310
        /// </summary>
        public string DWLX { get; set; }
        /// <summary>
        /// 单位编号
        /// </summary>
        public string DWBH { get; set; }
        /// <summary>
        /// 民族（民族代码表）
        /// 01
        /// </summary>
        public string YBMZ { get; set; }
        /// <summary>
        /// 社保卡号
        /// </summary>
        public string KH { get; set; }
        /// <summary>
        /// 市级统筹地编号
        /// 469006
        /// </summary>
        public string YBSZDBH { get; set; }
        /// <summary>
        /// 人员类型（医疗人员类别(档案类别)代码表）
        /// 310 在职职工
        /// 320 退休人员
        /// 330 公务员
        /// 340 离休人员
        /// 350 退伍
        /// 360 二等乙级伤残军人
        /// 370 省劳模
        /// 380 省特困职工
        /// 390 农民
        /// 391 老干部
        /// 393 在校学生
        /// 399 其它人员
        /// </summary>
        public string RYXZ { get; set; }
        /// <summary>
        /// 医疗人员类别(档案类别)代码表
        /// </summary>
        public string YLRYLB { get; set; }
        /// <summary>
        /// 医疗人员类别名称
        /// </summary>
        public string YLRYLBMC { get; set; }
        /// <summary>
        /// 本年统筹已用金额
        /// </summary>
        public string BNMZYBLJ { get; set; }
        /// <summary>
        /// 本年账户余额
        /// </summary>
        public string BNZHYE { get; set; }
        /// <summary>
        /// 历年账户余额
        /// </summary>
        public string LNZHYE { get; set; }
        /// <summary>
        /// 本年特殊病种封顶线累计基金支付
        /// </summary>
        public string YBBNTSBZQFXLJ { get; set; }
        /// <summary>
        /// 本年统筹基金支付累计
        /// </summary>
        public string BNTCJJZFLJ { get; set; }
        /// <summary>
        /// 本年大病支付累计
        /// </summary>
        public string BNDBJZZFLJ { get; set; }
        /// <summary>
        /// 本年特殊病种封顶线累计基金支付
        /// </summary>
        public string BHTSBZQFXLJ { get; set; }
        /// <summary>
        /// 本年住院次数
        /// </summary>
        public string BNZYCS { get; set; }
        /// <summary>
        /// 可用信用额度
        /// </summary>
        public string KXXY { get; set; }
        /// <summary>
        /// 特病信息
        /// </summary>
        public List<WNUserSpecialDiseaseDto> TBXX { get; set; }
    }

    /// <summary>
    /// 万宁社保个人特病校验
    /// </summary>
    public class WNUserSpecialDiseaseDto
    {
        /// <summary>
        /// 特病类型代码
        /// </summary>
        public string SPLX { get; set; }
        /// <summary>
        /// 备注特殊是病单号 
        /// </summary>
        public string BZSPDH { get; set; }
        /// <summary>
        /// 疾病编码
        /// </summary>
        public string JBBM { get; set; }
        /// <summary>
        /// 疾病名称
        /// </summary>
        public string JBMC { get; set; }
    }
}
