/*
 * Declares board picture controls in three tiers. UC_Panel_BlankBoard offers one style-effect
 * method. UC_Panel_BlankZoneBoard adds hover and selection callback properties and highlight
 * methods. The rest are bare UserControls with no members of their own. Every method body here is
 * empty, so each call returns at once without drawing, and no class here reads the callback
 * properties. A caller can therefore hold any model through its base type and call the same
 * members whatever the model.
 */
using System;
using System.Windows.Controls;

namespace UC_Dynamic.Animation_MB
{
    // Board pictures that MainWindow.SetMiddleImage creates by board model.
    // Their art is missing: each is a blank area with the members its callers use. With no zone to
    // colour or point at, an effect changes nothing and no callback is raised.

    /// <summary>A board whose zones take the effect chosen by style index.</summary>
    public class UC_Panel_BlankBoard : UserControl
    {
        /// <summary>
        /// The body is empty, so every argument combination returns with no change, including a
        /// null In_ColorValue or any In_Area or In_StyleIndex value. It is not virtual and no
        /// subclass here redeclares it, so every board below shares this same no-op.
        /// </summary>
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue) { }
    }

    /// <summary>A board whose zones can also be hovered and chosen, and highlighted back by MainWindow.</summary>
    public class UC_Panel_BlankZoneBoard : UC_Panel_BlankBoard
    {
        /// <summary>
        /// Auto-properties start as null. A caller may assign a delegate, but nothing in this class
        /// invokes one, so any code that reads these properties must allow for null.
        /// </summary>
        public Func<Object> MouseEnterCallback { get; set; }
        /// <summary>
        /// Same rule as above: null until assigned and not raised here.
        /// </summary>
        public Func<Object> MouseLeaveCallback { get; set; }
        /// <summary>
        /// Same rule: null until assigned and not raised here.
        /// </summary>
        public Func<Object> CheckedCallback { get; set; }

        /// <summary>
        /// Empty, like the other highlight methods below. MainWindow can call them in any order and
        /// any number of times with no effect.
        /// </summary>
        public void SetMouseEnterStyle() { }
        public void SetMouseLeaveStyle() { }
        /// <summary>
        /// Marks nothing, because no zone exists to show as chosen.
        /// </summary>
        public void SetCheckedStyle() { }
        /// <summary>
        /// Empty as well, so it cannot fail on a board that has never been highlighted or has
        /// already been cleared.
        /// </summary>
        public void ClearAllRect() { }
    }

    /// <summary>
    /// These nine models add no members. They inherit the callbacks and highlight methods
    /// unchanged, so each one behaves exactly like UC_Panel_BlankZoneBoard.
    /// </summary>
    public class UC_Panel_7B93_1_X570 : UC_Panel_BlankZoneBoard { }
    public class UC_Panel_7C35_1_X570 : UC_Panel_BlankZoneBoard { }
    public class UC_Panel_7C59_1_X590 : UC_Panel_BlankZoneBoard { }
    public class UC_Panel_7C70_1_Z490 : UC_Panel_BlankZoneBoard { }
    public class UC_Panel_7C71_1_Z490 : UC_Panel_BlankZoneBoard { }
    public class UC_Panel_7C73_1_Z490 : UC_Panel_BlankZoneBoard { }
    public class UC_Panel_7C76_1_Z490M : UC_Panel_BlankZoneBoard { }
    public class UC_Panel_7C81_1_B460 : UC_Panel_BlankZoneBoard { }
    /// <summary>
    /// UC_Panel_7C91_3_B550 further down is a plain UserControl, so only this variant carries the
    /// zone members.
    /// </summary>
    public class UC_Panel_7C91_2_B550 : UC_Panel_BlankZoneBoard { }

    /// <summary>
    /// These sixteen models inherit only SetStyleEffect. Code that needs the hover callbacks or
    /// ClearAllRect cannot reach them through these types.
    /// </summary>
    public class UC_Panel_7A38_3_B450M : UC_Panel_BlankBoard { }
    public class UC_Panel_7B79_1_X470 : UC_Panel_BlankBoard { }
    public class UC_Panel_7B79_2_X470 : UC_Panel_BlankBoard { }
    public class UC_Panel_7B79_3_X470_Max : UC_Panel_BlankBoard { }
    public class UC_Panel_7B79_4_X470_Max : UC_Panel_BlankBoard { }
    public class UC_Panel_7B84_1_A320M : UC_Panel_BlankBoard { }
    public class UC_Panel_7B84_1_B450M : UC_Panel_BlankBoard { }
    public class UC_Panel_7B84_2_B450M_Max : UC_Panel_BlankBoard { }
    public class UC_Panel_7B98_1_Z390 : UC_Panel_BlankBoard { }
    public class UC_Panel_7C00_1_Z390M : UC_Panel_BlankBoard { }
    public class UC_Panel_7C01_1_H310M : UC_Panel_BlankBoard { }
    public class UC_Panel_7C02_1_B450 : UC_Panel_BlankBoard { }
    public class UC_Panel_7C02_1_B450_Max : UC_Panel_BlankBoard { }
    public class UC_Panel_7C04_1_Z390I : UC_Panel_BlankBoard { }
    public class UC_Panel_B916_Z490 : UC_Panel_BlankBoard { }
    public class UC_Panel_B931_Z490 : UC_Panel_BlankBoard { }

    // Pictures only.
    public class UC_Panel_7970_1_Z170A : UserControl { }
    /// <summary>
    /// Like every class in this group, it declares no members. It has the implicit public
    /// parameterless constructor, so it can be created with new and placed wherever a UserControl
    /// fits.
    /// </summary>
    public class UC_Panel_7970_2_Z170A : UserControl { }
    public class UC_Panel_7979_1_B150M : UserControl { }
    public class UC_Panel_7982_1_B150M : UserControl { }
    public class UC_Panel_7984_1_Z170A : UserControl { }
    public class UC_Panel_7994_1_B150M : UserControl { }
    public class UC_Panel_7994_1_H110M : UserControl { }
    public class UC_Panel_7A16_1_Z170 : UserControl { }
    public class UC_Panel_7A45_1_B150M : UserControl { }
    public class UC_Panel_7A57_1_Z270 : UserControl { }
    public class UC_Panel_7A57_2_Z270 : UserControl { }
    public class UC_Panel_7A58_1_Z270 : UserControl { }
    public class UC_Panel_7A59_1_Z270 : UserControl { }
    public class UC_Panel_7A59_2_Z270 : UserControl { }
    public class UC_Panel_7A62_1_B250 : UserControl { }
    public class UC_Panel_7A62_1_H270 : UserControl { }
    public class UC_Panel_7A62_1_Z270 : UserControl { }
    public class UC_Panel_7A63_1_Z270 : UserControl { }
    public class UC_Panel_7A64_1_B250 : UserControl { }
    public class UC_Panel_7A64_1_H270 : UserControl { }
    public class UC_Panel_7A65_1_B250M : UserControl { }
    public class UC_Panel_7A67_1_B250I : UserControl { }
    public class UC_Panel_7A67_1_H270I : UserControl { }
    public class UC_Panel_7A68_1_B250 : UserControl { }
    public class UC_Panel_7A68_1_H270 : UserControl { }
    public class UC_Panel_7A68_1_Z270 : UserControl { }
    public class UC_Panel_7A68_2_Z270 : UserControl { }
    public class UC_Panel_7A69_1_B250M : UserControl { }
    public class UC_Panel_7A69_1_H270M : UserControl { }
    public class UC_Panel_7A69_1_Z270M : UserControl { }
    public class UC_Panel_7A69_2_B250M : UserControl { }
    public class UC_Panel_7A70_1_B250M : UserControl { }
    public class UC_Panel_7A70_2_B250M : UserControl { }
    public class UC_Panel_7A70_2_H270M : UserControl { }
    public class UC_Panel_7A72_1_B250 : UserControl { }
    public class UC_Panel_7A72_1_Z270 : UserControl { }
    public class UC_Panel_7A74_1_B250M : UserControl { }
    public class UC_Panel_7A78_1_Z270 : UserControl { }
    public class UC_Panel_7A78_2_Z270 : UserControl { }
    public class UC_Panel_7A79_1_B250M : UserControl { }
    public class UC_Panel_7A82_1_H110M : UserControl { }
    public class UC_Panel_7A90_1 : UserControl { }
    public class UC_Panel_7A91_1 : UserControl { }
    public class UC_Panel_7A93_1 : UserControl { }
    public class UC_Panel_7A94_1 : UserControl { }
    public class UC_Panel_7A94_2 : UserControl { }
    public class UC_Panel_7A95_1 : UserControl { }
    public class UC_Panel_7A98_1 : UserControl { }
    public class UC_Panel_7B05_1 : UserControl { }
    public class UC_Panel_7B05_2 : UserControl { }
    public class UC_Panel_7B06_1 : UserControl { }
    public class UC_Panel_7B09_1 : UserControl { }
    public class UC_Panel_7B09_2 : UserControl { }
    public class UC_Panel_7B23_3_B360M : UserControl { }
    public class UC_Panel_7B24_2_B360M : UserControl { }
    public class UC_Panel_7B27_1_H310M : UserControl { }
    public class UC_Panel_7B30_1_B360M : UserControl { }
    public class UC_Panel_7B33_1_H310M : UserControl { }
    public class UC_Panel_7B33_1_H310M_D : UserControl { }
    public class UC_Panel_7B33_1_H310M_NANO : UserControl { }
    public class UC_Panel_7B33_1_H310M_VD : UserControl { }
    public class UC_Panel_7B40_1 : UserControl { }
    public class UC_Panel_7B43_1 : UserControl { }
    public class UC_Panel_7B44_1 : UserControl { }
    public class UC_Panel_7B45_1 : UserControl { }
    public class UC_Panel_7B46_1 : UserControl { }
    public class UC_Panel_7B46_2 : UserControl { }
    public class UC_Panel_7B47_1 : UserControl { }
    public class UC_Panel_7B48_1 : UserControl { }
    public class UC_Panel_7B48_1OC : UserControl { }
    public class UC_Panel_7B48_1S : UserControl { }
    public class UC_Panel_7B49_1 : UserControl { }
    public class UC_Panel_7B53_1_B360M_VH : UserControl { }
    public class UC_Panel_7B53_1_B360M_WIND : UserControl { }
    public class UC_Panel_7B54_1 : UserControl { }
    public class UC_Panel_7B58_1 : UserControl { }
    public class UC_Panel_7B61_1 : UserControl { }
    public class UC_Panel_7B73_1 : UserControl { }
    public class UC_Panel_7B75_1_H310M : UserControl { }
    public class UC_Panel_7B94_1_X299 : UserControl { }
    public class UC_Panel_7B94_1_X299_10G : UserControl { }
    public class UC_Panel_7B96_1_X299 : UserControl { }
    public class UC_Panel_7C22_1_Z390 : UserControl { }
    public class UC_Panel_7C24_1_Z390M : UserControl { }
    public class UC_Panel_7C35_2_X570 : UserControl { }
    public class UC_Panel_7C37_3_X570 : UserControl { }
    public class UC_Panel_7C39_1_B365M : UserControl { }
    public class UC_Panel_7C60_1_X590 : UserControl { }
    public class UC_Panel_7C60_1_X590_10G : UserControl { }
    public class UC_Panel_7C67_1_B365M : UserControl { }
    public class UC_Panel_7C71_2_Z490 : UserControl { }
    public class UC_Panel_7C75_1_Z490 : UserControl { }
    public class UC_Panel_7C77_1_Z490I : UserControl { }
    public class UC_Panel_7C81_2_B460 : UserControl { }
    /// <summary>
    /// Declaring this constructor removes the implicit parameterless one, so callers must pass a
    /// string. The body ignores mkt, so any value, including null, gives the same control.
    /// </summary>
    public class UC_Panel_7C82_1_B460M : UserControl { public UC_Panel_7C82_1_B460M(string mkt) { } }
    public class UC_Panel_7C83_1_B460M : UserControl { }
    public class UC_Panel_7C83_2_B460M : UserControl { }
    public class UC_Panel_7C85_1_B460 : UserControl { }
    public class UC_Panel_7C86_1_B460I : UserControl { }
    public class UC_Panel_7C86_2_H410I : UserControl { }
    public class UC_Panel_7C87_1_B450M : UserControl { }
    public class UC_Panel_7C88_1_B460M : UserControl { }
    public class UC_Panel_7C89_1_H410M : UserControl { }
    public class UC_Panel_7C91_3_B550 : UserControl { }
    public class UC_Panel_7C92_1_B550I : UserControl { }
    /// <summary>
    /// Same pattern: a string is required, but the constructor ignores it.
    /// </summary>
    public class UC_Panel_7C94_1_B550 : UserControl { public UC_Panel_7C94_1_B550(string mkt) { } }
    public class UC_Panel_7C95_2_B550M : UserControl { }
    public class UC_Panel_7D03_1_Z590 : UserControl { }
    public class UC_Panel_7D04_1_Z590 : UserControl { }
    public class UC_Panel_7D04_2_Z590 : UserControl { }
    public class UC_Panel_7D05_1_Z590I : UserControl { }
    public class UC_Panel_7D06_1_Z590 : UserControl { }
    public class UC_Panel_7D06_2_Z590 : UserControl { }
    public class UC_Panel_7D07_1_Z590 : UserControl { }
    public class UC_Panel_7D07_2_Z590 : UserControl { }
    public class UC_Panel_7D07_3_Z590 : UserControl { }
    public class UC_Panel_7D08_1_Z590 : UserControl { }
    public class UC_Panel_7D08_2_Z590 : UserControl { }
    public class UC_Panel_7D13_1_B550 : UserControl { }
    public class UC_Panel_7D13_2_B550 : UserControl { }
    /// <summary>
    /// Declares no members like the rest of this group, yet it is still a distinct type that
    /// callers can create and test for.
    /// </summary>
    public class UC_Panel_MB : UserControl { }
}
