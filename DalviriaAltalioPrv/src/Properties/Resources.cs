// Placeholder for the program's image resources: the art is missing, so each image is a blank
// bitmap made in code.
using System.Drawing;

namespace Dalviria.Altalio.Prv.Properties
{
    internal class Resources
    {
        /// <summary>
        /// フォントダイアログのボタン画像（空白の代替画像）
        /// </summary>
        internal static Bitmap FontDialogHS
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
