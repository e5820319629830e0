using System.Collections.Generic;

namespace Com.Velvirio.BillingAssistant.Common
{
    /// <summary>
    /// All fields are mutable statics shared by the whole process with no locking; for example,
    /// BusinessInfoForm sets USER_LOGIN_NAME and USER_PWD after a registration.
    /// </summary>
    public class GlobalDef
    {
        /// <summary>
        /// Every string here starts with a fixed default and only changes when code assigns it.
        /// DIC_INVOICE is keyed by invoice number, so one key holds at most one invoice.
        /// Invoice.GoodsList has no initializer and stays null until it is assigned.
        /// </summary>
        public static string DB_CONN_STR = "";
        /// <summary>
        /// 登录用户名
        /// </summary>
        public static string USER_LOGIN_NAME = "";
        /// <summary>
        /// 登录用户ID
        /// </summary>
        public static string USER_LOGIN_ID = "";
        /// <summary>
        /// 登录用户密码
        /// </summary>
        public static string USER_PWD = "";

        /// <summary>
        /// 软件注册码
        /// </summary>
        public static string DEVICE_SN = "";
        /// <summary>
        /// 企业名称
        /// </summary>
        public static string BUSINESS_NAME = "";
        /// <summary>
        /// 企业税号
        /// </summary>
        public static string BUSINESS_TAX = "";

        /// <summary>
        /// 系统第一次使用时间
        /// </summary>
        public static string FIRST_USE_TIME = "";


        /// <summary>
        /// 软件所在地区
        /// </summary>
        public static string SOFTWARE_AREA = "北京";
        /// <summary>
        /// 软件版本类型
        /// </summary>
        public static string SOFTWARE_TYPE = "航信";

        /// <summary>
        /// 版本信息
        /// </summary>
        public static string CURRENT_VERSION = "1.0.1";

        /// <summary>
        /// 发票信息模板XML文件夹地址
        /// </summary>
        public static string INVOICE_XML_PATH = "";
        /// <summary>
        /// 电子回执保存地址
        /// </summary>
        public static string INVOICE_RECEIPT_PATH = "";

        /// <summary>
        /// 该企业的联系电话
        /// </summary>
        public static string TELEPHONE = "";

        /// <summary>
        /// 在线开票功能开关
        /// </summary>
        public static bool ENABLE_BILLING_ONLINE = false;

        /// <summary>
        /// 在线支付功能（支付宝和微信）开关
        /// </summary>
        public static bool ENABLE_PAYMENT = false;


        /// <summary>
        /// 生成的发票集合, KEY值是发票号码
        /// </summary>
        public static Dictionary<string, Invoice> DIC_INVOICE = new Dictionary<string, Invoice>();
    }

    /// <summary>
    /// 发票类
    /// </summary>
    public class Invoice
    {
        /// <summary>
        /// 自动增加的ID
        /// </summary>
        public string RecordId { get; set; }

        /// <summary>
        /// 发票号码
        /// </summary>
        public string InvoiceNo { get; set; }

        /// <summary>
        /// 购货单位名称
        /// </summary>
        public string PurchaserEnterpriseName { get; set; }
        /// <summary>
        /// 购货单位纳税人识别号
        /// </summary>
        public string PurchaserEnterpriseTaxNo { get; set; }
        /// <summary>
        /// 购货单位地址及电话
        /// </summary>
        public string PurchaserEnterpriseContactInfo { get; set; }
        /// <summary>
        /// 购货单位开户行及帐号
        /// </summary>
        public string PurchaserEnterpriseBankInfo { get; set; }

        /// <summary>
        /// 销货单位名称
        /// </summary>
        public string SaleEnterpriseName { get; set; }
        /// <summary>
        /// 销货单位纳税人识别号
        /// </summary>
        public string SaleEnterpriseTaxNo { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 复核人
        /// </summary>
        public string Checker { get; set; }
        /// <summary>
        /// 收款人
        /// </summary>
        public string Payee { get; set; }

        /// <summary>
        /// 发票种类(蓝票|红票)
        /// </summary>
        public string InvoiceType { get; set; }

        /// <summary>
        /// 每张发票对应的父商品列表
        /// </summary>
        public List<Goods> GoodsList { get; set; }
    }

    /// <summary>
    /// Every field is a string, including Price, Number, Amount and Rate, so a reader must parse
    /// them before doing arithmetic and must expect text that is not a number.
    /// </summary>
    public class Goods
    {
        /// <summary>
        /// 自动增加的ID
        /// </summary>
        public string RecordId { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 商品规格
        /// </summary>
        public string Model { get; set; }
        /// <summary>
        /// 商品单位
        /// </summary>
        public string Units { get; set; }
        /// <summary>
        /// 商品单价
        /// </summary>
        public string Price { get; set; }
        /// <summary>
        /// 商品数量
        /// </summary>
        public string Number { get; set; }
        /// <summary>
        /// 商品金额
        /// </summary>
        public string Amount { get; set; }
        /// <summary>
        /// 商品税率
        /// </summary>
        public string Rate { get; set; }

        /// <summary>
        /// 所属发票id(可能是发票号码）
        /// </summary>
        public string GoodsNumber { get; set; }


    }

}
