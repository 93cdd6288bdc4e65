/*
 * Renames folders back by pairing each ListBox1 entry with the ListBox2 entry at the same index
 * and moving the ListBox2 folder to the ListBox1 path. After each attempted move it waits TextBox4
 * milliseconds. When CheckBox4 is set it also appends a line to log.txt. Progress and messages go
 * to the form through Control.Invoke.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;

namespace taki_rename
{
    public class undo_foler_class
    {
        private Form1 _Form1;
        public undo_foler_class(Form1 form1)
        {
            _Form1 = form1;
        }
        public void undo_sub()
        {
            Form1 form1_sub = new Form1();
            form1_sub.stop_flag = "start";
            Form1 form1_sub2 = new Form1();
            form1_sub2.end_flag = "start";

            int no = 0;
            int bangou = 0;
            _Form1.Invoke(new progDelegate(_Form1.prog), _Form1.ListBox1.Items.Count, 2);
            _Form1.Invoke(new progDelegate(_Form1.prog), 0, 1);
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), _Form1.ListBox1.Items.Count.ToString(), 4);
            // ListBox2 must hold at least as many items as ListBox1, because bangou indexes it for
            // every entry here. Fewer items make the indexer throw.
            foreach (string directory_path in _Form1.ListBox1.Items)
            {
                no = no + 1;
                _Form1.Invoke(new progDelegate(_Form1.prog), no, 3);
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), no.ToString(), 5);
                // Only existing folders are moved. A file path or a missing path at this index is
                // skipped without a wait or log, while bangou still advances.
                if (System.IO.Directory.Exists(Convert.ToString(_Form1.ListBox2.Items[bangou])))
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), Convert.ToString(_Form1.ListBox2.Items[bangou]) + "を" + directory_path + "にリネーム", 2);
                    try
                    {
                        // Directory.Move fails when the target exists or lies on another volume.
                        // The message is shown and the loop carries on.
                        Directory.Move(Convert.ToString(_Form1.ListBox2.Items[bangou]), directory_path);
                    }
                    catch (Exception ex)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                    }
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "wait開始", 2);
                    try
                    {
                        // "1000" waits one second and "-1" blocks indefinitely. Other negative
                        // values and non-numeric text are caught and reported.
                        Thread.Sleep(int.Parse(_Form1.TextBox4.Text));
                    }
                    catch (Exception ex)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "waitに数字以外の文字列があると思われます。", 2);
                    }
                    if (_Form1.CheckBox4.Checked == true)
                    {
                        // The log line goes to log.txt in the current working directory and is
                        // written even when the move failed.
                        txt_write("log.txt", Convert.ToString(_Form1.ListBox2.Items[bangou]) + "を" + directory_path + "にリネーム");
                    }
                }
                bangou = bangou + 1;
                if (form1_sub.stop_flag == "stop")
                {
                    break;
                }
            }
            form1_sub2.end_flag = "end";
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "終了しました", 2);
        }
        /// <summary>
        /// Appends one Shift_JIS line, creating the file if needed. An error is shown on the form,
        /// and the writer is closed in finally.
        /// </summary>
        private void txt_write(string uketori1, string uketori2)
        {
            System.IO.StreamWriter sr = null;
            try
            {
                sr = new System.IO.StreamWriter(uketori1, true, System.Text.Encoding.GetEncoding("shift_jis"));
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

        private delegate void progDelegate(int del1, int del2);
        private delegate void del_mes(string mes_del, int select);

    }


}
