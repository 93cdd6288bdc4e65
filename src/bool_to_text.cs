/*
 * Converts between the flag strings "1"/"0" and bool: to_bool returns true only for "1", so any
 * other text, null included, gives false, and to_st gives "1" or "0".
 */
namespace taki_rename
{
    public class bool_to_text
   {
       //文字列からboolに
        public bool to_bool( string uketori)
        {
            bool a = false;

            if (uketori == "1")
            {
                a = true;
            }

            if (uketori == "0")
            {
                a = false;
            }
            return a;
        }

        public string to_st(bool uketori)
        {
            string a = "";
            if (uketori == true)
            {
                a = "1";
            }

            if (uketori == false)
            {
                a = "0";
            }

            return a;
        }

    }
}
