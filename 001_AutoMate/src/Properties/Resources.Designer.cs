using System.Drawing;
using System.Drawing.Imaging;

namespace AutoMate.Properties {
    /// <summary>
    /// The add-in's images. The picture files are not part of the sources, so each one is a blank
    /// (transparent) square bitmap of the size its name ends in (16 when it names none); a new one
    /// is made on every get, as a generated resource class does.
    /// </summary>
    internal static class Resources {

        private static Bitmap Blank(int size) {
            return new Bitmap(size, size, PixelFormat.Format32bppArgb);
        }

        internal static Bitmap addaddresses16 => Blank(16);
        internal static Bitmap addresslists32 => Blank(32);
        internal static Bitmap addtocontacts16 => Blank(16);
        internal static Bitmap adduser_16 => Blank(16);
        internal static Bitmap advancedfind16 => Blank(16);
        internal static Bitmap archivemail16 => Blank(16);
        internal static Bitmap arrow_left_blue => Blank(16);
        internal static Bitmap arrow_right_blue => Blank(16);
        internal static Bitmap block16 => Blank(16);
        internal static Bitmap blockedsenders32 => Blank(32);
        internal static Bitmap bulkedit16 => Blank(16);
        internal static Bitmap category_icon16 => Blank(16);
        internal static Bitmap check => Blank(16);
        internal static Bitmap check16 => Blank(16);
        internal static Bitmap checkall16 => Blank(16);
        internal static Bitmap checknone16 => Blank(16);
        internal static Bitmap clearevents16 => Blank(16);
        internal static Bitmap close_16 => Blank(16);
        internal static Bitmap closewindow16 => Blank(16);
        internal static Bitmap compress16 => Blank(16);
        internal static Bitmap contacts_16 => Blank(16);
        internal static Bitmap debugger => Blank(16);
        internal static Bitmap delete => Blank(16);
        internal static Bitmap delete16 => Blank(16);
        internal static Bitmap deleterule32 => Blank(32);
        internal static Bitmap diagnosefolders32 => Blank(32);
        internal static Bitmap document_new => Blank(16);
        internal static Bitmap duplicaterule32 => Blank(32);
        internal static Bitmap duplicates16 => Blank(16);
        internal static Bitmap edit_16 => Blank(16);
        internal static Bitmap editprops => Blank(16);
        internal static Bitmap errorlog32 => Blank(32);
        internal static Bitmap eventlist32 => Blank(32);
        internal static Bitmap eventreport16 => Blank(16);
        internal static Bitmap excel16 => Blank(16);
        internal static Bitmap favorite_16_hot => Blank(16);
        internal static Bitmap fileconversation16 => Blank(16);
        internal static Bitmap fileforward16 => Blank(16);
        internal static Bitmap fileread16 => Blank(16);
        internal static Bitmap filereply16 => Blank(16);
        internal static Bitmap filetofolder16 => Blank(16);
        internal static Bitmap filterspam16 => Blank(16);
        internal static Bitmap folder_clock => Blank(16);
        internal static Bitmap folder_gear => Blank(16);
        internal static Bitmap folders16 => Blank(16);
        internal static Bitmap folders48 => Blank(48);
        internal static Bitmap forbidden => Blank(16);
        internal static Bitmap group16 => Blank(16);
        internal static Bitmap group_add_icon => Blank(16);
        internal static Bitmap isspam16 => Blank(16);
        internal static Bitmap knowledgebase64 => Blank(64);
        internal static Bitmap loadfile64 => Blank(64);
        internal static Bitmap locatemessage16 => Blank(16);
        internal static Bitmap media_play_green => Blank(16);
        internal static Bitmap notspam16 => Blank(16);
        internal static Bitmap onlinehelp64 => Blank(64);
        internal static Bitmap options16 => Blank(16);
        internal static Bitmap quickrunoff16 => Blank(16);
        internal static Bitmap quickrunon16 => Blank(16);
        internal static Bitmap refresh16 => Blank(16);
        internal static Bitmap removeuser_16 => Blank(16);
        internal static Bitmap reordercolumns32 => Blank(32);
        internal static Bitmap report32 => Blank(32);
        internal static Bitmap respondtomeeting16 => Blank(16);
        internal static Bitmap rulecounters32 => Blank(32);
        internal static Bitmap ruledebugger32 => Blank(32);
        internal static Bitmap ruletemplates32 => Blank(32);
        internal static Bitmap runallrules32 => Blank(32);
        internal static Bitmap runrule16 => Blank(16);
        internal static Bitmap safesenders32 => Blank(32);
        internal static Bitmap savefile64 => Blank(64);
        internal static Bitmap scriptadd32 => Blank(32);
        internal static Bitmap scriptedit32 => Blank(32);
        internal static Bitmap searchfrom32 => Blank(32);
        internal static Bitmap searchto32 => Blank(32);
        internal static Bitmap selectallitems16 => Blank(16);
        internal static Bitmap selectnoitems => Blank(16);
        internal static Bitmap setupwizard32 => Blank(32);
        internal static Bitmap showingroups32 => Blank(32);
        internal static Bitmap sort_descending => Blank(16);
        internal static Bitmap support64 => Blank(64);
        internal static Bitmap table_sql_check => Blank(16);
        internal static Bitmap template_icon16 => Blank(16);
        internal static Bitmap templates32 => Blank(32);
        internal static Bitmap testrule32 => Blank(32);
        internal static Bitmap text_16 => Blank(16);
        internal static Bitmap ToolbarDelete => Blank(16);
        internal static Bitmap ToolbarFileSave => Blank(16);
        internal static Bitmap trackreplies16 => Blank(16);
        internal static Bitmap twitter64 => Blank(64);
        internal static Bitmap user_add_icon => Blank(16);
        internal static Bitmap users4 => Blank(16);
        internal static Bitmap view_list_icon => Blank(16);
        internal static Bitmap whatsnew64 => Blank(64);
        internal static Bitmap wizard => Blank(16);
        internal static Bitmap youtube64 => Blank(64);
    }
}
