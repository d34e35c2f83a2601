/*
 * Reads and writes text files through a table that maps eEncoding values to Encoding objects, with
 * E_ENC_UNKNOWN mapped to null. Each eEncoding overload looks its value up in Dic_Encoding and
 * hands off to the Encoding overload, where null means the StreamReader or StreamWriter default.
 * ReadTextFile can first sniff a byte order mark with DetectEncodingFromBOM and report the
 * encoding it used back through its ref argument. The Open methods return a live StreamWriter that
 * the caller must close.
 */
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace Util
{
    public static class TextFileProcess
    {
        public enum eEncoding
        {
            E_ENC_UTF8
            , E_ENC_UTF16BE
            , E_ENC_UTF16LE
            , E_ENC_UTF32BE
            , E_ENC_UTF32LE
            , E_ENC_SJIS
            , E_ENC_UNKNOWN
        }


        /// <summary>
        /// UTF8Encoding(true, true) writes a BOM and throws on invalid bytes; for UnicodeEncoding
        /// and UTF32Encoding the second argument asks for a BOM, so files written with any of these
        /// start with one.
        /// </summary>
        public static Dictionary<eEncoding, Encoding> Dic_Encoding = new Dictionary<eEncoding, Encoding>{
            { eEncoding.E_ENC_UTF8, new UTF8Encoding(true, true) },
            { eEncoding.E_ENC_UTF16BE, new UnicodeEncoding(true, true) },
            { eEncoding.E_ENC_UTF16LE, new UnicodeEncoding(false, true) },
            { eEncoding.E_ENC_UTF32BE, new UTF32Encoding(true, true) },
            { eEncoding.E_ENC_UTF32LE, new UTF32Encoding(false, true) },
            { eEncoding.E_ENC_SJIS, Encoding.GetEncoding("Shift_JIS") },
            { eEncoding.E_ENC_UNKNOWN, null },
        };

        /// <summary>
        /// Reads the whole file and compares its first bytes; four-byte UTF-32 marks are tested
        /// before two-byte UTF-16 ones because FF FE 00 00 also starts with FF FE, so testing
        /// UTF-16LE first would report a UTF-32LE file as UTF-16LE. A file shorter than two bytes
        /// or with no known mark gives E_ENC_UNKNOWN.
        /// </summary>
        public static eEncoding DetectEncodingFromBOM(string fileName)
        {
            byte[] buf = File.ReadAllBytes(fileName);

            if (buf.Length >= 4)
            {
                if (buf[0] == 0x00 && buf[1] == 0x00 && buf[2] == 0xFE && buf[3] == 0xFF)
                {
                    return eEncoding.E_ENC_UTF32BE;
                }
                if (buf[0] == 0xFF && buf[1] == 0xFE && buf[2] == 0x00 && buf[3] == 0x00)
                {
                    return eEncoding.E_ENC_UTF32LE;
                }
            }

            if (buf.Length >= 3)
            {
                if (buf[0] == 0xEF && buf[1] == 0xBB && buf[2] == 0xBF)
                {
                    return eEncoding.E_ENC_UTF8;
                }
            }

            if (buf.Length >= 2)
            {
                if (buf[0] == 0xFE && buf[1] == 0xFF)
                {
                    return eEncoding.E_ENC_UTF16BE;
                }
                if (buf[0] == 0xFF && buf[1] == 0xFE)
                {
                    return eEncoding.E_ENC_UTF16LE;
                }
            }

            return eEncoding.E_ENC_UNKNOWN;
        }

        /// <summary>
        /// The ref value is overwritten only when a mark is found, so with file bytes 41 42 and
        /// encoding E_ENC_SJIS the file is read as Shift_JIS and encoding stays E_ENC_SJIS.
        /// </summary>
        public static string ReadTextFile(string fileName, ref eEncoding encoding, bool detectEncoding = false)
        {
            if (detectEncoding)
            {
                eEncoding tmp = DetectEncodingFromBOM(fileName);

                if (tmp != eEncoding.E_ENC_UNKNOWN)
                {
                    encoding = tmp;
                }
            }

            return ReadTextFile(fileName, Dic_Encoding[encoding]);
        }
        public static string ReadTextFile(string fileName, Encoding encoding)
        {
            // When E_ENC_UNKNOWN maps to null, StreamReader falls back to its default of UTF-8.
            using (StreamReader sr = (encoding == null) ? new StreamReader(fileName) : new StreamReader(fileName, encoding))
            {
                return sr.ReadToEnd();
            }
        }

        public static void WriteTextFile(string fileName, string str, eEncoding encoding = eEncoding.E_ENC_UTF8, string newLine = null)
        {
            WriteTextFile(fileName, str, Dic_Encoding[encoding], newLine);
        }

        public static void WriteTextFile(string fileName, string str, Encoding encoding, string newLine = null)
        {
            // The file is overwritten, never appended; a null encoding gives StreamWriter's
            // default of UTF-8 without a BOM.
            StreamWriter sw = (encoding == null) ? new StreamWriter(fileName, false) : new StreamWriter(fileName, false, encoding);
            if (newLine != null)
            {
                sw.NewLine = newLine;
            }
            sw.Write(str);
            sw.Close();
        }

        public static StreamWriter OpenTextFileToWrite(string fileName, eEncoding encoding = eEncoding.E_ENC_UTF8, bool append = false, string newLine = null)
        {
            return OpenTextFileToWrite(fileName, Dic_Encoding[encoding], append, newLine);
        }

        public static StreamWriter OpenTextFileToWrite(string fileName, Encoding encoding, bool append = false, string newLine = null)
        {
            StreamWriter sw = (encoding == null) ? new StreamWriter(fileName, append) : new StreamWriter(fileName, append, encoding);

            if (newLine != null)
            {
                sw.NewLine = newLine;
            }

            return sw;
        }

        public static StreamWriter OpenTempFileToWrite(out string fileName, eEncoding encoding = eEncoding.E_ENC_UTF8, string newLine = null)
        {
            // GetRandomFileName returns only a name with no directory, so the file is created
            // relative to the current working directory; the name comes back through fileName so
            // the caller can find it later.
            fileName = Path.GetRandomFileName();

            return OpenTextFileToWrite(fileName, encoding, false, newLine);
        }

        public static StreamWriter OpenTempFileToWrite(out string fileName, Encoding encoding, string newLine = null)
        {
            fileName = Path.GetRandomFileName();

            return OpenTextFileToWrite(fileName, encoding, false, newLine);
        }
    }
}
