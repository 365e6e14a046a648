/*
 * Plain public-field record of one axis's status, error, returned value, parameters and command.
 */
using System.Collections.Generic;

namespace CALDEREN.Description
{
    public class Axle
    {
        public short status;  // 軸狀態
        public ushort errorCode;  // 錯誤代碼
        public int returnValue;  // 回傳数值
        public int setValue1;  // 參數1
        public short setValue2;  // 參數2
        public sbyte setValue3;  // 參數3
        public sbyte command;
        /// <summary>
        /// Readonly fixes only the reference; entries can still be added or changed.
        /// </summary>
        public readonly Dictionary<string, int> wp_index_dict = new Dictionary<string, int>();
    }
}
