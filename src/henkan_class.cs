/*
 * Works out a new path for one file from the form's settings, then moves the file, lists the pair
 * as a preview, or logs it. henkan reads every option straight from the controls of the Form1
 * passed to the constructor. It runs each checked mode block in turn to rebuild change_name from
 * the directory, base name and extension, waits the set number of milliseconds, then acts. The
 * sequence modes step the counter renban_kou.renban, which lives outside this instance, so the
 * order in which paths arrive decides their numbers. GeneratePassword supplies random text and
 * MyBase64str supplies Base64 conversion.
 */
using Microsoft.VisualBasic;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
namespace taki_rename
{
    /// <summary>
    /// The only instance state is the form reference; each henkan call handles one path.
    /// </summary>
    public class henkan_class
    {
        /// <summary>
        /// Form whose controls supply every option; its mes1_kansu and list_box receive output
        /// through Invoke, while control properties such as Checked and Text are read directly.
        /// </summary>
        private Form1 _Form1;
        public henkan_class(Form1 form1)
        {
            _Form1 = form1;
        }
        /// <summary>
        /// Character pools for GeneratePassword: digits plus both letter cases (62 characters) and
        /// digits plus lowercase (36); the constants after them hold digits only, lowercase only
        /// and uppercase only.
        /// </summary>
        private const string passwordChars = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private const string passwordChars2 = "0123456789abcdefghijklmnopqrstuvwxyz";

        //数字のランダム文字列を生成
        private const string passwordChars3 = "0123456789";

        //英小文字のランダム文字列を生成
        private const string passwordChars4 = "abcdefghijklmnopqrstuvwxyz";

        //英大文字のランダム文字列を生成
        private const string passwordChars7 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";


        /// <summary>
        /// Delegate shapes for sending calls to mes1_kansu (message text and an integer code,
        /// always 2 in this class) and to list_box (source and target path) onto the form's thread.
        /// </summary>
        private delegate void del_mes(String mes_del, int select);
        private delegate void del_listbox_add(string del1, string del2);
        /// <summary>
        /// The mode blocks below are tested independently, so if several are checked the last
        /// matching block's change_name wins, and if none matches change_name stays empty. Number
        /// parse failures are reported and fall back to 0, but exceptions from Remove, Regex or
        /// Base64 decoding are not caught in this method: main_sub reports them and goes on.
        /// </summary>
        public void henkan(string file_path)
        {
            //除外フォルダにヒットするとスレッドを中止
            if (_Form1.CheckBox5.Checked)
            {
                Form1 form1_sub = new Form1();
                foreach (string ng_file in form1_sub.ng_dir)
                {
                    // Each exclusion entry is a regular expression matched anywhere in the full
                    // path, ignoring case; e.g. an entry temp matches any path containing \Temp\,
                    // and characters such as . or \ in an entry keep their regex meaning.
                    if (Regex.IsMatch(file_path, ng_file, RegexOptions.IgnoreCase))
                    {
                        // On the first matching entry the method reports and returns before any
                        // name is built, so the file is neither renamed, listed nor logged.
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "除外フォルダにヒットしたので終了します。", 2);
                        Form1 form1_sub2 = new Form1();
                        form1_sub2.stop_flag = "stop";
                        return;
                    }
                }
            }


            // Length of the random text for RadioButton4 and RadioButton13; if TextBox6 doesn't
            // parse it stays 0, GeneratePassword returns an empty string, and RadioButton4 leaves
            // only the extension.
            int keta_num = 0;

