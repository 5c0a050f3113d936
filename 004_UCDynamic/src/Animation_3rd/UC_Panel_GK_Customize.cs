/*
 * Paints the per-key colours of the Customize page for four keyboards. Each panel's PerKey picks
 * the layout panel and key table for its keyboard class's current language, and hands them to
 * PerKeyColor.Paint. The Set_*_Customize_UI entry only repaints. The *_ChangePerKeyColor entry
 * first writes the palette colour into the rows of the checked keys. The tables are the keyboard
 * classes' static arrays, so that change is written into them in place and stays for later
 * repaints.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace UC_Dynamic.Animation_3rd
{
    /// <summary>
    /// The Customize page of the per-key keyboards (GK50LP, GK50ELITE, GK50LP_TKL, GK71): key i of a
    /// layout (its i-th RadioButton) shows row i of the keyboard's key table for that layout, whose
    /// columns 2 to 4 hold the key's red, green and blue.
    /// </summary>
    internal static class PerKeyColor
    {
        /// <summary>
        /// Paints each key of the layout with its colour from the table. With bChange, the checked
        /// keys first take the palette's current colour into the table.
        /// </summary>
        internal static void Paint(Panel layout, uint[,] table, bool bChange)
        {
            // Read once per call, so every checked key in one pass takes the same colour. Only its
            // first three bytes are used, as red, green and blue.
            byte[] rgb = MainData.main_window.ColorPalette.GetCurrentRGB;
            // Only RadioButton children count, in their order in the panel, so any other element
            // placed between keys does not shift the row numbers.
            RadioButton[] keys = layout.Children.OfType<RadioButton>().ToArray();

            // Stops at the shorter of the key list and the table. With 90 keys and a 100-row
            // table, rows 0 to 89 are painted and the remaining rows are left untouched.
            for (int row = 0; row < keys.Length && row < table.GetLength(0); row++)
            {
                // IsChecked is a nullable bool, so a key whose state is null is treated like an
                // unchecked one and keeps its table colour.
                if (bChange && keys[row].IsChecked == true)
                {
                    table[row, 2] = rgb[0];
                    table[row, 3] = rgb[1];
                    table[row, 4] = rgb[2];
                }
                // The cast keeps only the low byte of each table value, so a stored 300 would
                // paint as 44.
                keys[row].Background = new SolidColorBrush(Color.FromRgb((byte)table[row, 2], (byte)table[row, 3], (byte)table[row, 4]));
            }
        }
    }

    public partial class UC_Panel_GK50LP
    {
        private Style StyleResource;
        private bool bCustSel = false;

        private void Set_GK50LP_Customize_UI() { PerKey(false); }

        private void GK50LP_ChangePerKeyColor() { PerKey(true); }

        private void PerKey(bool bChange)
        {
            switch (Class_GK50LP.Language)
            {
                // Any language other than EU and JP, US included, falls to the US layout and
                // table.
                case Class_GK50LP.EnumLanguage.EU: PerKeyColor.Paint(LayoutRoot_EU, Class_GK50LP.GK50LP_EU, bChange); break;
                case Class_GK50LP.EnumLanguage.JP: PerKeyColor.Paint(LayoutRoot_JP, Class_GK50LP.GK50LP_JP, bChange); break;
                default: PerKeyColor.Paint(LayoutRoot_US, Class_GK50LP.GK50LP_US, bChange); break;
            }
        }
    }

    public partial class UC_Panel_GK50ELITE
    {
        private Style StyleResource;
        private bool bCustSel = false;

        private void Set_GK50ELITE_Customize_UI() { PerKey(false); }

        private void GK50Elite_ChangePerKeyColor() { PerKey(true); }

        private void PerKey(bool bChange)
        {
            switch (Class_GK50ELITE.Language)
            {
                // The same rule holds for this keyboard: EU and JP pick their own panel and table,
                // and every other language uses the US pair.
                case Class_GK50ELITE.EnumLanguage.EU: PerKeyColor.Paint(LayoutRoot_EU, Class_GK50ELITE.GK50LP_EU, bChange); break;
                case Class_GK50ELITE.EnumLanguage.JP: PerKeyColor.Paint(LayoutRoot_JP, Class_GK50ELITE.GK50LP_JP, bChange); break;
                default: PerKeyColor.Paint(LayoutRoot_US, Class_GK50ELITE.GK50LP_US, bChange); break;
            }
        }
    }

    public partial class UC_Panel_GK50LP_TKL
    {
        private Style StyleResource;
        private bool bCustSel = false;

        private void Set_GK50LP_TKL_Customize_UI() { PerKey(false); }

        private void GK50LP_TKL_ChangePerKeyColor() { PerKey(true); }

        private void PerKey(bool bChange)
        {
            switch (Class_GK50LP_TKL.Language)
            {
                case Class_GK50LP_TKL.EnumLanguage.EU: PerKeyColor.Paint(LayoutRoot_EU, Class_GK50LP_TKL.GK50LP_TKL_EU, bChange); break;
                case Class_GK50LP_TKL.EnumLanguage.JP: PerKeyColor.Paint(LayoutRoot_JP, Class_GK50LP_TKL.GK50LP_TKL_JP, bChange); break;
                default: PerKeyColor.Paint(LayoutRoot_US, Class_GK50LP_TKL.GK50LP_TKL_US, bChange); break;
            }
        }
    }

    public partial class UC_Panel_GK71
    {
        private Style StyleResource;
        private bool bCustSel = false;

        private void Set_GK71_Customize_UI() { PerKey(false); }

        private void GK71_ChangePerKeyColor() { PerKey(true); }

        private void PerKey(bool bChange)
        {
            switch (Class_GK71.Language)
            {
                case Class_GK71.EnumLanguage.EU: PerKeyColor.Paint(LayoutRoot_EU, Class_GK71.GK71_EU, bChange); break;
                case Class_GK71.EnumLanguage.JP: PerKeyColor.Paint(LayoutRoot_JP, Class_GK71.GK71_JP, bChange); break;
                default: PerKeyColor.Paint(LayoutRoot_US, Class_GK71.GK71_US, bChange); break;
            }
        }
    }
}
