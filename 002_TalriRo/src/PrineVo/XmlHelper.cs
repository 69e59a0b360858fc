using System;
using System.IO;
using System.Xml.Linq;

namespace PrineVo
{
    /// <summary>
    /// Đọc/ghi các giá trị cấu hình trong file Setting.xml ở thư mục chương trình,
    /// mỗi khóa là một phần tử con của &lt;Setting&gt;.
    /// </summary>
    public static class XmlHelper
    {
        public static string SettingFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Setting.xml"); }
        }

        /// <summary>Trả về null khi file hoặc khóa chưa có.</summary>
        public static string GetSettingValue(string key)
        {
            if (!File.Exists(SettingFile)) return null;
            var node = XDocument.Load(SettingFile).Root.Element(key);
            return node == null ? null : node.Value;
        }

        public static void SaveSettingValue(string key, string value)
        {
            var doc = File.Exists(SettingFile) ? XDocument.Load(SettingFile) : new XDocument(new XElement("Setting"));
            doc.Root.SetElementValue(key, value);
            doc.Save(SettingFile);
        }
    }
}
