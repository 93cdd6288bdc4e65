/*
 * Runs one rename pass over the paths in the form's strFileName array. It clears the list box when
 * holding or listing, resets the progress bar and counters, and then takes each entry in turn: it
 * checks the stop flag, advances progress, tests the exclusion patterns and hands existing folders
 * to folder_henkan_class.folder_henkan. Every form update goes through Invoke, so it runs on the
 * form's UI thread. The pass ends with a held or finished message and end_flag set to "end".
 */
using System.Web;
using System.IO;
using System.Text.RegularExpressions;


namespace taki_rename
{
    /// <summary>
    /// Holds only the form reference; each call of folder_kansu starts a fresh pass over
    /// strFileName.
    /// </summary>
    public class folder_class
    {
      
        Form1 _Form1;

        private delegate void del_mes(string mes_del, int select);//delegate宣言
        private delegate void del_without_argument();//delegateで引数がない場合
        private delegate void progDelegate(int del1, int del2);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_Form1"></param>
        public folder_class(Form1 form1)
        {
            _Form1 = form1;
        }

        /// <summary>
        /// フォルダのリネームをする関数
        /// </summary>
        public void folder_kansu()
        {
            Form1 f0 = new Form1();//クラス取得
            f0.stop_flag = "start";//開始したので実行中フラグをstartにする。
            Form1 f1 = new Form1();//クラス取得
            f1.end_flag = "start";//開始したので終了フラグはstartにする。


            if (_Form1.CheckBox2.Checked || _Form1.CheckBox3.Checked)//保留かリストボックス追加の時はクリア
            {
                _Form1.Invoke(new del_without_argument(_Form1.list_box_clear));
            }

            renban_kou.renban = 0; //リネーム時に使う連番数値を初期化



            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "", 3 });//3は空白
            _Form1.Invoke(new progDelegate(_Form1.prog2), new object[] { 0, 1 });//2が対象(prg2)、1がリセット            
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { _Form1.strFileName.Length.ToString(), 6 });//6は全体数
            _Form1.Invoke(new progDelegate(_Form1.prog2), new object[] { _Form1.strFileName.Length, 2 });//2が対象(prg2)

            //foreachで回す鍵カッコ内の処理
            int kaizu = 0;
            // Entries are processed in array order. kaizu counts every entry, folder or not, so
            // progress reaches strFileName.Length even when some entries are not folders.
            foreach (string h in _Form1.strFileName)
            {
                // The flag is read once per entry, so a stop takes effect between folders, and the
                // folder being renamed finishes first.
                if (f0.stop_flag == "stop")//stopが押されたらform1でフラグは"stop"にしている。
                {
                    break;//止まる
                }
                kaizu++;
                _Form1.Invoke(new progDelegate(_Form1.prog2), new object[] { kaizu, 3 });//2が対象(prg2)、3が1個増やす
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { kaizu.ToString(), 7 });//7が現在の数
                
                //除外フォルダにヒットしたら処理終了。

                if (_Form1.CheckBox5.Checked)//フォルダ除外のチェック
                {
                    Form1 f1_2 = new Form1();
                    foreach (string lo in f1_2.ng_dir)//フォルダ除外のリストを回す。
                    {
                        // Each ng_dir entry is a case-insensitive regex searched anywhere in the
                        // full path: an entry temp matches C:\Work\Temp2, and a dot matches any
                        // character.
                        if (Regex.IsMatch(h, lo , RegexOptions.IgnoreCase))//対象のパスが除外に合致した場合は終了処理。
                        {
                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "除外フォルダにヒットしたので終了します。", 2 });//2がログです。
                            f0.stop_flag = "stop";
                            // return ends the whole pass, not just this entry, and leaves before
                            // the final announcement and the end_flag assignment below.
                            return;
                        }

                    }

                }
                
                
                // Entries that no longer exist as folders, such as files or paths already moved,
                // are passed over without a message.
                if (Directory.Exists(h))//ディレクトリーをtrue
                {
                    folder_henkan_class f2 = new folder_henkan_class(_Form1);
                    try//変換できないフォルダは報告して次へ
                    {
                        f2.folder_henkan(h);//変換するメソッドにfileを渡す
                    }
                    catch (System.Exception e)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e.Message, 2 });//2がログです。
                    }
                }


            }//foreach

            //アナウンス
            if (_Form1.CheckBox2.Checked)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "保留しました", 2 });//2がログです。
            }
            else
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "終了しました", 2 });//2がログです。
            }
            // Reached only on normal completion or after the stop break.
            f1.end_flag = "end";
           
        }//void

    }
}
