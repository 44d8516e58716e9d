using System;
using System.IO;
using System.Security.Cryptography;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class Md5Util
    {
        /// <summary>
        /// Returns the file's MD5 as lowercase hex, two digits per byte. A
        /// missing file logs and returns an empty string; other I/O errors propagate.
        /// </summary>
        public static string GetFileHash(string filePath)
        {
            try
            {
                FileStream file = new FileStream(filePath, FileMode.Open);
                int len = (int) file.Length;
                Byte[] buffer = new Byte[len];
                file.Read(buffer, 0, len);
                file.Close();
                MD5 md5 = new MD5CryptoServiceProvider();
                Byte[] md5arr = md5.ComputeHash(buffer);
                String pwd = string.Empty;
                foreach (byte a in md5arr)
                {
                    pwd += a.ToString("x2");
                }
                return pwd;
            }
            catch (FileNotFoundException e)
            {
                Console.WriteLine(e.Message);
                return String.Empty;
            }
        }
    }
}
