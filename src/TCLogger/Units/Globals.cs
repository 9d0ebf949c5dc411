/*
 * Holds the program's caption and accent colours and applies them to a form. Any form gets a white
 * background and caption-coloured text; a MetroForm also gets its caption bar, border, caption
 * button and accent colours.
 */
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;

namespace TCLogger.Units
{
    public static class Globals
    {
        public static readonly Color CaptionColor = Color.FromArgb(41, 73, 95);
        public static readonly Color AccentColor = Color.LightSeaGreen;

        /// <summary>Gives the form the program's colours.</summary>
        public static void ThemeUpdate(Form form)
        {
            form.BackColor = Color.White;
            form.ForeColor = CaptionColor;
            if (form is MetroForm metro)
            {
                metro.BorderColor = metro.CaptionBarColor = CaptionColor;
                metro.CaptionForeColor = metro.CaptionButtonHoverColor = Color.White;
                metro.CaptionButtonColor = Color.WhiteSmoke;
                metro.MetroColor = AccentColor;
            }
        }
    }
}
