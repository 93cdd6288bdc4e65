/*
 * Downloads a web page with a GET request and returns its body decoded as UTF-8, whatever charset
 * the server declares.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using System.Web;

namespace taki_rename
{
    public class web_get_class
    {
        private Form1 _Form1;

        public web_get_class(Form1 form1)
       {
        _Form1 = form1;
       }
        /// <summary>
        /// On any failure the error is shown on the form and watashi comes back unchanged, so the
        /// value the caller passes in becomes the result.
        /// </summary>
        public string web_get_kan(string uketori, string watashi)
        {
            WebClient wc = new System.Net.WebClient();
            try
            {
                // HTMLファイルを取得し、ストリームリーダーのインスタンスを作成
                Stream stream = wc.OpenRead(uketori);
                var sr = new StreamReader(stream, Encoding.GetEncoding("utf-8"));
                watashi = sr.ReadToEnd();
                wc.Dispose();
                sr.Close();
                stream.Close();
            }
            catch (WebException ex)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
            }
            catch (Exception ex)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
            }
            return watashi;
        }
        private delegate void del_mes(string mes_del, int select);
    }
}
