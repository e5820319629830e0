/*
 * Registers a business from this form: the name and tax number must both be non-blank and must not
 * already be in enterprise_info. The device row for UName is then marked registered, and new
 * enterprise and user rows are inserted. Only after that are the credentials stored in GlobalDef
 * and config.ini. The caller sets UName and PWD before the form is shown, and DialogResult.OK
 * reports success.
 */
using System;
using System.Windows.Forms;
using System.IO;


using Com.Velvirio.Common;
using Com.Velvirio.BillingAssistant.Common;


namespace Com.Velvirio.BillingAssistant
{
    /// <summary>
    /// 企业信息登记窗口
    /// </summary>
    public partial class BusinessInfoForm : BaseForm
    {
        /// <summary>
        /// 备份变量：用户名
        /// </summary>
        public string UName
        {
            get;
            set;
        }

        /// <summary>
        /// 备份变量：密码
        /// </summary>
        public string PWD 
        {
            get;
            set;
        }

        public BusinessInfoForm()
        {
            this.Load += new EventHandler(BusinessInfoForm_Load);

            InitializeComponent();
        }

        /// <summary>
        /// 载入事件：设置菜单按钮是否可用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BusinessInfoForm_Load(object sender, EventArgs e)
        {
            // The payment menu item is shown only when GlobalDef.ENABLE_PAYMENT is true, and that
            // flag starts as false.
            miPayment.Visible = GlobalDef.ENABLE_PAYMENT;
            lbReg.Enabled = false;
        }

        /// <summary>
        /// 确认录入企业信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Trim makes whitespace-only input such as "   " count as empty. The tax number is
            // checked only once the name has passed.
            if (0.Equals(tbBName.Text.Trim().Length))
            {
                MessageBox.Show("企业名称不能为空，请输入企业名称。", "企业名称检验失败", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (0.Equals(tbBTax.Text.Trim().Length))
            {
                MessageBox.Show("企业税号不能为空，请输入企业税号。", "企业税号检验失败", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            { // 平台数据操作

                // Looks for a row whose name and tax number both equal the trimmed inputs. A null
                // reader is treated as a connection failure.
                MySql.Data.MySqlClient.MySqlDataReader output = MyDbOperator.ReadFormDB("enterprise_info", "*", new string[] { "BName", "BTax" }, new object[] { tbBName.Text.Trim(), tbBTax.Text.Trim() }, new string[] { "=", "=" });
                if (output == null)
                {
                    MessageBox.Show("数据库操作异常，请确认网络连接是否正常！", "数据库错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    OperateLogger.WriteLogger(this.Text, "数据库连接异常，请确认网络连接是否正常。");

                    return;
                }
                // Any matching row means a duplicate. The reader is closed before returning, and
                // it is also closed before the writes below.
                if (output.Read())
                { // 企业信息记录已经存在
                    output.Close();
                    MessageBox.Show("企业名称为“" + tbBName.Text.Trim() + "”、企业税号为“" + tbBTax.Text.Trim() + "”的企业已存在，请重新输入企业名称和税号！", "企业信息检验", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    OperateLogger.WriteLogger(this.Text, "企业名称为“" + tbBName.Text.Trim() + "”、企业税号为“" + tbBTax.Text.Trim() + "”的企业已存在！");

                    return;
                }
                output.Close();

                // This id is both the enterprise CId and the client_user C_Id, which links the
                // user to the new enterprise. FId is generated separately.
                long id = GlobalId.GenerateLongId();
                // 修改device信息
                MyDbOperator.WriteToDB("DeviceInfo", "State='1', RegDate = '" + DateTime.Now.ToString() + "'", "DeviceId='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(UName ?? "") + "'");
                // 向平台注册企业信息
                MyDbOperator.WriteToDB("enterprise_info", new string[] { "CId", "BName", "BTax" }, new object[] { id, tbBName.Text.Trim(), tbBTax.Text.Trim() });
                // The password is stored through Md5Encrypt, and sn is UName, the same value used
                // as DeviceId in the DeviceInfo update.
                MyDbOperator.WriteToDB("client_user",
                    new string[] { "FId", "Password", "C_Id", "RDate", "sn" },
                    new object[] { GlobalId.GenerateLongId(), MyEncrypt.Md5Encrypt(PWD), id, System.DateTime.Now, UName });

            }
            catch
            {
                // An exception from the lookup or from any of the three writes ends up here, and
                // the dialog stays open. Writes that finished before the failure are not undone.
                MessageBox.Show("服务器连接失败，请确认网络连接是否正常！", "数据库错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                OperateLogger.WriteLogger(this.Text, "数据库连接异常，请确认网络连接是否正常。");

                return;
            }

            // 保存用户名和密码
            GlobalDef.USER_LOGIN_NAME = UName;
            // The global credentials are set only after all three writes succeed.
            GlobalDef.USER_PWD = PWD;

            // Both values go under the Login section of config.ini in the startup folder.
            OperateIniFile.WriteIniEncryptedData("Login", "username", UName, Path.Combine(Application.StartupPath, "config.ini"));
            OperateIniFile.WriteIniEncryptedData("Login", "password", PWD, Path.Combine(Application.StartupPath, "config.ini"));

            // Early returns leave DialogResult unset, so only this path reports success.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
