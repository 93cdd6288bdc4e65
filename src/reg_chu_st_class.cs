/*
 * Runs a case-insensitive regular expression over text and returns the first capture group of the
 * last match, reporting an invalid pattern to the form.
 */
using System;
using System.Text.RegularExpressions;

namespace taki_rename
{
    public class reg_chu_st_class
    {
    private Form1 _Form1;

    public reg_chu_st_class(Form1 form1)
       {
        _Form1 = form1;
    }
    /// <summary>
    /// Returns watashi unchanged when nothing matches or the pattern fails. For "a=1 a=2" and
    /// "a=(\d)" the result is "2".
    /// </summary>
    public string reg_chu_kan_st(string uketori,string uketori2, string watashi)
      {
          try
          {
              Regex regex = new Regex(
                  uketori2,
                  RegexOptions.IgnoreCase);
              for (Match match = regex.Match(uketori);
                  match.Success;
                  match = match.NextMatch())
              {
                  watashi = match.Groups[1].Value;
              }
          }
          catch (Exception ex)
          {
              _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
          }
          return watashi;
      }
    private delegate void del_mes(string mes_del, int select);
    }
}
