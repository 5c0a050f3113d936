/*
 * Declares eleven controls that derive from UC_Panel_Sync0. Each adds internal Path fields, every
 * one initialised to a new, empty Path. Code in the same assembly can reach these fields by name.
 * A fresh Path has no geometry, and this file adds none of them to a visual tree, so brushes or
 * animations set on them show nothing.
 */
using System.Windows.Shapes;

namespace UC_Dynamic.Animation_Sync
{
    // The Sync pictures of the other device sets. Their art is missing: each is Sync0's blank
    // picture, with its rainbow effects, plus the zones that only it has.

    public class UC_Panel_Sync1 : UC_Panel_Sync0
    {
        /// <summary>
        /// Each subclass declares its own field of this name. It is not shared through the base, so
        /// each instance gets a separate Path.
        /// </summary>
        internal Path Path_spb = new Path();
    }

    public class UC_Panel_Sync2 : UC_Panel_Sync0
    {
        internal Path Path_spb = new Path();
        internal Path Path_spb_AegisTi3_Rainbow = new Path();
    }

    public class UC_Panel_Sync3 : UC_Panel_Sync0
    {
        internal Path Path_spb = new Path();
        internal Path Path_spb_Aegis3_Rainbow = new Path();
    }

    public class UC_Panel_Sync4 : UC_Panel_Sync0
    {
        internal Path Path_spb = new Path();
    }

    public class UC_Panel_Sync5 : UC_Panel_Sync0
    {
        internal Path Path_spb = new Path();
    }

    public class UC_Panel_Sync6 : UC_Panel_Sync0
    {
        internal Path Path_spb = new Path();
    }

    public class UC_Panel_Sync7 : UC_Panel_Sync0
    {
        internal Path Animation_R = new Path();
        /// <summary>
        /// A field named Path still compiles, because names in type positions resolve only to
        /// types.
        /// </summary>
        internal Path Path = new Path();
        internal Path Path1 = new Path();
        internal Path Path2 = new Path();
        internal Path Path3 = new Path();
    }

    public class UC_Panel_Sync8 : UC_Panel_Sync0
    {
        internal Path Path_spb = new Path();
        internal Path Path_spb_Rainbow = new Path();
    }

    public class UC_Panel_Sync9 : UC_Panel_Sync0
    {
        internal Path B929 = new Path();
    }

    public class UC_Panel_Sync10 : UC_Panel_Sync0
    {
        /// <summary>
        /// These seven fields are separate objects, so a change to one zone leaves the others
        /// untouched.
        /// </summary>
        internal Path Rainbow = new Path();
        internal Path Zone1 = new Path();
        internal Path Zone2 = new Path();
        internal Path Zone3 = new Path();
        internal Path Zone3_Dragon = new Path();
        internal Path Zone4 = new Path();
        internal Path Zone5 = new Path();
    }

    public class UC_Panel_Sync11 : UC_Panel_Sync0
    {
        internal Path bg = new Path();
        internal Path color_shift = new Path();
    }
}
