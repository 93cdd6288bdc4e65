/*
 * Wraps Base64 around a chosen text encoding: Encode turns the string into bytes with enc and then
 * into Base64, and Decode reverses both steps.
 */
using System;
using System.Text;
 
namespace taki_rename
{
    public class MyBase64str
    {
        Encoding enc;
 
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="encStr">エンコード名</param>
        public MyBase64str(string encStr)
        {
            enc = Encoding.GetEncoding(encStr);
        }
 
        public string Encode(string str)
        {
            return Convert.ToBase64String(enc.GetBytes(str));
        }
 
        public string Decode(string str)
        {
            // Throws FormatException on input that is not valid Base64.
            return enc.GetString(Convert.FromBase64String(str));
        }
    }
}
