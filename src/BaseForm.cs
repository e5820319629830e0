/*
 * Base window whose constructor builds the shared banner, payment menu, label and layout area.
 */
using System.Windows.Forms;

namespace Com.Velvirio.BillingAssistant
{
    /// <summary>
    /// 窗口基类：横幅、菜单和布局区域
    /// </summary>
    public partial class BaseForm : Form
    {
        public BaseForm()
        {
            InitializeComponent();
        }
    }
}
