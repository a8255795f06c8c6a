/*
 * Maps each LocKey to a fixed caption held in one table, reached through the shared LocManager
 * instance that GetInstance creates on first use.
 */
using System.Collections.Generic;

namespace LMGame
{
    public enum LocKey
    {
        KEY_GAME6_HISTORYPAGE_TIPE,
        KEY_GAME6_HISTORY_4Kf,
        KEY_GAME6_HISTORYPAGE_BET,
        KEY_GAME6_HISTORYPAGE_SCORE,
        KEY_GAME6_HISTORYPAGE_DATE,
    }

    /// <summary>
    /// Localized captions by key. A caption that a value follows ends in its own colon.
    /// </summary>
    public class LocManager : LMMonoSingleton<LocManager>
    {
        private readonly Dictionary<LocKey, string> mTextTable = new Dictionary<LocKey, string>
        {
            { LocKey.KEY_GAME6_HISTORYPAGE_TIPE, "牌型：" },
            { LocKey.KEY_GAME6_HISTORY_4Kf, "四条" },
            { LocKey.KEY_GAME6_HISTORYPAGE_BET, "下注：" },
            { LocKey.KEY_GAME6_HISTORYPAGE_SCORE, "得分：" },
            { LocKey.KEY_GAME6_HISTORYPAGE_DATE, "日期：" },
        };

        public string GetText(LocKey key)
        {
            // The indexer throws KeyNotFoundException for a key with no entry, so each new LocKey
            // member needs a row in mTextTable.
            return mTextTable[key];
        }
    }
}
