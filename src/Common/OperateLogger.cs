/*
 * Appends and reads operation log entries kept as one XML file per day in the log folder beside
 * the executable, each a logger root of item elements with Type, Time and Content attributes.
 * WriteLogger seeds a missing day file from log_model.xml, keeps log_bk.xml for recovery and saves
 * the new item. ReadLogger returns today's entries and gathers their types, while
 * ReadLoggerByCondition walks each day file in a range and filters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace Com.Velvirio.BillingAssistant.Common
{
    /// <summary>
    /// 日志记录
    /// </summary>
    public class OperateLogger
    {
        /// <summary>
        /// 读取所有的日志
        /// </summary>
        /// <returns></returns>
        public static List<Logger> ReadLogger(List<string> keys)
        {
            // Only today's file is read, and it must already exist, since nothing checks for it
            // first.
            string currentTime = DateTime.Now.ToString("yyyyMMdd");

            // 读取XML文档
            XmlDocument doc = new XmlDocument();
            XmlReaderSettings settings = new XmlReaderSettings();
            // Dropping comments keeps every child of the root an element, so the cast in the loop
            // below does not meet a comment node.
            settings.IgnoreComments = true;
            using (XmlReader reader = XmlReader.Create(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", "log_" + currentTime + ".xml"), settings))
            {
                doc.Load(reader);
            }


            XmlNodeList nodes = doc.SelectSingleNode("logger").ChildNodes;

            List<Logger> loggers = new List<Logger>();

            foreach (XmlNode node in nodes)
            {
                Logger logger = new Logger();

                XmlElement element = (XmlElement)node;

                logger.Type = element.GetAttribute("Type");
                logger.DateTime = element.GetAttribute("Time");
                logger.Content = element.GetAttribute("Content");

                // keys is the caller's list, filled in place with each distinct Type in order of
                // first appearance; values already in it are kept.
                if (!keys.Contains(logger.Type))
                {
                    keys.Add(logger.Type);
                }

                loggers.Add(logger);
            }

            return loggers;
        }

        /// <summary>
        /// 按条件读取日志
        /// </summary>
        /// <returns></returns>
        public static List<Logger> ReadLoggerByCondition(string key, string condition, DateTime starttime, DateTime endtime)
        {
            // 读取时间范围内每天的XML文档
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreComments = true;
            List<XmlNode> nodes = new List<XmlNode>();
            // Days run from the start date to the end date inclusive, so day 1 at 10:00 to day 3
            // at 09:00 opens three files; days with no file are skipped.
            for (DateTime day = starttime.Date; day <= endtime.Date; day = day.AddDays(1))
            {
                string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", "log_" + day.ToString("yyyyMMdd") + ".xml");
                if (!File.Exists(filePath))
                    continue;

                XmlDocument doc = new XmlDocument();
                using (XmlReader reader = XmlReader.Create(filePath, settings))
                {
                    doc.Load(reader);
                }
                nodes.AddRange(doc.SelectNodes("//item").Cast<XmlNode>());
            }

            List<Logger> loggers = new List<Logger>();

            foreach (XmlNode node in nodes)
            {
                Logger logger = new Logger();

                XmlElement element = (XmlElement)node;

                // The value 全部 turns off the type filter, and an empty condition turns off the
                // case-sensitive Content substring match.
                if (key != "全部" && element.GetAttribute("Type") != key)
                    continue;

                if (condition.Length > 0 && !element.GetAttribute("Content").Contains(condition))
                    continue;

                // Time is parsed with the current culture, matching how WriteLogger formats it;
                // this exact check drops entries outside the range on the edge days, such as 09:30
                // on day 1 in the example above.
                DateTime time = DateTime.Parse(element.GetAttribute("Time"));
                if (time < starttime || time > endtime)
                    continue;

                logger.Type = element.GetAttribute("Type");
                logger.DateTime = element.GetAttribute("Time");
                logger.Content = element.GetAttribute("Content");

                loggers.Add(logger);
            }

            return loggers;
        }

        /// <summary>
        /// 写入日志
        /// </summary>
        public static void WriteLogger(string type, string content)
        {
            string currentTime = DateTime.Now.ToString("yyyyMMdd");

            string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", "log_" + currentTime + ".xml");
            if (!File.Exists(filePath))
            {
                // A new day file starts as a copy of the template, which must hold the logger root
                // that is selected further down.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log_model.xml"), filePath);
            }

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            try
            {
                doc.Load(filePath);
                // 文件完好时才备份，损坏时用备份恢复
                File.Copy(filePath, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log_bk.xml"), true);
            }
            catch (Exception)
            {
                // log_bk.xml is shared by all days, so a restore brings back whichever file last
                // loaded, entries included, before it is loaded again.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log_bk.xml"), filePath, true);

                doc.Load(filePath);
            }

            XmlNode root = doc.SelectSingleNode("logger");

            XmlElement element = doc.CreateElement("item");
            XmlAttribute typeAtt = doc.CreateAttribute("Type");
            typeAtt.InnerText = type;
            element.SetAttributeNode(typeAtt);

            XmlAttribute timeAtt = doc.CreateAttribute("Time");
            // Written in the current culture's default format, which ReadLoggerByCondition parses
            // back.
            timeAtt.InnerText = DateTime.Now.ToString();
            element.SetAttributeNode(timeAtt);

            XmlAttribute contentAtt = doc.CreateAttribute("Content");
            contentAtt.InnerText = content;
            element.SetAttributeNode(contentAtt);

            root.AppendChild(element);

            doc.Save(filePath);
        }
    }

    /// <summary>
    /// 日志记录项
    /// </summary>
    public class Logger
    {
        public string Type { get; set; }

        /// <summary>
        /// Holds the Time attribute text as stored, not a parsed value.
        /// </summary>
        public string DateTime { get; set; }

        public string Content { get; set; }
    }
}
