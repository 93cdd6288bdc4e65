namespace taki_rename
{
    public struct renban_kou
    {
        /// <summary>
        /// 連番中の変数
        /// </summary>
        public static int renban;
    }
    public struct renban_kou2
    {
        /// <summary>
        /// 連番中の変数
        /// </summary>
        public static int renban2;
    }
}
