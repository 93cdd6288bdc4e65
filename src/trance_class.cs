/*
 * Translates text between Japanese and English by driving a web translation form. Each method
 * first downloads the form page through web_get_class and pulls a hidden token out of it with
 * reg_chu_st_class. It then posts the URL-encoded text with that token and extracts the translated
 * text from the returned page. The two methods differ in the language fields of the post body and
 * in how much they check along the way. Errors are shown on the form rather than thrown, so
 * callers get an empty string on failure.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using System.Web;

namespace taki_rename
{
    public class trance_class
    {
        private Form1 _Form1;

        public trance_class(Form1 form1)
        {
            _Form1 = form1;
        }
        public string jpn_to_eng(string before)
        {
            // Empty or null input is reported and returns "" without any network request.
            if (string.IsNullOrEmpty(before))
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "キーワードが空です。", 2);
                return "";
            }

            //url先のウェブページを parse する。
            string html = "";
            web_get_class web_get_class2 = new taki_rename.web_get_class(_Form1);
            html = web_get_class2.web_get_kan("http://www.excite.co.jp/world/", html);
            reg_chu_st_class reg_chu_st_class1 = new taki_rename.reg_chu_st_class(_Form1);
            //トークンを抽出
            string token = "";
            // Only the last hidden token on the page is kept. Its characters are limited to
            // letters, digits, hyphen and underscore, which keeps it valid in the post body
            // without encoding.
            token = reg_chu_st_class1.reg_chu_kan_st(html, @"token. type=.hidden. value=.([\-_a-zA-Z0-9]+)", token);

            Encoding utf8 = Encoding.GetEncoding("utf-8");
            if (string.IsNullOrEmpty(token))
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "tokenが空です。token取得に失敗しました。", 2);
                return "";
            }
            // UTF-8 percent-encoding turns 猫 into %e7%8c%ab and a space into +, so the encoded
            // text is pure ASCII.
            string encord = System.Web.HttpUtility.UrlEncode(before, utf8);
            string url2 = "http://www.excite.co.jp/world/";

            //送るパラメータを作る
            string PostDataStr = "_qf__formTrans=&_token=" + token + "&auto_detect_flg=0&wb_lp=JAEN&swb_lp=&count_translation=0&re_translation=&tdg_id=&td_id=&before_lang=JA&after_lang=EN&auto_detect=off&before=" + encord;
            // The language fields ask for Japanese to English. ASCII encoding loses nothing here
            // because the token and the encoded text contain only ASCII characters.
            byte[] PostDataBytes = System.Text.Encoding.ASCII.GetBytes(PostDataStr);

            //HTTPレスポンスを読み取る
            string html2 = "";
            try
            {

                HttpWebRequest Request = (HttpWebRequest)WebRequest.Create(url2);
                Request.Method = "POST";//メソッドを POST に変更
                Request.ContentType = "application/x-www-form-urlencoded";//POST送信するデータはapplication/x-www-form-urlencoded 
                Request.ContentLength = PostDataBytes.Length;//POST送信するデータの長さを指定
                Stream reqStream = Request.GetRequestStream();
                reqStream.Write(PostDataBytes, 0, PostDataBytes.Length);//Request.ContentLengthを先に指定する必要あり
                reqStream.Close();

                var Response = Request.GetResponse();//サーバーからの応答を受信するためのWebResponseを取得	
                var stream = Response.GetResponseStream();//Webリソースから応答に関連付けられているストリームを返す
                StreamReader sr = new StreamReader(stream, utf8); //utf8にして取得
                html2 = sr.ReadToEnd();
                sr.Close();
                stream.Close();
             

            }
            catch (WebException ex)
            {
                // A failed request leaves html2 empty, so the extraction below finds nothing and
                // the empty-result message follows.
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
            }
            catch (Exception ex)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
            }

            string return_str = "";
            // Takes the content of the last textarea named after. Without RegexOptions.Singleline,
            // '.' stops at line breaks, so a translation containing a newline is not matched and
            // the result is empty. The text is returned as it appears in the HTML, with no entity
            // decoding.
            return_str = reg_chu_st_class1.reg_chu_kan_st(html2, @"name=.after.>(.+?)</textarea>", return_str);
            if (string.IsNullOrEmpty(return_str))
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "翻訳文字列を取得できませんでした。", 2);
            }
            return return_str;

        }

        /// <summary>
        /// Translates English to Japanese in the same steps as jpn_to_eng, but skips the
        /// empty-input and empty-token checks and does not report an empty result. It returns ""
        /// when no translation is found.
        /// </summary>
        public string eng_to_jpn(string before)
        {
            //url先のウェブページを parse する。
            string html = "";
            web_get_class web_get_class2 = new taki_rename.web_get_class(_Form1);
            html = web_get_class2.web_get_kan("http://www.excite.co.jp/world/", html);

            //トークンを抽出
            reg_chu_st_class reg_chu_st_class1 = new taki_rename.reg_chu_st_class(_Form1);
            //トークンを抽出
            string token = "";
            token = reg_chu_st_class1.reg_chu_kan_st(html, @"token. type=.hidden. value=.([\-_a-zA-Z0-9]+)", token);
            
            Encoding utf8 = Encoding.GetEncoding("utf-8");
            string encord = System.Web.HttpUtility.UrlEncode(before, utf8);

            string url2 = "http://www.excite.co.jp/world/";

            //送るパラメータを作る
            string PostDataStr = "_qf__formTrans=&_token=" + token + "&auto_detect_flg=0&wb_lp=ENJA&swb_lp=&count_translation=0&re_translation=&tdg_id=&td_id=&before_lang=EN&after_lang=JA&auto_detect=off&before=" + encord;
            // The language fields here ask for English to Japanese, the reverse of jpn_to_eng.
            byte[] PostDataBytes = System.Text.Encoding.ASCII.GetBytes(PostDataStr);

            //HTTPレスポンスを読み取る
            string html2 = "";
            try
            {
                //クッキー
                HttpWebRequest Request = (HttpWebRequest)WebRequest.Create(url2);
                Request.Method = "POST";//メソッドを POST に変更
                Request.ContentType = "application/x-www-form-urlencoded";//POST送信するデータはapplication/x-www-form-urlencoded 
                Request.ContentLength = PostDataBytes.Length;//POST送信するデータの長さを指定
                // A new container for this one request captures any cookies the response sets. It
                // is not shared with the earlier page download.
                CookieContainer container = new CookieContainer();
                Request.CookieContainer = container;

                Stream reqStream = Request.GetRequestStream();
                reqStream.Write(PostDataBytes, 0, PostDataBytes.Length);//Request.ContentLengthを先に指定する必要あり
                reqStream.Close();


                var Response = Request.GetResponse();//サーバーからの応答を受信するためのWebResponseを取得	
                var stream = Response.GetResponseStream();//Webリソースから応答に関連付けられているストリームを返す
                StreamReader sr = new StreamReader(stream, utf8); //utf8にして取得
                html2 = sr.ReadToEnd();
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
            // The empty default means a failed post or an unmatched page returns "" rather than
            // null.
            return reg_chu_st_class1.reg_chu_kan_st(html2, @"name=.after.>(.+?)</textarea>", "");
        }
        private delegate void del_mes(string mes_del, int select);
    }
}
