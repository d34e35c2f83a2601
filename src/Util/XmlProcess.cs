/*
 * Loads and saves objects as BOM-less UTF-8 XML with XmlSerializer, swallowing every exception.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Util
{
    public static class XmlProcess
    {
        /// <summary>
        /// On any failure, such as a missing or unreadable file, target keeps the value it had, so
        /// callers can fill in defaults before calling.
        /// </summary>
        public static void LoadObject<T>(ref T target, string filename)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));

            try
            {
                using (StreamReader sr = new StreamReader(filename, new UTF8Encoding(false)))
                {
                    target = (T)serializer.Deserialize(sr);
                }
            }
            catch
            {
            }

        }

        public static void SaveObject<T>(T target, string filename)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));

            try
            {
                StreamWriter sw = new StreamWriter(filename, false, new UTF8Encoding(false));
                serializer.Serialize(sw, target);
                sw.Close();
            }
            catch
            {
            }
        }
    }
}
