/*
 * Deletes the characters ? | < > / : * and the double quote from a string and returns the result,
 * so decoded or transliterated text can serve as a file name.
 */
namespace taki_rename
{
    //禁止文字の置き換え作業
    class kinshi_class
    {


        /// <summary>
        /// Characters are deleted rather than replaced, e.g. a:b*c becomes abc; backslash is not
        /// among them.
        /// </summary>
        public string kinshi_kansu(string kinshi, string watashi)
        {



            kinshi = kinshi.Replace("?", "");
            kinshi = kinshi.Replace("|", "");
            kinshi = kinshi.Replace("<", "");
            kinshi = kinshi.Replace(">", "");
            kinshi = kinshi.Replace("/", "");
            kinshi = kinshi.Replace(":", "");
            kinshi = kinshi.Replace("*", "");
            kinshi = kinshi.Replace("\"", "");
            watashi = kinshi;

            return watashi;

        }
    }
}
