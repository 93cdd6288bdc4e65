/*
 * Gathers files from the paths in Form1.strFileName and hands each one to a new henkan_class,
 * reporting progress and errors back to the form. main_sub first sets the renban_kou counter from
 * TextBox15. It then expands folders through folder_get into the shared files_Arraylists list and
 * walks that list. Every form update goes through Control.Invoke, which runs the call on the
 * form's UI thread and waits for it, so main_sub can run off that thread.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
namespace taki_rename
{
    public class main_class
    {
        private Form1 _Form1;
        /// <summary>
        /// Shared by main_sub and folder_get and never cleared here. It keeps every path this
        /// instance has gathered, including a file twice when it is listed itself and its folder is
        /// also given.
        /// </summary>
        private System.Collections.ArrayList files_Arraylists = new System.Collections.ArrayList();

        public main_class(Form1 form1)//コンストラクタでーす！
        {
            _Form1 = form1;
        }
        public void main_sub()
        {
            Form1 form1_sub = new Form1();
            form1_sub.stop_flag =  "start";

            Form1 form1_sub2 = new Form1();
            form1_sub2.end_flag = "start";

            // For the counter start, text "5" in TextBox15 gives 4, and text that is not an
            // integer leaves it at 1.
            renban_kou.renban = 1;
            if(int.TryParse(_Form1.TextBox15.Text, out int shoki))
            {
            renban_kou.renban = shoki;
            renban_kou.renban = renban_kou.renban -1;
            }

            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "", 3);
            // Checking either of these boxes empties the form's list box before the run.
            if( _Form1.CheckBox2.Checked == true || _Form1.CheckBox3.Checked == true)
            {
                _Form1.Invoke(new del_without_argument(_Form1.list_box_clear));
            }
            int i = 0;
             // Each path is added directly if it is a file, or expanded if it is a folder. A path
             // that is neither is skipped without a message.
             foreach (string directory_path in _Form1.strFileName)
            {          
                if (System.IO.File.Exists(directory_path) == true)
                {
                    files_Arraylists.Add(directory_path);                
                }
                if (System.IO.Directory.Exists(directory_path) == true)
                {
                    folder_get(directory_path);
                }
                if (form1_sub.stop_flag == "stop")
                {
                break;
                }
            }
            // The per-file progress below passes i, which runs from 1 to the list count, so the
            // last call reports the same count that is sent here.
            _Form1.Invoke(new progDelegate(_Form1.prog2), 0, 1);
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), files_Arraylists.Count.ToString(), 6);
            _Form1.Invoke(new progDelegate(_Form1.prog2), files_Arraylists.Count, 2);
            i = 0;
            foreach (string henkan_files in files_Arraylists)
            {
                if (form1_sub.stop_flag == "stop")
                {
                    break;
                }
                i = i + 1;
                _Form1.Invoke(new progDelegate(_Form1.prog2), i, 3);
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), i.ToString(), 7);
                henkan_class henkan_class1 = new taki_rename.henkan_class(_Form1);
                //変換できないファイルは報告して次へ
                try
                {
                    // An exception from one file is reported to the form and the loop moves on, so
                    // one bad file does not end the run.
                    henkan_class1.henkan(henkan_files);
                }
                catch (Exception ex)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                }
            }
            // CheckBox2 only changes the closing message here; the files above were handled the
            // same way either way.
            if (_Form1.CheckBox2.Checked == true)
            {
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "保留しました", 2);
            }
            else
            {
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "終了しました", 2);
            }
            form1_sub2.end_flag = "end";
        }
        /// <summary>
        /// CheckBox1 chooses between a recursive listing of all subfolders and only the folder's
        /// own files. Exceptions from GetFiles, such as for a folder that cannot be read, are not
        /// caught here and pass up out of main_sub.
        /// </summary>
        private void folder_get(string folder_path)
        {
            Form1 form1_sub = new Form1();
            form1_sub.stop_flag = "start";
           
            string[] files = null;
            if (_Form1.CheckBox1.Checked == true)
            {
                files = System.IO.Directory.GetFiles(folder_path, "*", System.IO.SearchOption.AllDirectories);
            }
            if (_Form1.CheckBox1.Checked == false)
            {
                files = System.IO.Directory.GetFiles(folder_path, "*", System.IO.SearchOption.TopDirectoryOnly);
            }
            foreach (string p in files)
            {
                if (form1_sub.stop_flag == "stop")
                {
                    break;
                }
                // Each listed path is checked again, so a file removed after the listing is not
                // added.
                if (System.IO.File.Exists(p))
                {
                    files_Arraylists.Add(p);
                }                   
            }            
        }

        /// <summary>
        /// Appends one line to the named file in Shift_JIS and creates the file if it is missing. A
        /// write error is shown on the form, and the writer is closed in finally either way.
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

        /// <summary>
        /// These delegate shapes match the form methods passed to Invoke, which needs a delegate
        /// rather than a method group.
        /// </summary>
        private delegate void progDelegate(int del1, int del2);
        private delegate void del_mes(string mes_del, int select);
        private delegate void del_without_argument();
    } 
}
