using System.Text;

namespace Dalviria.Altalio
{
    /// <summary>
    /// 共通の定数と関数
    /// </summary>
    public static class Cmn
    {
        /// <summary>
        /// アプリケーションデータの設定
        /// </summary>
        public class AppDataAU
        {
            /// <summary>
            /// The encoding of the XML files the programs write.
            /// </summary>
            public static Encoding TextFileEncoding = Encoding.UTF8;
        }
    }
}