            try
            {
                keta_num = int.Parse(_Form1.TextBox6.Text);
            }
            catch (Exception ex)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "桁数に数字以外の文字列があると思われます。", 2);
            }

            // The path is split once so every mode rebuilds it as directory + \ + new base +
            // extension; hojoshi keeps its leading dot, e.g. C:\a\photo.jpg gives pname C:\a,
            // fname photo and hojoshi .jpg.
            string hojoshi = Path.GetExtension(file_path);
            string fname = Path.GetFileNameWithoutExtension(file_path);
            string pname = Path.GetDirectoryName(file_path);

            //変換先のファイル名
            string change_name = "";


            //ランダムラジオボタン
            if (_Form1.RadioButton4.Checked)
            {
                // The random text replaces the whole base name and the extension is kept.
                string fname3 = GeneratePassword(keta_num);
                change_name = pname + "\\" + fname3 + hojoshi;
            }
            //連番
            if (_Form1.RadioButton3.Checked)
            {
                string ff = "";
                int age_num =0; //ふたつの引数を用意
                if (_Form1.TextBox16.Text != null)
                {
                    try
                    {
                        age_num = int.Parse(_Form1.TextBox16.Text);
                    }
                    catch (Exception ex)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "連番で上げる数値に数字以外の文字列があると思われます。", 2);
                    }
                }
                // The counter is stepped before it is formatted, so each file gets the value after
                // its step: with the counter at 0 and a step of 1 the first file is numbered 1 and
                // the next 2. CheckBox9 steps downward instead. A step that doesn't parse leaves
                // age_num at 0, so the counter doesn't move and files repeat the same number.
                if (_Form1.CheckBox9.Checked == false)
                {
                    renban_kou.renban += age_num;
                }
                if (_Form1.CheckBox9.Checked == true)
                {
                    renban_kou.renban -= age_num;
                }


                //0を付ける指定がない場合
                if (_Form1.CheckBox7.Checked == false)
                {
                    ff = renban_kou.renban.ToString();
                }
                //0を付ける指定がある場合
                if (_Form1.CheckBox7.Checked == true)
                {
                    //0を付ける
                    string en = "";
                    //連番一の桁数


                    //指定されたインクリメントした連番の桁数
                    int renban_keta = renban_kou.renban.ToString().Length;

                    //付ける0の桁数を入れる
                    int de_num = 0;

                    // TextBox14 is the total width to pad to; the digit count it is compared with
                    // is the length of the counter's text, which includes a minus sign once the
                    // counter has gone below zero.
                    try
                    {
                        de_num = int.Parse(_Form1.TextBox14.Text);
                    }
                    catch (Exception ex)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "連番で0を付ける場合の桁数に数字以外の文字列があると思われます。", 2);
                    }

                    //付ける0の桁数が連番1の桁数より多いときに発動

                    if (de_num > renban_keta)
                    {
                        // Zeros are added only when the width exceeds the current length, e.g.
                        // width 3 turns 7 into 007 and 42 into 042, while 1234 stays 1234; a width
                        // that doesn't parse stays 0 and adds nothing.
                        int ss = de_num - renban_keta;
                        if (ss >= 0)
                        {
                            for (int i = 1; i <= ss; i++)
                            {
                                en = en + "0";
                            }

                        }
                    }
                    ff = en + renban_kou.renban.ToString();
                }

                // The number replaces the whole base name, e.g. 007.jpg.
                change_name = pname + "\\" + ff + hojoshi;
            }

            //置換えのラジオボタン

            if (_Form1.RadioButton8.Checked)
            {

                //正規表現
                string mojiretu = null;
                mojiretu = fname;
                // TextBox9 is a regular expression and TextBox8 its replacement, applied to every
                // match in the base name only, so the extension can't change; group references
                // such as $1 work in the replacement. E.g. the pattern ^IMG_ with an empty
                // replacement turns IMG_0012 into 0012. An invalid pattern throws
                // ArgumentException, which is not caught here.
                mojiretu = Regex.Replace(mojiretu, _Form1.TextBox9.Text, _Form1.TextBox8.Text);


                change_name = pname + "\\" + mojiretu + hojoshi;
            }

            if (_Form1.RadioButton15.Checked)
            {
                //置換え文字列
                string mojiretu = null;
                mojiretu = fname;
                // Literal replacement of every occurrence of TextBox9 in the base name, with no
                // regex meaning; an empty search text makes String.Replace throw
                // ArgumentException.
                mojiretu = mojiretu.Replace(_Form1.TextBox9.Text, _Form1.TextBox8.Text);


                change_name = pname + "\\" + mojiretu + hojoshi;
            }


            //連番先頭付加ラジオボタン
            if (_Form1.RadioButton9.Checked)
            {
                // Prefix mode steps and pads the shared counter exactly as the plain sequence mode
                // does, then puts the number before the original name with an underscore, e.g.
                // 007_photo.jpg.
                string ff = "";
                //最終的な連番



                int age_num = 0; //ふたつの引数を用意


                //数値が空でない場合
                if (_Form1.TextBox16.Text != null)
                {
                    try
                    {
                        age_num = int.Parse(_Form1.TextBox16.Text);
                    }
                    catch (Exception ex)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "連番で上げる数値に数字以外の文字列があると思われます。", 2);
                    }
                }
                //上げるチェックボックスのチェックがない場合
                if (_Form1.CheckBox9.Checked == false)
                {
                    renban_kou.renban += age_num;
                }
                //上げるチェックボックスのチェックがある場合
                if (_Form1.CheckBox9.Checked == true)
                {
                    renban_kou.renban -= age_num;
                }
                //数を上げる処理

                //0を付ける指定がない場合
                if (_Form1.CheckBox7.Checked == false)
                {
                    ff = renban_kou.renban.ToString();
                }
                //0を付ける指定がある場合
                if (_Form1.CheckBox7.Checked == true)
                {
                    //0を付ける
                    string en = "";
                    //連番一の桁数





                    //指定されたインクリメントした連番の桁数
                    int renban_keta = renban_kou.renban.ToString().Length;
                    //付ける0の桁数を入れる
                    int de_num = 0;

                    try
                    {
                        de_num = int.Parse(_Form1.TextBox14.Text);
                    }
                    catch (Exception ex)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "連番で0を付ける場合の桁数に数字以外の文字列があると思われます。", 2);
                    }

                    //付ける0の桁数が連番1の桁数より多いときに発動

                    if (de_num > renban_keta)
                    {
                        int ss = de_num - renban_keta;
                        if (ss >= 0)
                        {
                            for (int i = 1; i <= ss; i++)
                            {
                                en = en + "0";
                            }

                        }
                    }
                    ff = en + renban_kou.renban.ToString();
                }

                //ファイル名の微調整
                change_name = pname + "\\" + ff + "_" + fname + hojoshi;
            }

            //指定文字列先頭付加ラジオボタン
            if (_Form1.RadioButton10.Checked)
            {
                // TextBox10 is inserted verbatim before the base name, e.g. old_ gives
                // old_photo.jpg.
                change_name = pname + "\\" + _Form1.TextBox10.Text + fname + hojoshi;
            }
            //指定文字列末尾付加ラジオボタン
            if (_Form1.RadioButton11.Checked)
            {
                // The suffix goes after the base name but before the extension, e.g. _old gives
                // photo_old.jpg.
                change_name = pname + "\\" + fname + _Form1.TextBox10.Text + hojoshi;
            }



            //末尾連番付加ラジオボタン
            if (_Form1.RadioButton12.Checked)
            {
                // Suffix sequence mode uses the same stepping and padding and puts the number
                // after the name with an underscore, e.g. photo_007.jpg.
                string ff = "";
                //最終的な連番




                int age_num = 0; //ふたつの引数を用意


                //数値が空でない場合
                if (_Form1.TextBox16.Text != null)
                {
                    try
                    {
                        age_num = int.Parse(_Form1.TextBox16.Text);
                    }
                    catch (Exception ex)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "連番で上げる数値に数字以外の文字列があると思われます。", 2);
                    }
                }
                //上げるチェックボックスのチェックがない場合
                if (_Form1.CheckBox9.Checked == false)
                {
                    renban_kou.renban += age_num;
                }
                //上げるチェックボックスのチェックがある場合
                if (_Form1.CheckBox9.Checked == true)
                {
                    renban_kou.renban -= age_num;
                }
                //連番を上げる処理

                //0を付ける指定がない場合
                if (_Form1.CheckBox7.Checked == false)
                {
                    ff = renban_kou.renban.ToString();
                }

                //0を付ける指定がある場合
                if (_Form1.CheckBox7.Checked == true)
                {
                    //0を付ける
                    string en = "";
                    //指定されたインクリメントした連番の桁数
                    int renban_keta = renban_kou.renban.ToString().Length;
                    //付ける0の桁数を入れる
                    int de_num = 0;

                    try
                    {
                        de_num = int.Parse(_Form1.TextBox14.Text);
                    }
                    catch (Exception ex)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "連番で0を付ける場合の桁数に数字以外の文字列があると思われます。", 2);
                    }

                    //付ける0の桁数が連番1の桁数より多いときに発動

                    if (de_num > renban_keta)
                    {
                        int ss = de_num - renban_keta;
                        if (ss >= 0)
                        {
                            for (int i = 1; i <= ss; i++)
                            {
                                en = en + "0";
                            }

                        }
                    }
                    ff = en + renban_kou.renban.ToString();
                }

                change_name = pname + "\\" + fname + "_" + ff + hojoshi;
            }
            //末尾ランダムラジオボタン
            if (_Form1.RadioButton13.Checked)
            {
                // Random text is appended right after the base name with no separator, e.g. photo
                // plus x3k9 gives photox3k9.jpg.
                string fname3 = GeneratePassword(keta_num);
                change_name = pname + "\\" + fname + fname3 + hojoshi;
            }
            //カタカナ変換ラジオボタン
            if (_Form1.RadioButton17.Checked)
            {
                //VisualBasic   
                string hozonStr = "";
                // Each StrConv mode converts only the base name, so the extension keeps its
                // original case and width.
                hozonStr = Strings.StrConv(fname, VbStrConv.Katakana, 0);
                change_name = pname + "\\" + hozonStr + hojoshi;
            }
            //大文字変換ラジオボタン
            if (_Form1.RadioButton14.Checked)
            {
                //VisualBasic
                string hozonStr = null;
                // The upper and lower case modes (RadioButton14, RadioButton18) are also singled
                // out by the move step, because they can produce a name that differs from the
                // source only in letter case.
                hozonStr = Strings.StrConv(fname, VbStrConv.Uppercase, 0);
                change_name = pname + "\\" + hozonStr + hojoshi;
            }

            //小文字変換ラジオボタン
            if (_Form1.RadioButton18.Checked)
            {
                //VisualBasic
                string hozonStr = null;
                hozonStr = Strings.StrConv(fname, VbStrConv.Lowercase, 0);
                change_name = pname + "\\" + hozonStr + hojoshi;
            }
            //ひらがな変換ラジオボタン
            if (_Form1.RadioButton19.Checked)
            {
                //VisualBasic
                string hozonStr = null;
                hozonStr = Strings.StrConv(fname, VbStrConv.Hiragana, 0);
                change_name = pname + "\\" + hozonStr + hojoshi;
            }
            //全角変換ラジオボタン
            if (_Form1.RadioButton20.Checked)
            {
                //VisualBasic
                string hozonStr = null;
                // Wide and Narrow switch between full-width and half-width forms, e.g. ABC becomes
                // ＡＢＣ and back.
                hozonStr = Strings.StrConv(fname, VbStrConv.Wide, 0);
                change_name = pname + "\\" + hozonStr + hojoshi;
            }
            //半角変換ラジオボタン
            if (_Form1.RadioButton21.Checked)
            {
                //VisualBasic
                string hozonStr = null;
                hozonStr = Strings.StrConv(fname, VbStrConv.Narrow, 0);
                change_name = pname + "\\" + hozonStr + hojoshi;
            }

            //日時先頭付加ラジオボタン
            if (_Form1.RadioButton22.Checked)
            {
                //ファイルのパス、ファイルまでを指定
                DateTime dateTime = new DateTime();

                // The timestamp source is RadioButton25 (current time), RadioButton26 (last write)
                // or RadioButton27 (creation); if none is checked or the lookup throws, dateTime
                // keeps DateTime.MinValue.
                if (_Form1.RadioButton25.Checked)
                {
                    dateTime = System.DateTime.Now;
                }

                if (_Form1.RadioButton26.Checked)
                {
                    //ファイルの最終更新日
                    try
                    {
                        dateTime = File.GetLastWriteTime(file_path);
                    }
                    catch (Exception ex)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                    }

                }
                if (_Form1.RadioButton27.Checked)
                {
                    //ファイルの作成時間
                    try
                    {
                        dateTime = File.GetCreationTime(file_path);
                    }
                    catch (Exception ex)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                    }
                }

                string nichiji = "";
                try
                {
                    // TextBox11 is a .NET date format string, e.g. yyyyMMdd gives eight digits; an
                    // invalid format throws FormatException, which leaves nichiji empty so the
                    // name starts with the underscore.
                    nichiji = dateTime.ToString(_Form1.TextBox11.Text);
                }
                catch (Exception ex)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "日付の形式が不正です。", 2);
                }
                change_name = pname + "\\" + nichiji + "_" + fname + hojoshi;
            }
            //日時末尾付加ラジオボタン
            if (_Form1.RadioButton23.Checked)
            {
                //ファイルのパス、ファイルまでを指定
                DateTime dateTime = new DateTime();

                if (_Form1.RadioButton25.Checked)
                {
                    dateTime = System.DateTime.Now;
                }

                if (_Form1.RadioButton26.Checked)
                {
                    //ファイルの最終更新日
                    try
                    {
                        dateTime = File.GetLastWriteTime(file_path);
                    }
                    catch (Exception ex)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                    }
                }
                if (_Form1.RadioButton27.Checked)
                {
                    //ファイルの作成時間
                    try
                    {
                        dateTime = File.GetCreationTime(file_path);
                    }
                    catch (Exception ex)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                    }
                }

                string nichiji = null;
                try
                {
                    nichiji = dateTime.ToString(_Form1.TextBox11.Text);
                }
                catch (Exception ex)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "日付の形式が不正です。", 2);
                }
                // The tail mode joins the formatted date after an underscore, with the same
                // timestamp choice and format handling as the head mode.
                change_name = pname + "\\" + fname + "_" + nichiji + hojoshi;
            }
            //拡張子を変換ラジオボタン
            if (_Form1.RadioButton24.Checked)
            {

                // The extension is replaced by TextBox12 after a fixed dot: entering txt gives
                // photo.txt, while entering .txt gives photo..txt.
                change_name = pname + "\\" + fname + "." + _Form1.TextBox12.Text;



            }
            //ハッシュ名変換ラジオボタン
            if (_Form1.RadioButton16.Checked || _Form1.RadioButton28.Checked)
            {
                // Stays empty unless hashing succeeds.
                string fname4 = "";




                // The file is hashed when MD5 (RadioButton35) or CRC (RadioButton36) is checked.
                // MD5 is always computed first; with RadioButton36 the file is read a second time
                // and its CRC32 text replaces the MD5. Convert.ToString with base 16 drops leading
                // zeros, so a CRC of 0x0000ABCD becomes abcd rather than eight digits. A read error
                // is reported and the file keeps its name.
                if (_Form1.RadioButton35.Checked || _Form1.RadioButton36.Checked)
                {
                    try
                    {
                        //ファイルを開く
                        System.IO.FileStream fs = new System.IO.FileStream(file_path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                        //MD5CryptoServiceProviderオブジェクトを作成
                        System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                        //ハッシュ値を計算する
                        byte[] bs = md5.ComputeHash(fs);
                        //リソースを解放する
                        md5.Clear();
                        fs.Close();
                        //byte型配列を16進数の文字列に変換
                        System.Text.StringBuilder result = new System.Text.StringBuilder();
                        foreach (byte b in bs)
                        {
                            // Each byte becomes two lowercase hex digits, so the 16-byte MD5 gives
                            // a 32-character name; e.g. byte 0x0A becomes 0a.
                            result.Append(b.ToString("x2"));
                        }

                        //結果を返す
                        fname4 = result.ToString();


                        //ハッシュ値表記がCRC32だったら
                        if (_Form1.RadioButton36.Checked)
                        {

                            //読み込んだファイルのバイト型配列を取得します。 
                            Byte[] buf = System.IO.File.ReadAllBytes(file_path);

                            //CRC32で計算し、16進数表記にする。 
                            String crc32 = Convert.ToString(new CRC32().Calc(buf), 16);

                            //結果を返す
                            fname4 = crc32;




                        }
                    }
                    catch (Exception ex)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                        return;
                    }

                }


                //ハッシュ値のみにするとき               
                if (_Form1.RadioButton16.Checked)
                {
                    // RadioButton16 keeps only the hash and the original extension; RadioButton28
                    // below appends the hash after the original name and an underscore.
                    change_name = pname + "\\" + fname4 + hojoshi;
                }

                //ファイル名_ハッシュ値にするとき
                if (_Form1.RadioButton28.Checked)
                {
                    change_name = pname + "\\" + fname + "_" + fname4 + hojoshi;
                }
            }

            //URLデコードラジオボタン
            if (_Form1.RadioButton29.Checked)
            {
                //urldecode
                string ss = System.Web.HttpUtility.UrlDecode(fname);
                // Decoding can produce characters a file name can't hold, so kinshi_kansu deletes
                // them; e.g. a%2Fb decodes to a/b and ends up as ab. A + in the name decodes to a
                // space.
                kinshi_class kinshi = new kinshi_class();
                ss = kinshi.kinshi_kansu(ss, ss);
                change_name = pname + "\\" + ss + hojoshi;
            }

            //HTMLデコードラジオボタン
            if (_Form1.RadioButton30.Checked)
            {
                //HTMLデコード
                string ss = System.Web.HttpUtility.HtmlDecode(fname);
                // HtmlDecode turns entities into characters, e.g. &amp; into &; unlike URL
                // decoding, its output is not passed through kinshi_kansu.
                change_name = pname + "\\" + ss + hojoshi;
            }

            //Base64エンコードラジオボタン
            if (_Form1.RadioButton33.Checked)
            {
                //エンコード文字コードはUTF-8
                MyBase64str b = new MyBase64str("UTF-8");
                // Encodes the UTF-8 bytes of the base name, e.g. abc becomes YWJj; padding =
                // characters can appear at the end.
                string ss = b.Encode(fname);
                change_name = pname + "\\" + ss + hojoshi;
            }
            //Base64デコードラジオボタン
            if (_Form1.RadioButton34.Checked)
            {
                //デコード文字コードはUTF-8
                MyBase64str b = new MyBase64str("UTF-8");
                // The base name must be valid Base64 text, or Convert.FromBase64String throws
                // FormatException, which is not caught here. Bytes that aren't valid UTF-8 decode
                // to replacement characters.
                string ss = b.Decode(fname);
                change_name = pname + "\\" + ss + hojoshi;
            }

            //先頭文字数削除ラジオボタン
            if (_Form1.RadioButton32.Checked)
            {
                //0から数えはじめる
                int keta_num2 = 0;
                try
                {

                    // Number of leading characters to drop; a value that doesn't parse stays 0 and
                    // leaves the name unchanged.
                    keta_num2 = int.Parse(_Form1.TextBox13.Text);
                }
                catch (Exception ex)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "文字数削除の指定文字数に数字以外の文字列があると思われます。", 2);
                }

                string atamoji;

                // Remove(0, n) drops the first n characters, e.g. 3 turns 001_photo into _photo;
                // an n larger than the name's length throws ArgumentOutOfRangeException, which is
                // not caught here.
                atamoji = fname.Remove(0, keta_num2);
                change_name = pname + "\\" + atamoji + hojoshi;
            }

            //末尾文字数削除ラジオボタン
            if (_Form1.RadioButton31.Checked)
            {
                //0から数えはじめる

                System.Text.StringBuilder atamoji = new System.Text.StringBuilder(fname);
                int keta_num3 = 0;
                try
                {

                    keta_num3 = int.Parse(_Form1.TextBox13.Text);
                }
                catch (Exception ex)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "文字数削除の指定文字数に数字以外の文字列があると思われます。", 2);
                }


                // Removes the last n characters, e.g. 3 turns photo_v2x into photo_; an n larger
                // than the length makes the start index negative and Remove throws.
                atamoji.Remove(atamoji.Length - keta_num3, keta_num3);
                string fg = atamoji.ToString();
                change_name = pname + "\\" + fg + hojoshi;
            }

            //日本語をローマ字にラジオボタン
            if (_Form1.RadioButton37.Checked)
            {
                // Both romaji modes pass their trance_class result through kinshi_kansu, so
                // characters such as : or ? can't reach the new name.
                trance_class t = new trance_class(_Form1);
                string fname5 = t.jpn_to_eng(fname);
                //翻訳できなかったときはリネームしない
                if (string.IsNullOrEmpty(fname5))
                {
                    return;
                }

                kinshi_class kinshi = new kinshi_class();
                fname5 = kinshi.kinshi_kansu(fname5, fname5);
                change_name = pname + "\\" + fname5 + hojoshi;
            }
            //ローマ字を日本語にラジオボタン
            if (_Form1.RadioButton38.Checked)
            {
                trance_class t = new trance_class(_Form1);
                string fname5 = t.eng_to_jpn(fname);
                if (string.IsNullOrEmpty(fname5))
                {
                    return;
                }

                kinshi_class kinshi = new kinshi_class();
                fname5 = kinshi.kinshi_kansu(fname5, fname5);
                change_name = pname + "\\" + fname5 + hojoshi;
            }
            //条件分岐終わり







            //指定されたms待つ



            ////////////////////////////ファイルをリネームする処理////////////////////////////////
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "wait開始", 2);
            // Thread.Sleep pauses this thread for TextBox4 milliseconds before the preview or
            // rename. A non-numeric value skips the wait with a message, a negative value other
            // than -1 throws ArgumentOutOfRangeException, which is caught here, and -1 waits
            // indefinitely.
            try
            {
                Thread.Sleep(int.Parse(_Form1.TextBox4.Text));
            }
            catch (Exception ex)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "waitに数字以外の文字列があると思われます。", 2);
            }


            //仮動作チェックボックスのチェックが入っていた場合

            if (_Form1.CheckBox2.Checked)
            {
                //リストボックスに追加
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), file_path + "をリストボックスに追加します", 2);
                // Preview mode hands the source and the computed target to list_box and returns,
                // so nothing is moved or logged.
                _Form1.Invoke(new del_listbox_add(_Form1.list_box), file_path, change_name);
                return;
            }
            else
            {
                //ファイルリンネーム
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), file_path + "を" + change_name + "にリネーム", 2);
                //ログを取るチェックボックスにチェックが入っていた場合            
                if (_Form1.CheckBox4.Checked)
                {
                    //テキストに書き込み
                    txt_write("log.txt", file_path + "を" + change_name + "にリネーム");

                }
                //リストボックスにリネーム前と後を追加する
                if (_Form1.CheckBox3.Checked)
                {
                    // This list entry, like the log line above it, is made before the move, so
                    // both record the attempt even if File.Move later fails.
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), file_path + "をリストボックスに追加します", 2);
                    _Form1.Invoke(new del_listbox_add(_Form1.list_box), file_path, change_name);

                }

                //大文字小文字変換だけの場合、Moveできない


                if (File.Exists(file_path))
                {
                    //小文字変換と大文字変換にチェックが入っていたら
                    if (_Form1.RadioButton18.Checked || _Form1.RadioButton14.Checked)
                    {
                        // Only an existing file is moved; a directory path gets a name computed
                        // but is not renamed. The case modes skip the collision check below
                        // because Windows file names ignore case, so File.Exists(change_name)
                        // would find the source file itself and the rename would be skipped.
                        try
                        {
                            //(大文字小文字の変換のみの場合、Move命令はできない)
                            File.Move(file_path, change_name);
                        }
                        catch (Exception ex)
                        {
                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                        }
                    }
                    //小文字変換と大文字変換にチェックが入っていない場合
                    if (!_Form1.RadioButton18.Checked && !_Form1.RadioButton14.Checked)
                    {
                        //微妙な例外によって見落とさないように、念のために同じフォルダにチェックを入れる
                        if (File.Exists(change_name))
                        {
                            // An existing target is skipped, so no file is overwritten.
                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), change_name + ":同一ファイル名のファイルが変換先にあるのでスルーします。", 2);
                            //なにもせずメソッド終了
                            return;
                        }



                        try
                        {
                            // Failures such as an empty change_name, a character not allowed in a
                            // path, or a locked file are caught and reported, and this file is
                            // left as it was.
                            File.Move(file_path, change_name);
                        }
                        catch (Exception ex)
                        {
                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                        }
                    }

                }
            }


        }

        /// <summary>
        /// Appends one line to uketori1, a path relative to the current working directory such as
        /// log.txt, in Shift_JIS, creating the file if needed. An open or write failure is reported
        /// through mes1_kansu, and the writer is closed in finally either way.
        /// </summary>
        private void txt_write(string uketori1, string uketori2)
        {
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
        //ー乱数で文字列を作る場合の処理ー

        public string GeneratePassword(int length)
        {
            // Each checked character-set option appends length characters, so with none checked
            // the result is empty and with several checked their outputs are joined; e.g. length 4
            // with digits only could give 0391. A negative length makes the StringBuilder
            // constructor throw.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(length);
            Random random = new Random(Guid.NewGuid().GetHashCode());

            //英数
            if (_Form1.RadioButton1.Checked)
            {

                for (int i = 0; i <= length - 1; i++)
                {
                    // Next(n) returns 0 to n-1, so every index picked is a valid position in the
                    // pool.
                    int n = random.Next(passwordChars.Length);
                    char c = passwordChars[n];
                    sb.Append(c);
                }
            }

            //数字と英小文字
            if (_Form1.RadioButton2.Checked)
            {
                for (int i = 0; i <= length - 1; i++)
                {
                    int n = random.Next(passwordChars2.Length);
                    char c = passwordChars2[n];
                    sb.Append(c);
                }
            }
            //数字
            if (_Form1.RadioButton5.Checked)
            {
                for (int i = 0; i <= length - 1; i++)
                {
                    int n = random.Next(passwordChars3.Length);
                    char c = passwordChars3[n];
                    sb.Append(c);
                }
            }

            //英小文字
            if (_Form1.RadioButton6.Checked)
            {
                for (int i = 0; i <= length - 1; i++)
                {
                    int n = random.Next(passwordChars4.Length);
                    char c = passwordChars4[n];
                    sb.Append(c);
                }
            }

            //英大文字
            if (_Form1.RadioButton7.Checked)
            {
                for (int i = 0; i <= length - 1; i++)
                {
                    int n = random.Next(passwordChars7.Length);
                    char c = passwordChars7[n];
                    sb.Append(c);
                }
            }




            return sb.ToString();
        }
        //コード作成用メソッド
        public class MyBase64str
        {
            /// <summary>
            /// Chosen once in the constructor and used in both directions, so Decode reverses
            /// Encode only when both use the same encoding name; GetEncoding throws
            /// ArgumentException for a name it doesn't know.
            /// </summary>
            private Encoding enc;
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="encStr">文字コードの名前
            /// (Shift_JIS、euc-jp、utf-8、unicodeFFFEなど)</param>
            public MyBase64str(string encStr)
            {
                //文字コードのEncodingオブジェクトを取得
                this.enc = Encoding.GetEncoding(encStr);
            }

            /// <summary>
            /// テキストをBase64文字列にエンコードする
            /// </summary>
            /// <param name="str">エンコードする文字列</param>
            /// <returns>エンコードされたBase64文字列</returns>
            public string Encode(string str)
            {
                // Converts the text to bytes in the chosen encoding, then the bytes to Base64;
                // e.g. abc in UTF-8 is YWJj.
                return Convert.ToBase64String(enc.GetBytes(str));
            }

            /// <summary>
            /// Base64文字列をテキストにデコードする
            /// </summary>
            /// <param name="str">デコードするBase64文字列</param>
            /// <returns>デコードされた文字列</returns>
            public string Decode(string str)
            {
                // The inverse of Encode: Base64 text to bytes, then bytes to text in the same
                // encoding.
                return enc.GetString(Convert.FromBase64String(str));
            }
        }



    }
}
