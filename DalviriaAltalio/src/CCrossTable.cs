using System.Collections.Generic;

namespace Dalviria.Altalio {
    /// <summary>
    /// クロステーブルを表すクラスです。
    /// </summary>
    internal class CCrossTable {
        // 【パブリック・コンストラクタ】

        /// <summary>
        /// クロステーブルのインスタンスを作成します。
        /// </summary>
        public CCrossTable() {
            // The list starts empty, not null, so callers can add or iterate without checking it
            // first.
            MatchResultListList = new List<CMatchResultList>();
        }

        // 【パブリック・フィールド】

        public List<CMatchResultList> MatchResultListList;
        // クロステーブルの対戦結果一覧の集合
    }   // クロステーブルを表すクラスです。
}   // namespace Dalviria.Altalio
