/*
 * Public static fields hold process-wide state that any code in the program can read and write, so
 * values stay shared across the whole run rather than per instance. The helpers convert colours to
 * and from an int whose low byte is red and whose third byte is blue, show a colour picker, and
 * test one character of a permission string. cl and cvalue are inverses for the red, green and
 * blue channels, and alpha is dropped.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.Data.OleDb;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace baseclass
{
    public class parameter
    {
        public static bool b_connect = false;
        public static string str_localIP = "";
        public static string str_carid = "";
        public static bool b_yesnoreg = false;
        public static string str_loginOK = "";
        public static string str_statebd = "";
        public static string str_jhplanid = "";
        public static string str_jhreceiv = "";
        public static string str_jhkind = "";
        public static string str_jhhname = "";
        public static string str_jhprice = "";
        public static string str_zjskid = "";
        public static string str_zjshdw = "";
        public static string str_zjkind = "";
        public static string basefield = "";
        public static string basekind = "";
        public static string btnstate = "";
        public static string seltxt = "";
        public static string selpric = "";
        public static string level = "";
        public static string bzstr = "";
        public static string strcode = "";
        public static bool isret = false;
        public static string retstr = "";
        /// <summary>
        /// These defaults are numeric and currency values kept as text, so readers must parse them.
        /// </summary>
        public static string retpricestr = "0";
        public static string retbizhong = "1";
        public static string retyunjia = "0";
        public static string retguobangdanjia = "0";
        public static string carid = "";
        public static string pzstr = "";
        public static string str_id = "";
        public static string main_bd_format = "";
        public static string id = "";

        public static Size s_wnd;
        public static Point p_wnd;
        public static string printstate = "";
        public static string printtimed = "";
        public static string str_query = "";

        public static string str_hz = "";
        public static string str_hz_rq1 = "";
        public static string str_hz_rq2 = "";
        public static string str_kaid = "";
        public static string str_hname = "";
        public static string str_hkind = "";
        public static string str_hid = "";
        public static string str_shezhangst = "";
        /// <summary>
        /// Stays null until some code assigns it, like the DataTable fields below.
        /// </summary>
        public static string[] ls_title;
        public static string str_leastyl = "";
        public static bool b_iscanbl = false;
        public static string str_planid = "";
        public static DataTable dt_sztable;
        public static DataTable dt_linshiprint;
        public static string str_firstkaid = "";
        public static string reg_str = "";

        public static string str_kahaoid;
        public static string str_kahao;
        public static string panel17_width = "";
        public static string panel17_height = "";
        public static string str_close = "";
        public static string btn_clistate = "";
        /// <summary>
        /// 颜色处理
        /// </summary>
        public static Color cl(int i_color)//整数变颜色
        {
            int b;
            int g;
            int r;
            // Red comes from the low byte and blue from the third byte, e.g. 255 (0x0000FF) gives
            // pure red and 0xFF0000 gives pure blue. The top byte is ignored and the result is
            // fully opaque.
            r = i_color & 0xff;
            g = (i_color >> 8) & 0xff;
            b = (i_color >> 16) & 0xff;
            return Color.FromArgb(r, g, b);
        }
        public static int cvalue(Color cl)//颜色变整数
        {
            int color;
            int b;
            int g;
            int r;
            // ToArgb packs alpha, red, green, blue from the high byte down, so the low byte here
            // is blue. For Color.Red, ToArgb is 0xFFFF0000, giving r=255, g=0, b=0 and a result of
            // 255, which cl maps back to red.
            color = cl.ToArgb();
            b = color & 0xff;
            g = (color >> 8) & 0xff;
            r = (color >> 16) & 0xff;
            return (b << 16) | (g << 8) | r;
        }
        public static Color cldiag()//调用颜色对话框
        {
            ColorDialog cdlg;
            cdlg = new ColorDialog();
            cdlg.AllowFullOpen = true;
            cdlg.FullOpen = true;
            cdlg.ShowHelp = true;
            cdlg.Color = Color.Black;
            // The dialog result is not checked, so cancelling returns the preset black.
            cdlg.ShowDialog();
            return cdlg.Color;
        }
        /// <summary>
        /// 权限查询
        /// </summary>
        public static bool query_right(string userdj,int num)//权限,dj:等级，num处理，t:true权限，false无权限
        {
            string digit;
            // userdj holds one flag character per position. For "0110", num 1 gives "1" and true.
            // Any other character gives false, and a num outside 0 to Length-1 throws
            // ArgumentOutOfRangeException.
            digit = userdj.Substring(num,1);
            if (digit == "1")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
 }
