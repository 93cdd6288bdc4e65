/*
 * Carries out queued folder renames: ListBox1 holds source folder paths, and ListBox2 holds their
 * new paths at the same index. horyu_sub walks the sources in order and reports progress through
 * prog and mes1_kansu. It moves each folder that exists with Directory.Move, waits TextBox4
 * milliseconds, optionally logs, and checks stop_flag after every entry. Entries that are not
 * existing folders are skipped without a wait but still advance the index.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace taki_rename
{
    public class horyu_folder_class
    {
        private delegate void del_mes(String mes_del, int select);

        private Form1 _Form1;
        public horyu_folder_class(Form1 form1)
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

            // Advances once per ListBox1 entry, skipped or not, so ListBox2 stays aligned with the
            // sources.
            int Ct = 0; //Inc()が大きすぎるので、今回はコレでいく

            _Form1.Invoke(new progDelegate(_Form1.prog), _Form1.ListBox1.Items.Count, 2);
            _Form1.Invoke(new progDelegate(_Form1.prog), 0, 1);
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), _Form1.ListBox1.Items.Count.ToString(), 4);
            //個数
            int ko_kazu = 0;
            foreach (string item in _Form1.ListBox1.Items)
            {
                ko_kazu += 1;
                _Form1.Invoke(new progDelegate(_Form1.prog), ko_kazu, 3);
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ko_kazu.ToString(), 5);

                //リネームするとき
                //パスに指定したファイル、フォルダが存在しているとき
                if (System.IO.Directory.Exists(item))
                {

                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), item + "を" + Convert.ToString(_Form1.ListBox2.Items[Ct]) + "にリネーム", 2);

                    //フォルダがコピーはVBはできないのでやめる
                    try
                    {
                        // Directory.Move throws IOException when the target already exists or lies
                        // on another volume; the failure is reported, and the wait and log line
                        // below still follow.
                        System.IO.Directory.Move(item, Convert.ToString(_Form1.ListBox2.Items[Ct]));
                    }
                    catch (Exception ex)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                    }


                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "wait開始", 2);
                    try
                    {
                        // The pause follows every attempted move; a value that doesn't parse skips
                        // it with a message.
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
                Ct += 1; //Inc()が大きすぎるので、今回はコレでいく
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
