/*
 * The branded app the shared code runs in.
 */
namespace ZenriDex.Manager.Theme
{
    public enum AppFlavors
    {
        DALROFEN,
        BrivaLia,
        // The Android app project spells this member with a lower-case l.
        Brivalia = BrivaLia,
        Obrobex
    }
}
