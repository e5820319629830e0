/*
 * Writes one DES-encrypted, Base64-encoded value into an INI file. It reads all lines, locates or
 * appends the section, then replaces the key or inserts it before the next section header, and
 * rewrites the whole file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Com.Velvirio.Common
{
    /// <summary>
    /// INI文件操作
    /// </summary>
    public class OperateIniFile
    {
        private static readonly byte[] KEY = Encoding.ASCII.GetBytes("Velvirio");

        /// <summary>
        /// 加密后写入INI文件，文件或节不存在时创建，键已存在时替换
        /// </summary>
        public static void WriteIniEncryptedData(string section, string key, string value, string path)
        {
            string encrypted;
            using (DES des = DES.Create())
            {
                byte[] data = Encoding.UTF8.GetBytes(value);
                encrypted = Convert.ToBase64String(des.CreateEncryptor(KEY, KEY).TransformFinalBlock(data, 0, data.Length));
            }

            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            // Headers are compared after trimming, so indented headers still match.
            int start = lines.FindIndex(l => l.Trim() == "[" + section + "]");
            if (start < 0)
            {
                lines.Add("[" + section + "]");
                start = lines.Count - 1;
            }

            int end = lines.FindIndex(start + 1, l => l.Trim().StartsWith("["));
            end = end < 0 ? lines.Count : end;
            int found = lines.FindIndex(start + 1, end - start - 1, l => l.Split('=')[0].Trim() == key);
            if (found < 0)
            {
                // A new key goes at the end of its section, before the next header.
                lines.Insert(end, key + "=" + encrypted);
            }
            else
            {
                lines[found] = key + "=" + encrypted;
            }
            File.WriteAllLines(path, lines);
        }
    }
}
