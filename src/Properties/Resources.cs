/*
 * Serves the bitmaps that the menus, tool bar and panels request by name. Each property getter
 * calls Blank, so every read builds a new Bitmap object and nothing is cached. Two reads of the
 * same property therefore give different objects. Nothing in this class keeps or disposes what it
 * returns.
 */
namespace ELTAZA.Properties
{
    using System.Drawing;

    /// <summary>
    /// Images of the menus, tool bar and panels. The art is not part of the sources:
    /// every image is a blank 16x16 placeholder.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The Bitmap(int, int) constructor uses 32-bit ARGB with every pixel zeroed, so the image
        /// is fully transparent.
        /// </summary>
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// No property below has a backing field, so comparing two reads by reference gives false,
        /// and a control that disposes its image does not affect later reads.
        /// </summary>
        internal static Bitmap ASM71 { get { return Blank(); } }
        internal static Bitmap CMIF { get { return Blank(); } }
        internal static Bitmap Copy { get { return Blank(); } }
        internal static Bitmap Find { get { return Blank(); } }
        internal static Bitmap MultiSelect { get { return Blank(); } }
        internal static Bitmap NewDocument { get { return Blank(); } }
        internal static Bitmap OpenFolder { get { return Blank(); } }
        internal static Bitmap Paste { get { return Blank(); } }
        internal static Bitmap Print { get { return Blank(); } }
        internal static Bitmap Rubber_icon { get { return Blank(); } }
        internal static Bitmap Save { get { return Blank(); } }
        internal static Bitmap Warnung { get { return Blank(); } }
        internal static Bitmap calendar1_add { get { return Blank(); } }
        internal static Bitmap device { get { return Blank(); } }
        internal static Bitmap document_save_as { get { return Blank(); } }
        internal static Bitmap expert { get { return Blank(); } }
        internal static Bitmap harddisk { get { return Blank(); } }
        internal static Bitmap help_content2 { get { return Blank(); } }
        internal static Bitmap help_contents { get { return Blank(); } }
        internal static Bitmap page_text_close { get { return Blank(); } }
        internal static Bitmap remove { get { return Blank(); } }
        internal static Bitmap system_exit { get { return Blank(); } }
        internal static Bitmap text_replace { get { return Blank(); } }
        internal static Bitmap trash_can { get { return Blank(); } }
        internal static Bitmap upload { get { return Blank(); } }
        internal static Bitmap user_password { get { return Blank(); } }
    }
}
