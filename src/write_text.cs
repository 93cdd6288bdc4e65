/*
 * Writes a line of text to a file, either replacing the file in UTF-8 or appending in Shift_JIS,
 * and shows any error on the form instead of throwing.
 */
using System;
using System.Text;
using System.IO;
using System.Web;

namespace taki_rename
{
    class write_text
    {
        private Form1 _Form1;

        public write_text(Form1 form1)
        {
            _Form1 = form1;
        }
        /// <summary>
        /// Replaces the file's content with honbun plus a line break, in UTF-8. This encoding
        /// object makes StreamWriter put a byte order mark at the start.
        /// </summary>
        public void write_text_false(string filename, string honbun)
        {
            StreamWriter sr = null;
            try
            {
                sr = new StreamWriter(filename, false, Encoding.GetEncoding("UTF-8"));
                sr.WriteLine(honbun);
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
        /// Appends honbun plus a line break in Shift_JIS and creates the file if it is missing. The
        /// writer is closed in finally even after a failed write.
        /// </summary>
        public void write_text_sub(string filename, string honbun)
        {
            StreamWriter sr = null;
            try
            {
                sr = new StreamWriter(filename, true, Encoding.GetEncoding("shift_jis"));
                sr.WriteLine(honbun);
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
        private delegate void del_mes(string mes_del, int select);
    }
}
