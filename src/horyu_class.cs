/*
 * Carries out queued file renames held as two parallel lists: each ListBox1 entry is a source path
 * and the ListBox2 entry at the same index is its new path. horyu_sub walks the sources in order
 * and reports progress through prog2 and mes1_kansu. For each file that exists it moves the file,
 * waits and logs, and it checks stop_flag after every entry. Missing files are skipped without a
 * wait but still advance the index, which keeps the two lists paired.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace taki_rename
{
    public class horyu_class
    {
        private delegate void del_mes(String mes_del, int select);

        private Form1 _Form1;
        public horyu_class(Form1 form1)
        {
            _Form1 = form1;
        }
        private delegate void progDelegate(int del1, int del2);
        public void horyu_sub()
        {
            Form1 form1_sub = new Form1();
            form1_sub.stop_flag = "start";

            Form1 form1_sub2 = new Form1();
            form1_sub2.end_flag = "start";



            // Index into ListBox2 that advances once per ListBox1 entry, whether or not the file
            // exists, so the nth source always pairs with the nth target.
            int Ct = 0; //Inc()が大きすぎるので、今回はコレでいく

            // prog2 is called with the entry count and code 2, then with 0 and code 1, and later
            // with each entry's ordinal and code 3; mes1_kansu gets the count with code 4 and the
            // ordinal with code 5.
            _Form1.Invoke(new progDelegate(_Form1.prog2), _Form1.ListBox1.Items.Count, 2);
            _Form1.Invoke(new progDelegate(_Form1.prog2), 0, 1);
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), _Form1.ListBox1.Items.Count.ToString(), 4);

            //個数
            int ko_kazu = 0;
            foreach (string item in _Form1.ListBox1.Items)
            {
                ko_kazu += 1;
                _Form1.Invoke(new progDelegate(_Form1.prog2), ko_kazu, 3);
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ko_kazu.ToString(), 5);

                //リネームするとき
                //パスに指定したファイル、フォルダが存在しているとき
                if (System.IO.File.Exists(item))
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), item + "を" + Convert.ToString(_Form1.ListBox2.Items[Ct]) + "にリネーム", 2);

                    try
                    {
                        // A failed move is reported and the loop continues; the wait and log line
                        // below still follow, so the log records the attempt even when the move
                        // failed.
                        System.IO.File.Move(item, Convert.ToString(_Form1.ListBox2.Items[Ct]));
                    }
                    catch (Exception ex)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                    }

                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "wait開始", 2);

                    try
                    {
                        Thread.Sleep(int.Parse(_Form1.TextBox4.Text));
                    }
                    catch (Exception ex)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "waitに数字以外の文字列があると思われます。", 2);
                    }

                    //ログを取る
                    if (_Form1.CheckBox4.Checked)
                    {
                        txt_write("log.txt", item + "を" + Convert.ToString(_Form1.ListBox2.Items[Ct]) + "にリネーム");
                    }
                }
                
                //変換先の配列を進める
                Ct += 1;

                //停止ボタンが押されたらスレッドを中止
                if (form1_sub.stop_flag == "stop")
                {
                    break;
                }


            }

            form1_sub2.end_flag = "end";
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "終了しました", 2);

        }

        //テキストファイルに文字を出力するメソッド
        private void txt_write(string uketori1, string uketori2)
        {
            // Appends one Shift_JIS line per call to a path relative to the working directory,
            // reports any failure, and closes the writer in finally.
            StreamWriter sr = null;
            try
            {
                //下準備
                sr = new StreamWriter(uketori1, true, System.Text.Encoding.GetEncoding("shift_jis"));

                //ログを書く処理
                sr.WriteLine(uketori2);
            }
            catch (Exception ex)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }


        }

    }
}
