/*
 * Computes a table-driven CRC32 of a byte array. The constructor fills a 256-entry lookup table
 * once, and Calc then processes each byte with one table lookup, starting from all ones and
 * inverting the final value.
 */
namespace taki_rename
{
    #region CRC32の計算を行うクラス

    /// <summary> 
    /// CRC32の計算を行うクラス。
    /// </summary> 
    public class CRC32
    {
        private const int TABLE_LENGTH = 0x100;
        private uint[] crcTable;

        #region コンストラクタ

        public CRC32()
        {
            BuildCRC32Table();
        }

        #endregion

        #region テーブルの作成

        private void BuildCRC32Table()
        {
            crcTable = new uint[TABLE_LENGTH];
            uint nVal;
            for (uint i = 0; i < TABLE_LENGTH; i++)
            {
                nVal = i;
                for (int j = 0; j < 8; j++)
                {
                    // Each entry takes eight shift steps; when the low bit is set, the shifted
                    // value is XORed with the polynomial.
                    if ((nVal & 1) == 0)
                        nVal = (nVal >> 1);
                    else
                        nVal = 0xEDB88320 ^ (nVal >> 1);
                }
                crcTable[i] = nVal;
            }
        }

        #endregion

        #region CRCの計算

        /// <summary> 
        /// バイト型配列のCRC32を計算し返す 
        /// </summary> 
        /// <param name="buf">CRC計算するデータ</param> 
        /// <returns>CRCの計算結果</returns> 
        public uint Calc(byte[] buf)
        {
            uint nVal = 0xFFFFFFFF;
            for (int i = 0; i < buf.Length; i++)
            {
                // The low byte of the running value XOR the next input byte selects the table
                // entry; an empty array returns 0, because the initial all-ones value is inverted
                // back.
                byte index = (byte)((nVal & 0xFF) ^ buf[i]);
                nVal = crcTable[index] ^ (nVal >> 8);
            }
            return nVal ^ 0xFFFFFFFF;
        }
        #endregion
    }
    #endregion
}
