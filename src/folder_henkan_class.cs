/*
 * Builds one folder's new name from the form's settings and then renames the folder, lists it, or
 * both. folder_henkan splits the path into the parent folder and the last name, then runs every
 * branch whose radio button is checked. Each branch assigns a full target path to h_refile, so the
 * last checked branch wins. Finally it either queues the pair in the form's list box (hold mode)
 * or logs the rename, optionally appends it to log.txt, and moves the folder. The numbering
 * branches share the renban_kou.renban counter across calls, GeneratePassword supplies random
 * text, and every message goes to the form through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Web;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;

namespace taki_rename
{
    /// <summary>
    /// One instance is created per folder by folder_class, and it holds only the form reference, so
    /// any value carried from folder to folder lives in renban_kou.renban.
    /// </summary>
    public class folder_henkan_class
    {

        #region 変数,宣言
        /// <summary>
        /// Matches the form's list_box(original, new), so Invoke can pass both paths.
        /// </summary>
        private delegate void del_listbox_add(string del1 , string del2);
        /// <summary>
        /// Matches mes1_kansu(text, code); every call in this class passes code 2, the log.
        /// </summary>
        private delegate void del_mes(string mes_del, int select);//delegate宣言
        Form1 _Form1;//フォーム１を使うためこのクラスで保持



        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_Form1"></param>
        public folder_henkan_class(Form1 form1)
        {
            _Form1 = form1;
        }

        #endregion

        /// <summary>
        /// フォルダのリネーム
        /// </summary>
        /// <param name="uketori"></param>
        public void folder_henkan(string uketori)
        {
            #region 初期化,データ取得


            // Stays empty when no branch below is checked; the move at the end then gets an empty
            // target, and the ArgumentException from Directory.Move is caught and logged.
            string h_refile = "";//リネーム後の名前変数
            string onlyfile = "";//ファイル名を格納格納する変数     
            string folder = System.IO.Path.GetDirectoryName(uketori);//大元のフォルダを取得,これに結合していく
            // Removing the parent text and then every backslash and platform separator leaves the
            // last segment: E:\photos\trip gives folder E:\photos, then \trip, then trip.
            onlyfile = uketori.Replace(folder, "");//ファイルだけのものを取得　例　E:\test3.txtのE:\　をtest3.txtにしている
            onlyfile = onlyfile.Replace("\\", "").Replace(Path.DirectorySeparatorChar.ToString(), "");//ファイル名だけなので、\と区切り文字を除外
            #endregion
            #region 各種処理
            //②：連番処理
            //ランダム文字列でリネーム
            if (_Form1.RadioButton4.Checked)
            {
                int passLength = 0;
                // If the length is not numeric, the error is logged and passLength stays 0, so
                // GeneratePassword returns an empty string and the target becomes the parent path
                // plus a backslash.
                try
                {
                    passLength = int.Parse(_Form1.TextBox6.Text);
                }
                catch (Exception ed)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { ed.Message, 2 });
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "桁数に数字以外の文字列があると思われます。", 2 });
                }
                string f = GeneratePassword(passLength);//メソッドを呼んでいます


                h_refile = folder + "\\" + f;
            }

            //数値追加
            if (_Form1.RadioButton3.Checked)
            {

                string k = "";
                int sti_num = 0;

                //指定された、上昇する値を取得
                if (_Form1.TextBox16.Text != null)
                {
                    try
                    {
                        sti_num = int.Parse(_Form1.TextBox16.Text);
                    }
                    catch (Exception ee)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { ee.Message, 2 });
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "連番で上げる数値に数字以外の文字列があると思われます。", 2 });
                    }

                }

                //減らすのチェックボックスがオフの場合
                if (_Form1.CheckBox9.Checked == false)
                {
                    // The counter is advanced before it is formatted: with the counter at 4 and
                    // step 1, this folder gets 5, and with CheckBox9 on it gets 3 instead.
                    renban_kou.renban = renban_kou.renban + sti_num;
                }

                //減らす場合は、上がる数値を引く
                if (_Form1.CheckBox9.Checked == true)
                {
                    renban_kou.renban = renban_kou.renban - sti_num;
                }


                if (_Form1.CheckBox7.Checked == false)//0を付けない場合
                {
                    k = renban_kou.renban.ToString();
                }


                // Padding prepends zeros until the text is TextBox14 digits long. Counter 7 with
                // width 3 gives a1 = 1, z = 2, k = 007. A counter already as long as the width
                // gets no zeros, and so does a width that fails to parse and stays 0.
                if (_Form1.CheckBox7.Checked == true)//0を付ける場合
                {
                    string zero = "";

                    //0をつける前の桁数と目的の桁数の差を取得して、入れる数分のforeach回してる

                    int a1 = renban_kou.renban.ToString().Length;//0をつける前の文字列の長さ
                    int a2 = 0;

                    try
                    {
                        a2 = int.Parse(_Form1.TextBox14.Text);//目的の桁数数値（文字列で取得されるので、int.Parseで文字列から数値に変換）
                    }
                    catch (Exception ef)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { ef.Message, 2 });
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "連番で0を付ける場合の桁数に数字以外の文字列があると思われます。", 2 });
                    }


                    if (a2 > a1)
                    {
                        int z = a2 - a1; //差を出して1の場合はその数値を        

                        if (z >= 0)//結果が0以上の時
                        {
                            for (int ze = 1; ze <= z; ze++)
                            {
                                zero = zero + "0";
                            }
                        }

                    }


                    k = zero + renban_kou.renban.ToString();
                }


                // The whole name is replaced by the number, so the original name does not survive
                // in the target.
                h_refile = folder + "\\" + k;

            }

            //連番でリネーム(前に付ける)
            if (_Form1.RadioButton9.Checked)
            {
                // Same step, counter and padding steps as the branch above; only where the number
                // is placed differs.
                string k = "";
                int sti_num = 0;

                //指定された、上昇する値を取得
                if (_Form1.TextBox16.Text != null)
                {
                    try
                    {
                        sti_num = int.Parse(_Form1.TextBox16.Text);
                    }
                    catch (Exception eg)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { eg.Message, 2 });
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "連番で上げる数値に数字以外の文字列があると思われます。", 2 });
                    }

                }

                //減らすのチェックボックスがオフの場合
                if (_Form1.CheckBox9.Checked == false)
                {
                    renban_kou.renban = renban_kou.renban + sti_num;
                }

                //減らす場合は、上がる数値を引く
                if (_Form1.CheckBox9.Checked == true)
                {
                    renban_kou.renban = renban_kou.renban - sti_num;
                }


                if (_Form1.CheckBox7.Checked == false)//0を付けない場合
                {
                    k = renban_kou.renban.ToString();
                }


                if (_Form1.CheckBox7.Checked == true)//0を付ける場合
                {
                    string zero = "";

                    //0をつける前の桁数と目的の桁数の差を取得して、入れる数分のforeach回してる

                    int a1 = renban_kou.renban.ToString().Length;//0をつける前の文字列の長さ
                    int a2 = 0;

                    try
                    {
                        a2 = int.Parse(_Form1.TextBox14.Text);//目的の桁数数値（文字列で取得されるので、int.Parseで文字列から数値に変換）
                    }
                    catch (Exception eh)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { eh.Message, 2 });
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "連番で0を付ける場合の桁数に数字以外の文字列があると思われます。", 2 });
                    }


                    if (a2 > a1)
                    {
                        int z = a2 - a1; //差を出して1の場合はその数値を        

                        if (z >= 0)//結果が0以上の時
                        {
                            for (int ze = 1; ze <= z; ze++)
                            {
                                zero = zero + "0";
                            }
                        }

                    }


                    k = zero + renban_kou.renban.ToString();
                }





                // The number goes before the old name with an underscore: counter 5 on trip gives
                // 5_trip.
                h_refile = folder + "\\" + k + "_" + onlyfile;

            }

            //連番でリネーム(後ろに付ける)
            if (_Form1.RadioButton12.Checked)
            {
                // Same counter steps again; because every numbering branch advances the one shared
                // counter, checking more than one of them advances it more than once per folder.
                string k = "";
                int sti_num = 0;

                //指定された、上昇する値を取得
                if (_Form1.TextBox16.Text != null)
                {
                    try
                    {
                        sti_num = int.Parse(_Form1.TextBox16.Text);
                    }
                    catch (Exception ei)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { ei.Message, 2 });
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "連番で上げる数値に数字以外の文字列があると思われます。", 2 });
                    }

                }

                //減らすのチェックボックスがオフの場合
                if (_Form1.CheckBox9.Checked == false)
                {
                    renban_kou.renban = renban_kou.renban + sti_num;
                }

                //減らす場合は、上がる数値を引く
                if (_Form1.CheckBox9.Checked == true)
                {
                    renban_kou.renban = renban_kou.renban - sti_num;
                }


                if (_Form1.CheckBox7.Checked == false)//0を付けない場合
                {
                    k = renban_kou.renban.ToString();
                }


                if (_Form1.CheckBox7.Checked == true)//0を付ける場合
                {
                    string zero = "";

                    //0をつける前の桁数と目的の桁数の差を取得して、入れる数分のforeach回してる

                    int a1 = renban_kou.renban.ToString().Length;//0をつける前の文字列の長さ
                    int a2 = 0;

                    try
                    {
                        a2 = int.Parse(_Form1.TextBox14.Text);//目的の桁数数値（文字列で取得されるので、int.Parseで文字列から数値に変換）
                    }
                    catch (Exception ej)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { ej.Message, 2 });
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "連番で0を付ける場合の桁数に数字以外の文字列があると思われます。", 2 });
                    }


                    if (a2 > a1)
                    {
                        int z = a2 - a1; //差を出して1の場合はその数値を        

                        if (z >= 0)//結果が0以上の時
                        {
                            for (int ze = 1; ze <= z; ze++)
                            {
                                zero = zero + "0";
                            }
                        }

                    }


                    k = zero + renban_kou.renban.ToString();
                }




                // The number goes after the name: trip with counter 5 gives trip_5.
                h_refile = folder + "\\" + onlyfile + "_" + k;

            }
            //③名称変更
            //文字列追加(前付け)
            if (_Form1.RadioButton10.Checked)
            {
                // TextBox10 is put in front unchanged: old_ and trip give old_trip.
                h_refile = folder + "\\" + _Form1.TextBox10.Text + onlyfile;
            }
            //文字列追加(後付け)
            if (_Form1.RadioButton11.Checked)
            {
                // The same text is appended instead: trip and _old give trip_old.
                h_refile = folder + "\\" + onlyfile + _Form1.TextBox10.Text;
            }
            //置換(正規表現)
            if (_Form1.RadioButton8.Checked)
            {
                string regMatchWord = _Form1.TextBox9.Text; //検索する文字列
                string regReplace = _Form1.TextBox8.Text; //置き換える文字列
                // TextBox9 is a regex pattern, so characters like . or ( carry regex meaning, and
                // an invalid pattern makes Regex.Replace throw ArgumentException. Pattern \d+ with
                // replacement # turns trip2020 into trip#. onlyfile itself is changed, so later
                // branches see the replaced name.
                onlyfile = Regex.Replace(onlyfile, regMatchWord, regReplace); //マッチする文字全てを置き換える
                h_refile = folder + "\\" + onlyfile;
            }
            //置換（通常文字）
            if (_Form1.RadioButton15.Checked)
            {

                string match = _Form1.TextBox9.Text; //検索する文字列
                string replace = _Form1.TextBox8.Text; //置き換える文字列
                // Plain, case-sensitive replacement of every occurrence: a replaced by o in banana
                // gives bonono. An empty search text makes String.Replace throw ArgumentException.
                onlyfile = onlyfile.Replace(match, replace);
                h_refile = folder+ "\\" + onlyfile;
            }
            //全角カタカナ
            if (_Form1.RadioButton17.Checked)
            {
                string f = "";
                // Katakana mode turns hiragana in the whole name into katakana; the branches below
                // use Hiragana, Wide and Narrow on the whole name in the same way.
                f = Microsoft.VisualBasic.Strings.StrConv(onlyfile, Microsoft.VisualBasic.VbStrConv.Katakana, 0);//たまには拡張機能
                h_refile = folder + "\\" + f;
            }
            //全角ひらがな
            if (_Form1.RadioButton19.Checked)
            {
                string f = "";
                f = Microsoft.VisualBasic.Strings.StrConv(onlyfile, Microsoft.VisualBasic.VbStrConv.Hiragana, 0);
                h_refile = folder + "\\" + f;
            }
            //半角から全角に
            if (_Form1.RadioButton20.Checked)
            {
                string f = "";
                f = Microsoft.VisualBasic.Strings.StrConv(onlyfile, Microsoft.VisualBasic.VbStrConv.Wide, 0);
                h_refile = folder + "\\" + f;
            }

            //全角から半角に
            if (_Form1.RadioButton21.Checked)
            {
                string f = "";
                f = Microsoft.VisualBasic.Strings.StrConv(onlyfile, Microsoft.VisualBasic.VbStrConv.Narrow, 0);
                h_refile = folder + "\\" +f;
            }
            //①：お手軽リネーム
            //日時でリネーム
            if (_Form1.RadioButton22.Checked)
            {
                // If none of RadioButton25, 26 or 27 is checked, or if reading the creation time
                // fails, now stays DateTime.MinValue, and that value is what gets formatted.
                DateTime now = default(DateTime);


                if (_Form1.RadioButton25.Checked)
                { now = DateTime.Now; }
                // ★DateTime.Nowを使うと現在時刻を取得することができる
                if (_Form1.RadioButton26.Checked)
                { now = System.IO.Directory.GetLastWriteTime(uketori); }

                if (_Form1.RadioButton27.Checked)//読み取りエラーなどが入る場合があるのでエラー処理をしておく
                {
                     try //作成日時、取得できない場合の処理
                    {  now = System.IO.Directory.GetCreationTime(uketori); }
                    catch (Exception ec){_Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { ec.Message, 2 });}
                    
                }

                //指定された書式で文字列に変換

                string toka = null;
                // TextBox11 is a .NET date format string such as yyyyMMdd_HHmmss; an invalid
                // format makes ToString throw FormatException.
                toka = now.ToString(_Form1.TextBox11.Text);

                // The date goes before the name with an underscore, as in <date>_trip.
                h_refile = folder + "\\" + toka + "_" + onlyfile;
            }
            //日時でリネーム(後ろに付ける)
            if (_Form1.RadioButton23.Checked)
            {
                // Same choice of time source as the branch above, including the DateTime.MinValue
                // default.
                DateTime now = default(DateTime);


                if (_Form1.RadioButton25.Checked)
                { now = DateTime.Now; }
                // ★DateTime.Nowを使うと現在時刻を取得することができる
                if (_Form1.RadioButton26.Checked)
                { now = System.IO.Directory.GetLastWriteTime(uketori); }

                if (_Form1.RadioButton27.Checked)//読み取りエラーなどが入る場合があるのでエラー処理をしておく
                {
                    try //作成日時、取得できない場合の処理
                    { now = System.IO.Directory.GetCreationTime(uketori); }
                    catch (Exception eca) { _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { eca.Message, 2 }); }

                }

                //指定された書式で文字列に変換

                string toka = null;
                toka = now.ToString(_Form1.TextBox11.Text);

                // The date goes after the name, as in trip_<date>.
                h_refile = folder + "\\" + onlyfile + "_" + toka ;
            }
            //ランダム文字列を後ろに付ける
            if (_Form1.RadioButton13.Checked)
            {
                int passLength = 0;
                // Same length parsing as the random-name branch, but here the random text is
                // appended with no separator: trip with length 4 gives trip followed by four
                // random characters.
                try
                {
                    passLength = int.Parse(_Form1.TextBox6.Text);
                }
                catch (Exception ef)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { ef.Message, 2 });
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "桁数に数字以外の文字列があると思われます。", 2 });
                }
                string f = GeneratePassword(passLength);//メソッドを呼んでいます



                h_refile = folder + "\\" + onlyfile + f;
            }
            //URLデコード
            if (_Form1.RadioButton29.Checked)
            {
                // UrlDecode turns %xx sequences and + into characters, so my%20dir becomes my dir.
                string f = HttpUtility.UrlDecode(onlyfile);
                //禁止文字の処理
                kinshi_class cs = new kinshi_class();//クラス取得
                f = cs.kinshi_kansu(f, f);//禁止文字をなくさないと保存ができない
                h_refile = folder + "\\" + f;
            }
            //アンエスケープ
            if (_Form1.RadioButton30.Checked)
            {
                // HtmlDecode turns entities back into characters, so a&amp;b becomes a&b.
                string f = HttpUtility.HtmlDecode(onlyfile);
                h_refile = folder + "\\" + f;
            }
            //フォルダを先頭から文字数削除
            if (_Form1.RadioButton32.Checked)
            {
                int sakujo_suu = 0;
                // A parse failure is logged and leaves the count at 0, so the name is kept whole.
                try
                {
                    sakujo_suu = int.Parse(_Form1.TextBox13.Text);
                }
                catch (Exception e3)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e3.Message, 2 });
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "文字数削除の指定文字数に数字以外の文字列があると思われます。", 2 });
                }
                // Remove(0, n) drops the first n characters: trip with 2 gives ip. An n larger
                // than the name makes Remove throw ArgumentOutOfRangeException.
                string f = onlyfile.Remove(0, sakujo_suu);
                h_refile = folder + "\\" + f;
            }
            //フォルダを末尾から文字数削除
            if (_Form1.RadioButton31.Checked)
            {
                StringBuilder builder = new StringBuilder(onlyfile);
                int sakujo_suu = 0;
                try
                {
                    sakujo_suu = int.Parse(_Form1.TextBox13.Text);
                }
                catch (Exception e3)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e3.Message, 2 });
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { "文字数削除の指定文字数に数字以外の文字列があると思われます。", 2 });
                }
                // Removes the last n characters: abcdef with n = 2 gives abcd.
                builder.Remove(builder.Length - sakujo_suu, sakujo_suu);
                string f = builder.ToString();
                h_refile = folder + "\\" + f;
            }
            //base64でエンコード
            if (_Form1.RadioButton33.Checked)
            {
                //UTF-8で base64でエンコード
                MyBase64str base64 = new MyBase64str("UTF-8");
                // Encodes the name's UTF-8 bytes, so abc becomes YWJj.
                string f = base64.Encode(onlyfile);
                h_refile = folder + "\\" + f;
            }
            //base64でデコード
            if (_Form1.RadioButton34.Checked)
            {
                //UTF-8で base64でデコード
                MyBase64str base64 = new MyBase64str("UTF-8");
                // Decodes a Base64 name back to UTF-8 text, so YWJj becomes abc. A name that is
                // not valid Base64 makes Decode throw FormatException.
                string f = base64.Decode(onlyfile);
                h_refile = folder + "\\" + f;
            }
            //アンエスケープ
            if (_Form1.RadioButton30.Checked)
            {
                string f = HttpUtility.HtmlDecode(onlyfile);
                h_refile = folder + "\\" + f;
            }
            //日本語から英語に翻訳
            if (_Form1.RadioButton37.Checked)
            {
                string f = "";
                // trance_class gets the form and returns the translated text from jpn_to_eng, and
                // the result goes through kinshi_kansu before it becomes the name.
                trance_class ts = new trance_class(_Form1);
                f = ts.jpn_to_eng(onlyfile);
                kinshi_class k4 = new kinshi_class();//クラス取得
                f = k4.kinshi_kansu(f, f);
                h_refile = folder + "\\" + f;
            }
            //英語から日本語に翻訳
            if (_Form1.RadioButton38.Checked)
            {
                string f = "";
                trance_class ts = new trance_class(_Form1);
                // Same route in the other direction, through eng_to_jpn and then kinshi_kansu.
                f = ts.eng_to_jpn(onlyfile);
                kinshi_class k4 = new kinshi_class();//クラス取得
                f = k4.kinshi_kansu(f, f);
                h_refile = folder + "\\" + f;
            }
            #endregion
            #region 書き換える先に同じものがあればスルー（こちらのソフトでリネームを元に戻すために必要。）
            // In hold mode (CheckBox2), nothing is moved or written to log.txt: the original path
            // and the computed target only go to the list box for later review.
            if (_Form1.CheckBox2.Checked)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { uketori + "をリストボックスに追加します", 2 });//2がログ
                _Form1.Invoke(new del_listbox_add(_Form1.list_box), new object[] { uketori, h_refile });//リストボックスに追加する処理,uketoriは元の名前、h_refileは変換後の名前
            }
            else
            {
                // The message is sent before the existence check and the move, so it appears even
                // when the rename is then skipped or fails.
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { uketori + "を" + h_refile + "にリネーム", 2 });//2がログ

                if (_Form1.CheckBox4.Checked)
                {
                    // log.txt is written before the move as well, so it records attempted renames,
                    // and its path is relative to the working directory.
                    txt_write("log.txt", uketori + "を" + h_refile + "にリネーム");
                }



                // CheckBox3 lists the pair and still renames, unlike hold mode, which only lists.
                if (_Form1.CheckBox3.Checked)//リストボックスに追加するの場合はリストボックスに追加
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { uketori + "をリストボックスに追加します", 2 });//2がログ
                    _Form1.Invoke(new del_listbox_add(_Form1.list_box), new object[] { uketori, h_refile });//リストボックスに追加する処理,uketoriは元の名前、h_refileは変換後の名前
                }

                // A folder that already exists at the target is never overwritten: the case is
                // logged and this folder keeps its name.
                if (System.IO.Directory.Exists(h_refile))
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { h_refile + ":同一フォルダ名のフォルダが変換先にあるのでスルーします。", 2 });//2がログ
                    return;
                }

                try
                {
                    // Failures such as a locked folder or a character not allowed in the new name
                    // are logged, and the caller goes on with the next entry.
                    System.IO.Directory.Move(uketori, h_refile);//リネーム
                }
                catch (Exception e2)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { e2.Message, 2 });//2がログ 
                }
            }
            #endregion

        }//folder.henkan



        /// <summary>
        /// テキストのみ
        /// </summary>
        /// <param name="uketori1">書き込み先</param>
        /// <param name="uketori2">書き込み文</param>
        private void txt_write(string uketori1, string uketori2)
        {
            // Declared outside try so that finally can close it even when the constructor or
            // WriteLine throws.
            System.IO.StreamWriter writer = null;
            try
            {

                Encoding ec = Encoding.GetEncoding("shift_jis");//ファイルへはshift_jisで書きだします。
                // The true argument opens the file for appending and creates it if it is absent,
                // and every line is written as Shift_JIS.
                writer = new System.IO.StreamWriter(uketori1, true, ec);//上記の意味注意

                writer.WriteLine(uketori2);

            }
            catch (Exception ee)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), new object[] { ee.Message, 2 });//2がログ
            }
            finally
            {
                if (writer != null)//例外エラー対策おまじない
                {

                    writer.Close();

                }
            }




        }


        /// <summary>
        /// ランダムな文字列を生成する
        /// </summary>
        /// <param name="length">文字数</param>
        /// <returns>生成した文字列</returns>
        public string GeneratePassword(int length)
        {
            // The capacity is only a starting size; the loops below decide the real length.
            StringBuilder generatedPassword = new StringBuilder(length);
            Random rnd = new Random(Guid.NewGuid().GetHashCode());

            // Each checked radio button appends length characters from its own set, so the result
            // holds length characters per checked option. With none checked, or a length of 0, the
            // result is empty.
            if (_Form1.RadioButton1.Checked)//英大小数
            {
                for (int i = 0; i <= length - 1; i++)
                {
                    // rnd.Next(n) returns 0 to n-1, always a valid index: 0 to 61 for the
                    // 62-character set of digits and both cases of letters.
                    int index = rnd.Next(passwordChars.Length);
                    char c = passwordChars[index];
                    generatedPassword.Append(c);
                }
            }

            if (_Form1.RadioButton2.Checked)//英小数
            {
                for (int i = 0; i <= length - 1; i++)
                {
                    // passwordChars2 has 36 characters, digits and lower case, so index runs 0 to
                    // 35.
                    int index = rnd.Next(passwordChars2.Length);
                    char c = passwordChars2[index];
                    generatedPassword.Append(c);
                }
            }

            if (_Form1.RadioButton5.Checked)//数字
            {
                for (int i = 0; i <= length - 1; i++)
                {
                    // passwordChars3 holds only the 10 digits.
                    int index = rnd.Next(passwordChars3.Length);
                    char c = passwordChars3[index];
                    generatedPassword.Append(c);
                }
            }

            if (_Form1.RadioButton6.Checked)//小文字
            {
                for (int i = 0; i <= length - 1; i++)
                {
                    int index = rnd.Next(passwordChars4.Length);
                    char c = passwordChars4[index];
                    generatedPassword.Append(c);
                }
            }

            if (_Form1.RadioButton7.Checked)//大文字
            {
                for (int i = 0; i <= length - 1; i++)
                {
                    int index = rnd.Next(passwordChars7.Length);
                    char c = passwordChars7[index];
                    generatedPassword.Append(c);
                }
            }


            // Returns an empty string, not null, when nothing was appended.
            return generatedPassword.ToString();
        }


        #region ランダムパスワード生成用の文字列
        /// <summary>
        /// ランダムパスワード生成用の文字列
        /// </summary>
        private static readonly string passwordChars = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";

        /// <summary>
        /// ランダムパスワード生成用の文字列
        /// </summary>
        private static readonly string passwordChars2 = "0123456789abcdefghijklmnopqrstuvwxyz";

        /// <summary>
        /// ランダムパスワード生成用の文字列
        /// </summary>
        private static readonly string passwordChars3 = "0123456789";

        /// <summary>
        /// ランダムパスワード生成用の文字列
        /// </summary>
        private static readonly string passwordChars4 = "abcdefghijklmnopqrstuvwxyz";

        /// <summary>
        /// ランダムパスワード生成用の文字列
        /// </summary>
        private static readonly string passwordChars7 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        #endregion
    }
}
