/*
 * Adds an extension to the list kept in 拡張子.txt in the working directory, but only when the text
 * is non-empty, the file already exists and no line equals it. The file is read as Shift_JIS, and
 * the append itself is left to write_text. Any exception is sent to the form's log through Invoke
 * with code 2.
 */
using taki_rename;
using System;
using System.Text;
using System.IO;

namespace taki_rename
{
    public class ex_write
    {

        private delegate void del_mes(string mes_del, int select);//このクラスで宣言


        private Form1 _Form1;
        //コンストラクタ
        public ex_write(Form1 form1)
        {
            _Form1 = form1;
        }
        public void ex_write_sub( string ex)
        {

            try
            {

                if (String.IsNullOrEmpty(ex))
                {
                    return;
                }

                if (File.Exists("拡張子.txt"))
                {

                    System.Text.Encoding enc = System.Text.Encoding.GetEncoding("shift_jis");
                    string[] txt = System.IO.File.ReadAllLines("拡張子.txt", enc);

                    bool kakikomu = true;//falseだと書き込まない

                    foreach (string i in txt)
                    {
                        // The comparison is exact and case-sensitive, so .JPG and .jpg count as
                        // different lines, and the loop keeps running after a hit.
                        if (ex == i)
                        {
                            kakikomu = false;
                        }


                    }

                    if (kakikomu)
                    {
                        write_text w2 = new write_text(_Form1);
                        w2.write_text_sub("拡張子.txt", ex);
                    }
                }
            }
            catch (Exception e)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });
            }


        }
    }
}
