/*
 * Tests the log window and log recovery against real files in the log folder. The constructor
 * clears today's file and writes a one-entry file for yesterday, so each test starts from known
 * entries. Private controls and handlers are reached by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

using Com.Velvirio.BillingAssistant;
using Com.Velvirio.BillingAssistant.Common;

public class LoggerTests
{
    private static readonly string LogPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", "log_" + DateTime.Now.ToString("yyyyMMdd") + ".xml");

    public LoggerTests()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(LogPath));
        // Deleting today's log keeps entries from earlier runs out of the expected lists.
        File.Delete(LogPath);
        // A search range reaches back past today's file.
        DateTime yesterday = DateTime.Now.AddDays(-1);
        File.WriteAllText(Path.Combine(Path.GetDirectoryName(LogPath), "log_" + yesterday.ToString("yyyyMMdd") + ".xml"),
            "<logger><item Type=\"模块甲\" Time=\"" + yesterday + "\" Content=\"昨天 alpha\" /></logger>");
    }

    [Fact]
    public void FormListsTodaysLogAndSearchesByModuleContentAndTime()
    {
        OperateLogger.WriteLogger("模块甲", "第一条 alpha");
        OperateLogger.WriteLogger("模块乙", "第二条 beta");
        Thread.Sleep(1100);
        // The one-second sleep puts the third entry in a later second. Truncating now to whole
        // seconds gives a start that keeps that entry but drops the first two.
        DateTime later = DateTime.Now.AddTicks(-(DateTime.Now.Ticks % TimeSpan.TicksPerSecond));
        OperateLogger.WriteLogger("模块甲", "第三条 alpha");
        // Set before the form is built, which the expectations below rely on to include
        // yesterday's entry.
        GlobalDef.FIRST_USE_TIME = "2026-01-01 00:00:00";

        using (LoggerForm form = new LoggerForm())
        {
            form.Show();
            form.Width = 300; // narrower than the two fixed columns
            // Only today's file is listed at first, so yesterday's entry is absent.
            Assert.Equal(new[] { "第一条 alpha", "第二条 beta", "第三条 alpha" }, Contents(form));
            // Each module appears once after 全部, though 模块甲 was logged twice.
            Assert.Equal(new object[] { "全部", "模块甲", "模块乙" }, Field<ToolStripComboBox>(form, "cbKey").Items.Cast<object>());

            Assert.Equal(new[] { "昨天 alpha", "第一条 alpha", "第三条 alpha" }, Search(form, "模块甲", ""));
            Assert.Empty(Search(form, "无此模块", "")); // typed into the combo, matching no item
            Assert.Equal(new[] { "第二条 beta" }, Search(form, "全部", "beta"));
            Field<ToolStripDateTimePicker>(form, "dtpStart").Value = later;
            Assert.Equal(new[] { "第三条 alpha" }, Search(form, "全部", ""));
        }
    }

    [Fact]
    public void BrokenLogIsRestoredFromItsBackup()
    {
        OperateLogger.WriteLogger("模块甲", "完好");
        OperateLogger.WriteLogger("模块甲", "写入时损坏");
        // Truncated XML makes today's file unreadable for the next write.
        File.WriteAllText(LogPath, "<logger><item");
        OperateLogger.WriteLogger("模块甲", "恢复后");

        // The backup is the log as it was before the write that broke it.
        Assert.Equal(new[] { "完好", "恢复后" }, OperateLogger.ReadLogger(new List<string>()).Select(l => l.Content));
    }

    private static string[] Search(LoggerForm form, string key, string content)
    {
        Field<ToolStripComboBox>(form, "cbKey").Text = key;
        Field<ToolStripTextBox>(form, "tbContent").Text = content;
        // The private click handler is called directly with a null sender and null arguments.
        typeof(LoggerForm).GetMethod("btnSearch_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
        return Contents(form);
    }

    private static string[] Contents(LoggerForm form)
    {
        // Results are read from the grid's DataSource, which holds a List of Logger.
        return ((List<Logger>)Field<DataGridView>(form, "dgv").DataSource).Select(l => l.Content).ToArray();
    }

    private static T Field<T>(object form, string name)
    {
        return RegistrationTests.Field<T>(form, name);
    }
}
