/*
 * Holds the settings of a match-data filter: a master Enabled flag, then for each criterion (type,
 * scoring type, session, section and score counts, movement type) a flag saying whether it limits
 * the data and the values it limits to. The constructor starts the filter and both type criteria
 * switched off. CopyFrom then loads the master flag and both type criteria from a
 * COutputDataFilter.
 */
namespace Dalviria.Altalio {
    /// <summary>
    /// 試合データフィルタの適用条件を表すクラスです。
    /// </summary>
    public class CTnmFilter {
        // 【コンストラクタ】

        /// <summary>
        /// 試合データフィルタの適用条件を作成します。
        /// </summary>
        public CTnmFilter() {
            // The two collections are created empty here so they are non-null even while unused;
            // the count bounds, entry settings and MovementTypeCollection are not set, so they
            // keep the defaults false, 0 and null.
            Enabled = false;
            EnableTnmTypeCollection = false;
            TnmTypeCollection = new CTnmTypeCollection();
            EnableScoringTypeCollection = false;
            ScoringTypeCollection = new CScoringTypeCollection();
        }

        // 【パブリック・メソッド】

        /// <summary>
        /// 試合データフィルタの適用条件をコピーします。
        /// </summary>
        /// <param name="src">コピー元の試合データフィルタの適用条件</param>
        public void CopyFrom(COutputDataFilter src) {
            // Only these five fields come from the source; every other field keeps its current
            // value.
            this.Enabled = src.Enabled;
            this.EnableTnmTypeCollection = src.EnableTnmTypeCollection;
            // Stores a Clone of each source collection rather than the source's own reference.
            this.TnmTypeCollection = src.TnmTypeCollection.Clone();
            this.EnableScoringTypeCollection = src.EnableScoringTypeCollection;
            this.ScoringTypeCollection = src.ScoringTypeCollection.Clone();
        }

        // 【パブリック・フィールド】

        public bool Enabled;      // この試合データフィルタが有効かどうか
        public bool EnableTnmTypeCollection;         // 試合種別の記載対象を限定するかどうか
        public CTnmTypeCollection TnmTypeCollection;         // 試合種別
        public bool EnableScoringTypeCollection;     // 採点種別の記載対象を限定するかどうか
        public CScoringTypeCollection ScoringTypeCollection;     // 採点種別
        /// <summary>
        /// Each Enable flag goes with the Minimum/Maximum pair below it.
        /// </summary>
        public bool EnableNSessions;               // 試合に含まれる部の数を使って試合データフィルタを表示するかどうか
        public int MinimumNSessions;              // 試合に含まれる部の数の下限
        public int MaximumNSessions;              // 試合に含まれる部の数の上限
        public bool EnableNSections;               // 試合に含まれるセクションの数を使って試合データフィルタを表示するかどうか
        public int MinimumNSections;              // 試合に含まれるセクションの数の下限
        public int MaximumNSections;              // 試合に含まれるセクションの数の上限
        public bool EnableNScores;                 // 試合に含まれる得点の数を使って試合データフィルタを表示するかどうか
        public int MinimumNScores;                // 試合に含まれる得点の数の下限
        public int MaximumNScores;                // 試合に含まれる得点の数の上限
        public bool EnableEntryParam;
        public bool EvenChance;
        public bool EnableMovementTypeCollection;
        public CMovementTypeCollection MovementTypeCollection;

        /// <summary>
        /// Constant name string, set to "TnmFilter".
        /// </summary>
        public const string XmlName = "TnmFilter";
    }   // 試合データフィルタの適用条件を表すクラスです。
}   // namespace Dalviria.Altalio
