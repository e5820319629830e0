/*
 * Tests registration and queries against the live platform database and the program's config.ini.
 * Each run uses serials and names made unique by GlobalId, so rows left by earlier runs do not
 * collide. Private form members are reached through reflection.
 */
using System.Configuration;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

using Com.Velvirio.BillingAssistant;
using Com.Velvirio.BillingAssistant.Common;
using Com.Velvirio.Common;

// The forms and the database tests share GlobalDef and the log files.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RegistrationTests
{
    public RegistrationTests()
    {
        // The connection string that Program.Main reads, from the program's own App.config.
        GlobalDef.DB_CONN_STR = ConfigurationManager.OpenExeConfiguration(typeof(BusinessInfoForm).Assembly.Location)
            .ConnectionStrings.ConnectionStrings["platform"].ConnectionString;
        Directory.CreateDirectory(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "log"));
    }

    [Fact]
    public void SubmitRegistersEnterpriseMarksDeviceAndSavesLogin()
    {
        string serial = "SN-" + GlobalId.GenerateLongId();
        string name = "测试企业" + serial, tax = "TAX" + serial, pwd = "密码" + serial;
        // The device row must exist beforehand, since submitting is expected to mark it
        // registered.
        MySqlHelper.ExecuteNonQuery(GlobalDef.DB_CONN_STR, "INSERT INTO DeviceInfo (DeviceId) VALUES (@sn)", new MySqlParameter("@sn", serial));
        string ini = Path.Combine(Application.StartupPath, "config.ini");
        // An existing [Login] with an old username, plus an unrelated section, checks that the
        // write replaces in place and keeps other sections.
        File.WriteAllLines(ini, new[] { "[Login]", "username=old", "[Other]", "key=1" });

        BusinessInfoForm form = new BusinessInfoForm { UName = serial, PWD = pwd };
        Field<TextBox>(form, "tbBName").Text = name;
        // Padding spaces test trimming: the enterprise row is later found by the bare tax number.
        Field<TextBox>(form, "tbBTax").Text = " " + tax + " ";
        typeof(BusinessInfoForm).GetMethod("btnSubmit_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });

        Assert.Equal(DialogResult.OK, form.DialogResult);
        DataRow enterprise = Row("SELECT CId FROM enterprise_info WHERE BName = @v AND BTax = @t", name, tax);
        DataRow user = Row("SELECT Password, C_Id FROM client_user WHERE sn = @v", serial);
        Assert.Equal(MyEncrypt.Md5Encrypt(pwd), user["Password"]);
        // The stored password is the 32-character MD5 digest, not the plain text.
        Assert.Equal(32, ((string)user["Password"]).Length);
        Assert.Equal(enterprise["CId"], user["C_Id"]);
        DataRow device = Row("SELECT State, RegDate FROM DeviceInfo WHERE DeviceId = @v", serial);
        Assert.Equal("1", device["State"]);
        Assert.NotEqual(System.DBNull.Value, device["RegDate"]);
        // Submitting also stores the login name and password in GlobalDef.
        Assert.Equal(serial, GlobalDef.USER_LOGIN_NAME);
        Assert.Equal(pwd, GlobalDef.USER_PWD);

        string[] lines = File.ReadAllLines(ini);
        // username keeps its line, and password is inserted before [Other], at the end of [Login].
        Assert.Equal(new[] { "[Login]", "username", "password", "[Other]", "key" }, System.Array.ConvertAll(lines, l => l.Split('=')[0]));
        Assert.Equal("key=1", lines[4]);
        Assert.DoesNotContain(serial, lines[1]); // replaced, encrypted, the other section kept
        Assert.DoesNotContain(pwd, lines[2]);
    }

    [Fact]
    public void ReadFormDBFindsOnlyTheExistingPairAndGivesNullWithoutServer()
    {
        string name = "已有企业" + GlobalId.GenerateLongId();
        // Seeds one enterprise row with a fresh ID for the lookup checks.
        MyDbOperator.WriteToDB("enterprise_info", new[] { "CId", "BName", "BTax" }, new object[] { GlobalId.GenerateLongId(), name, "TAX-1" });

        // Both conditions must match, so the same name with another tax finds no row.
        using (MySqlDataReader same = Check(name, "TAX-1"))
            Assert.True(same.Read());
        using (MySqlDataReader other = Check(name, "TAX-2"))
            Assert.False(other.Read());

        string conn = GlobalDef.DB_CONN_STR;
        // Port 1 makes opening fail, so ReadFormDB returns null instead of throwing.
        GlobalDef.DB_CONN_STR = new MySqlConnectionStringBuilder(conn) { Port = 1 }.ConnectionString;
        Assert.Null(Check(name, "TAX-1"));
        GlobalDef.DB_CONN_STR = conn;
    }

    private static MySqlDataReader Check(string name, string tax)
    {
        return MyDbOperator.ReadFormDB("enterprise_info", "*", new[] { "BName", "BTax" }, new object[] { name, tax }, new[] { "=", "=" });
    }

    private static DataRow Row(string sql, string value, string tax = null)
    {
        // @t is bound to null when a query does not use it.
        DataRow row = MySqlHelper.ExecuteDataRow(GlobalDef.DB_CONN_STR, sql, new MySqlParameter("@v", value), new MySqlParameter("@t", tax));
        Assert.NotNull(row);
        return row;
    }

    internal static T Field<T>(object form, string name)
    {
        // Reads a private instance field by name; LoggerTests shares this helper.
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }
}
