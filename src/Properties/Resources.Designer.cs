using System.Drawing;
using System.Globalization;
using System.Resources;

namespace dravevio.Properties
{
    /// <summary>
    /// 强类型资源类：功能区图标（原图缺失，均为空白占位图）。
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new ResourceManager("dravevio.Properties.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        private static Bitmap Image(string name) => (Bitmap)ResourceManager.GetObject(name, Culture);

        internal static Bitmap aboutus_wps => Image(nameof(aboutus_wps));
        internal static Bitmap add_wps => Image(nameof(add_wps));
        internal static Bitmap check => Image(nameof(check));
        internal static Bitmap check_wps => Image(nameof(check_wps));
        internal static Bitmap checkselect => Image(nameof(checkselect));
        internal static Bitmap checkselect_wps => Image(nameof(checkselect_wps));
        internal static Bitmap clear_wps => Image(nameof(clear_wps));
        internal static Bitmap contactus => Image(nameof(contactus));
        internal static Bitmap contactus_wps => Image(nameof(contactus_wps));
        internal static Bitmap dic => Image(nameof(dic));
        internal static Bitmap dic_wps => Image(nameof(dic_wps));
        internal static Bitmap errorword => Image(nameof(errorword));
        internal static Bitmap highspeed_wps => Image(nameof(highspeed_wps));
        internal static Bitmap keyWord => Image(nameof(keyWord));
        internal static Bitmap login_wps => Image(nameof(login_wps));
        internal static Bitmap logo => Image(nameof(logo));
        internal static Bitmap logo_wps => Image(nameof(logo_wps));
        internal static Bitmap logout_wps => Image(nameof(logout_wps));
        internal static Bitmap messageUnread => Image(nameof(messageUnread));
        internal static Bitmap messageUnread_wps => Image(nameof(messageUnread_wps));
        internal static Bitmap noticeUnread => Image(nameof(noticeUnread));
        internal static Bitmap noticeUnread_wps => Image(nameof(noticeUnread_wps));
        internal static Bitmap personaldic => Image(nameof(personaldic));
        internal static Bitmap personaldic_wps => Image(nameof(personaldic_wps));
        internal static Bitmap rightword => Image(nameof(rightword));
        internal static Bitmap settings_wps => Image(nameof(settings_wps));
        internal static Bitmap team => Image(nameof(team));
        internal static Bitmap team_wps => Image(nameof(team_wps));
        internal static Bitmap teamdic => Image(nameof(teamdic));
        internal static Bitmap teamdic_wps => Image(nameof(teamdic_wps));
        internal static Bitmap update_wps => Image(nameof(update_wps));
        internal static Bitmap viewoff => Image(nameof(viewoff));
        internal static Bitmap viewoff_wps => Image(nameof(viewoff_wps));
        internal static Bitmap viewon => Image(nameof(viewon));
        internal static Bitmap viewon_wps => Image(nameof(viewon_wps));
    }
}
