/*
 * Keeps program-wide settings as public static fields that any code can read or overwrite, next to
 * number-precision helpers and a daily debug log. The precision helpers chain together: setjingdu
 * checks that the digit count is within 0..5, then reads gs_jingdu at call time to either round
 * through ToRound or cut through ToFixed. For non-negative values, setjine uses ToFixed to bring a
 * value down to a half step of the chosen digit. NoteSaver appends to one file per day under the
 * startup folder's log directory while gs_debug is set. It then calls LogDel, which deletes the
 * oldest dated file once more than 15 exist.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace baseclass
{
    /// <summary>
    /// All members are static, so each value lives for the whole process and is shared by every
    /// caller; a change made anywhere is seen everywhere.
    /// </summary>
    public class paramaterset
    {
        //参数初始化
        public static bool gb_faka = false;
        public static string gs_hz;
        public static string gs_picwidth = "";
        public static string gs_pichight = "";
        public static string gs_Dbpic = "";
        /// <summary>
        /// Each of these tables has 54 rows of two string columns, and every slot starts as null
        /// until code elsewhere fills it.
        /// </summary>
        public static string[,] ls_color_oldfield = new string[54, 2];
        public static string[,] ls_new_oldfield = new string[54, 2];
        public static string[,] ls_use_new_oldfield = new string[54, 2];//unline
        public static string[,] ls_new_oldSort = new string[54, 2];
        public static string[,] ls_new_oldList = new string[54, 2];//unline
        public static string ls_use = "";
        public static string[,] ls_checkOldfd_st = new string[54, 2];
        public static string[,] ls_cleraOldfd_st = new string[54, 2];//unline
        public static string[,] ls_use_newoldfld = new string[54, 2];//unline
        public static string gs_danjia = "";//unline

        public static int gi_ExitAction = 0;
        public static string gs_daili = "";
        public static string gs_paperWidth = "";
        public static string gs_paperHeight = "";
        public static bool gs_YesNoRegister = true;    //试用还是正式收费登陆
        public static int gs_ReadBiaoZhiYT = 0;
        public static string gs_designer = "";
        public static string gs_usedw = "";
        public static string gs_ListNotdisp = "";
        public static string gs_fangwei = "";
        public static string gs_ybpwd = "";
        public static string gs_jinedaxie = "";//unline
        public static string gs_jzdaxie = "";//unline
        public static string gs_jsjzdaxie = "";//unline
        public static string gs_serip = "";
        public static string gs_dbname = "";
        public static string gs_dblgnm = "";
        public static string gs_dbpwd = "";
        public static string gs_dbtaihao = "";
        public static string gs_bangfangip = "";
        public static string gs_rserip = "";
        public static string gs_rdbname = "";
        public static string gs_rdblgnm = "";
        public static string gs_rdbpwd = "";
        public static string gs_upload = "";
        /// <summary>
        /// 进华视频的ip
        /// </summary>
        public static string gs_viewip = "";//unline
        /// <summary>
        /// 进华视频的端口
        /// </summary>
        public static string gs_viewport = "";//unline
        /// <summary>
        /// 进华视频的用户名
        /// </summary>
        public static string gs_viewum = "";//unline
        /// <summary>
        ///  进华视频的密码
        /// </summary>
        public static string gs_viewpwd = "";//unline

        public static string gs_chanel = "";//unline
        public static int gi_Video = 4; //视频使用大华还是进华,默认大华
        public static string gs_caijika = "5001";//unline
        public static string gs_lianjiename = "";

        public static string gs_width = "";
        public static string gs_height = "";
        public static string gs_controlwidth = "";//unline
        public static string gs_controlheight = "";//unline
        public static string gs_shuakayanshi = "";
        public static string gs_luoganyanshi = "";
        public static string gs_shuakataigan = "";
        public static string gs_shuangxiang = "";
        public static string gs_fangxiang = "";
        public static string gs_tihuodan = "";
        public static string gs_jzprint = "0";
        public static string gs_Comport = "";
        public static string gs_ComportSetting = "";
        public static string gs_kg_t = "";
        public static string gs_YiBiaoleixing = "";
        public static string gs_WenDingYanShi = "";
        public static string gs_Com = "";
        public static string gs_RFIDComport = "";
        public static string gs_RFIDComportSetting = "";
        public static string gs_RFIDleixing = "";
        public static string gs_RFIDEnabled = "";
        public static string gs_XiaoShuWei = "";
        public static string gs_StatusVisiable = "";
        public static string gs_DaoZa = "";
        public static string gs_2RFIDComport = "";//unline 第二卡
        public static string gs_2RFIDComportSetting = "";//unline
        public static string gs_2RFIDleixing = "";
        public static string gs_Shuaka2 = "";
        public static string gs_3RFIDComport = "";//unline
        public static string gs_3RFIDComportSetting = "";//unline
        public static string gs_3RFIDleixing = "";
        public static string gs_Shuaka3 = "";
        public static string gs_jhctrl = "0";//unline
        public static string gs_jhtype = "0";
        public static string gs_jhwarning = "";
        public static string gs_verskind = "";
        public static string gs_vers = "";
        public static string gs_taihao = "";
        public static string gs_bulutaihao = "";
        public static string gs_oldtaihao = "";
        public static string gs_user = "";
        public static string gs_operater = "";
        public static string gs_right = "";
        public static string gs_mainbt = "";
        public static string gs_printbt = "";
        public static string gs_shejidanwei = "";
        public static string gs_shezhimima = "";
        public static string gs_passwd = "";
        public static string gs_guanji = "";
        public static string gs_wurenzhishou = "";
        public static string gs_skq = "";
        public static string gs_client = "";
        public static string gs_simulation = "";
        public static int gi_DPcommPort = 0;
        public static int gi_Dp = 0;
        public static int gi_dpw = 0;
        public static int gi_dph = 0;
        public static int gi_dpf = 0;
        public static string gs_dpmsg = "";
        public static string gs_msgsoure = "";
        public static string gs_send = "";
        public static double gd_xz = 0;
        public static string gs_syl = "";
        public static string gs_jhstate = "0";
        public static string gs_carstr = "";
        public static string gs_autocarid = "";
        public static string gs_shuru = "";
        public static string gs_mpjiaohuan = "0";
        public static string gs_jcmoren = "0";
        public static string gs_leijia = "0";
        public static string gs_jianceqidian = "0";
        public static string gs_saveyf = "";
        public static string gs_logtimout = "";
        public static string gs_port = "";
        public static string gs_ws = "";
        public static string gs_localtion = "";
        public static string gs_olduser = "";
        public static int gs_autodel = 0;
        public static bool gs_temright = true;
        public static int gs_timedel = 10000;
        public static string jingdu = "0";
        public static int gs_jzjiequweishu = 2;
        public static int gs_jinejiequweishu = 0;
        /// <summary>
        /// Chooses the branch in every setjingdu overload: true rounds through ToRound, false cuts
        /// through ToFixed.
        /// </summary>
        public static bool gs_jingdu = true;
        public static int gi_PiZhongBoDong = 0;
        public static string gs_NO = "";
        public static string gs_NODate = "";
        public static string gs_xuhao = "0";
        public static bool gs_YuLan = true;
        public static string gs_AutoPrint = "0";
        /// <summary>
        /// Gates NoteSaver completely; when false, no file is written and LogDel cleanup never runs
        /// from there.
        /// </summary>
        public static bool gs_debug = true; //是否记录错误日志
        public static bool gs_checkpwd = false; //皮重的操作密码控制
        public static string gs_repeatlogin = "0"; //单机用户模式控制
        public static string gs_repeatrun = "0"; //单机程序多次运行控制
        public static string gs_shijiantongbu = "0"; //按照服务器时间记录开单时间
        public static string gs_zeroNet = "0"; //计磅后重新计算毛皮净重的控制
        public static bool gs_kahaoku = true;//数据库模式
        public static string gs_koushui = "0";//数据库记录重车扣水率
        public static string gs_zhefang = "0";//数据库记录重车折方率
        public static string gs_yingkui = "0";//数据库记录重车盈亏量
        public static string gs_xiefei = "0"; //保存的卸费是否可以修改
        public static string gs_yunfei = "0"; //保存的运费是否可以修改
        public static string gs_guobangfei = "0"; //保存的过磅费是否可以修改
        public static string gs_jiesuanfangshi = "0"; //保存的结算方式是否可以修改
        public static string gs_xiejia = "0";//保存的卸价是否可以修改
        public static bool gs_saveflag = false;//保存时gs_saveflag=true,当控制条件的改变才会触发保存
        public static bool gb_zhuce = true;  //正式版是否注册的标志  true为试用
        public static string gs_spjine = "0";//待保存的金额（卸费）
        public static string gs_AutoSaveCardInform = "1"; //是否自动保存车辆信息

        /// <summary>
        /// The 10000 is only the starting capacity; the builder grows past it as text is appended,
        /// and being static it is one buffer shared by all users.
        /// </summary>
        public static System.Text.StringBuilder SB_JHCtrlData = new System.Text.StringBuilder(10000);//进华控制板发送数据存储
        public static string gs_jhbase = "";//进华设置
        public static string gs_jinghzongchae = "";//净毛差

        /// <summary>
        /// Accepts digits, one optional dot, then optional digits, so "12", "12." and "12.5" match
        /// while "-1", ".5" and "" do not; \d here also accepts non-ASCII Unicode decimal digits.
        /// </summary>
        public static System.Text.RegularExpressions.Regex gr_Double = new System.Text.RegularExpressions.Regex(@"^\d+(\.)?\d*$"); //正数
        /// <summary>
        /// Because these patterns use * instead of +, an empty string matches each of them;
        /// gr_MixEngNum and gr_Number allow only the ASCII digits 0-9.
        /// </summary>
        public static System.Text.RegularExpressions.Regex gr_English = new System.Text.RegularExpressions.Regex(@"^[A-Za-z]*$"); //英文
        /// <summary>
        /// The range covers only the basic CJK ideograph block, so Chinese punctuation, spaces and
        /// digits make the match fail.
        /// </summary>
        public static System.Text.RegularExpressions.Regex gr_Chinese = new System.Text.RegularExpressions.Regex(@"^[\u4e00-\u9fa5]*$"); //中文
        public static System.Text.RegularExpressions.Regex gr_MixEngNum = new System.Text.RegularExpressions.Regex(@"^[A-Za-z0-9]*$"); //英文加数字
        public static System.Text.RegularExpressions.Regex gr_Number = new System.Text.RegularExpressions.Regex(@"^[0-9]*$"); //整数
        public static string gs_employDaoZha = "";//用于用户不能修改子选项内容时的使用系统默认值
        /// <summary>
        /// Cuts d to s decimals toward zero with no rounding, keeping the integer part as is and
        /// reworking only the fraction. Example: 12.349 with s=2 gives 12 + Floor(34.9)/100 =
        /// 12.34. The decimal casts throw OverflowException for NaN, infinity or values beyond the
        /// decimal range.
        /// </summary>
        public static double ToFixed(double d, int s)//位数舍掉后面的
        {
            double scale = System.Math.Pow(10, s);
            // For negative input the fraction is negative, so Ceiling moves it toward zero.
            // Example: -3.149 with s=2 gives -3 + Ceiling(-14.9)/100 = -3.14.
            // The fraction is scaled in decimal, where 12.35 stays exact, so Floor loses no unit
            // to binary error.
            if (d < 0)
            {
                return System.Math.Truncate(d) + (double)(System.Math.Ceiling(((decimal)d - System.Math.Truncate((decimal)d)) * (decimal)scale) / (decimal)scale);
            }
            else
            {
                return System.Math.Truncate(d) + (double)(System.Math.Floor(((decimal)d - System.Math.Truncate((decimal)d)) * (decimal)scale) / (decimal)scale);
            }

        }
        /// <summary>
        /// Rounds by formatting d with a fixed-decimal custom format and parsing the text back; s
        /// from 0 to 5 selects that many zeros, and any other s keeps "0.00". Example: 3.14159 with
        /// s=3 gives "3.142", which becomes 3.142; with s=9 it gives 3.14. The format and the parse
        /// both use the current culture, so the decimal separator matches on the way back.
        /// </summary>
        public static double ToRound(double d, int s)//位数四舍五入
        {
            string ls_temp = "0.00";
            switch (s)
            {
                case 0:
                    ls_temp = "0";
                    break;
                case 1:
                    ls_temp = "0.0";
                    break;
                case 2:
                    ls_temp = "0.00";
                    break;
                case 3:
                    ls_temp = "0.000";
                    break;
                case 4:
                    ls_temp = "0.0000";
                    break;
                case 5:
                    ls_temp = "0.00000";
                    break;
                default:
                    break;
            }
            return Convert.ToDouble(d.ToString(ls_temp));
        }
        /// <summary>
        /// Same format table as the double overload, but the value stays exact in decimal, so a
        /// midpoint such as 2.5m with s=0 formats as "3" and returns 3, because custom formats
        /// round midpoints away from zero.
        /// </summary>
        public static decimal ToRound(decimal d, int s)//位数四舍五入
        {
            string ls_temp = "0.00";
            switch (s)
            {
                case 0:
                    ls_temp = "0";
                    break;
                case 1:
                    ls_temp = "0.0";
                    break;
                case 2:
                    ls_temp = "0.00";
                    break;
                case 3:
                    ls_temp = "0.000";
                    break;
                case 4:
                    ls_temp = "0.0000";
                    break;
                case 5:
                    ls_temp = "0.00000";
                    break;
                default:
                    break;
            }
            return Convert.ToDecimal(d.ToString(ls_temp));
        }
        /// <summary>
        /// An s outside 0..5 returns d untouched. Otherwise, 12.349 with s=2 becomes 12.35 when
        /// gs_jingdu is true and 12.34 when it is false.
        /// </summary>
        public static double setjingdu(double d, int s)//设置数据格式
        {
            if (s > 5 || s < 0)
            {
                return d;
            }

            if (gs_jingdu)
            {
                return ToRound(d, s);
            }
            else
            {
                return ToFixed(d, s);
            }
        }
        public static string setjingdu(string ls_value, int s)//设置数据格式
        {
            if (s > 5 || s < 0)
            {
                return ls_value;
            }
            double d = Convert.ToDouble(ls_value);
            if (gs_jingdu)
            {
                return ToRound(d, s).ToString();
            }
            else
            {

                return ToFixed(d, s).ToString();
            }
        }
        /// <summary>
        /// The rounding branch stays in decimal. The cutting branch goes through double and back,
        /// so digits beyond double precision may not survive that path.
        /// </summary>
        public static decimal setjingdu(decimal d, int s)//设置数据格式
        {
            if (s > 5 || s < 0)
            {
                return d;
            }
            if (gs_jingdu)
            {
                return ToRound(d, s);
            }
            else
            {

                return Convert.ToDecimal(ToFixed(Convert.ToDouble(d), s));
            }
        }
        /// <summary>
        /// Only s from 0 to 3 is handled; any other s returns d unchanged. For s above zero the
        /// step is half a unit of the last kept digit, for example 0.05 when s=2.
        /// </summary>
        public static double setjine(double d, int s)//设置数据格式
        {
            double halfstep = 0.5;
            if (s > 3 || s < 0)
            {
                return d;
            }
            double whole;
            switch (s)
            {

                case 0: halfstep = 5;
                    break;
                case 1: halfstep = 0.5;
                    break;
                case 2: halfstep = 0.05;
                    break;
                case 3: halfstep = 0.005;
                    break;
                default:
                    break;
            }
            // Takes the value cut to s-1 decimals and adds the half step only if that does not go
            // past the value cut to s decimals. Example: s=2, 12.37 gives 12.3 + 0.05 = 12.35;
            // 12.34 gives 12.3, because 12.35 > 12.34. The sides are compared in decimal, so
            // 12.35 keeps its step although 12.3 + 0.05 is a little above 12.35 in double.
            if (s > 0)
            {
                if ((decimal)(ToFixed(d, s - 1) + halfstep) > (decimal)ToFixed(d, s))
                {
                    return ToFixed(d, s - 1);
                }
                else
                {
                    return ToFixed(d, s - 1) + halfstep;
                }
            }
            else//个位，5块舍入
            {
                // For s=0, the fraction is dropped and the work is done in tens. If the tens
                // fraction is at least one half, the result is the lower multiple of 5, otherwise
                // the lower multiple of 10. Example: 17.8 gives whole 17, and 1.7 >= 1 + 0.5
                // returns 15; 14.2 gives 1.4 < 1.5 and returns 10.
                whole = System.Math.Truncate(d);
                if ((whole / 10) >= ToFixed(whole / 10, 0) + 0.5)
                {
                    return (ToFixed(whole / 10, 0) + 0.5) * 10;
                }
                else
                {
                    return ToFixed(whole / 10, 0) * 10;
                }
            }
        }
        /// <summary>
        /// 日志记录
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        public static bool NoteSaver(string line)
        {
            // With gs_debug false the method does nothing but still returns true.
            if (paramaterset.gs_debug)
            {
                try
                {
                    // The directory is created on demand, so the first log call after start-up
                    // also works when no log folder exists yet.
                    if (!System.IO.Directory.Exists(Application.StartupPath + "/log"))
                    {
                        System.IO.Directory.CreateDirectory(Application.StartupPath + "/log");
                    }

                    // There is one file per calendar day, named by the yyyyMMdd date plus
                    // "log.txt". Append mode keeps earlier entries, and the file is opened and
                    // closed on every call.
                    StreamWriter sw = new StreamWriter(Application.StartupPath + "/log/" + DateTime.Now.ToString("yyyyMMdd") + "log.txt", true);
                    // WriteLine adds its own line break after the explicit "\r\n", so entries are
                    // separated by a blank line. The timestamp uses the current culture's default
                    // date format.
                    sw.WriteLine(DateTime.Now.ToString() + "##" + line + "\r\n");
                    sw.Close();
                    // Cleanup runs after every write, which keeps the number of files bounded
                    // without a separate schedule.
                    LogDel();
                }
                catch (Exception ex) { ex.ToString(); }
            }
            // The return value is true on every path, so callers cannot learn from it whether the
            // line was written.
            return true;
        }

        /// <summary>
        /// 日志文件管理，最大保存15个日志文件
        /// </summary>
        public static void LogDel()
        {
            int oldest = 0;
            int filedate = 0;

            try
            {
                // Only names ending in "log.txt" are listed. GetFiles gives no guaranteed order,
                // so the loop below scans all names for the smallest date rather than trusting the
                // first entry.
                string[] logname = System.IO.Directory.GetFiles(Application.StartupPath + "/log/", "*log.txt");
                // An empty folder makes logname[0] throw, and a name shorter than 8 characters or
                // not made of digits makes Substring or ToInt32 throw. In those cases the catch
                // ends the call and nothing is deleted.
                oldest = Convert.ToInt32(System.IO.Path.GetFileName(logname[0]).Substring(0, 8));
                // At most one file is removed per call: with 16 files the oldest goes and 15
                // remain, and because every write calls this method, the count settles at 15.
                if (logname.Length > 15)
                {
                    for (int i = 0; i < logname.Length; i++)
                    {
                        // The yyyyMMdd digits compare as integers in calendar order because year,
                        // month and day have fixed widths, with the most significant field first.
                        filedate = Convert.ToInt32(System.IO.Path.GetFileName(logname[i]).Substring(0, 8));
                        if (filedate < oldest)
                        {
                            oldest = filedate;
                        }
                    }
                    // The path is rebuilt from the parsed number and the fixed suffix, which
                    // reproduces the file names that NoteSaver creates.
                    System.IO.File.Delete(System.Windows.Forms.Application.StartupPath + "/log/" + oldest.ToString() + "log.txt");
                }
            }
            catch (Exception ex) { ex.ToString(); }

        }
    }
}
