/*
 * Checks the static helpers in paramaterset: weight precision, the five-step amount rule, the
 * daily log, the input patterns and the cutting and rounding functions. Two tests flip the shared
 * static flags gs_jingdu and gs_debug and restore them to true in finally blocks.
 */
using System;
using System.IO;
using System.Windows.Forms;
using baseclass;
using Xunit;

namespace tests
{
    public class paramatersetTests
    {
        [Fact]
        public void weight_precision_rounds_or_cuts()
        {
            // With gs_jingdu true, 12.3456 at 2 places rounds to 12.35 for double, string and
            // decimal alike.
            Assert.Equal(12.35, paramaterset.setjingdu(12.3456, 2));
            Assert.Equal("12.35", paramaterset.setjingdu("12.3456", 2));
            Assert.Equal(12.35m, paramaterset.setjingdu(12.3456m, 2));
            Assert.Equal(12.3456, paramaterset.setjingdu(12.3456, 6));
            // A negative place count returns the value unchanged.
            Assert.Equal(12.3456, paramaterset.setjingdu(12.3456, -1));
            paramaterset.gs_jingdu = false;
            try
            {
                // With gs_jingdu false, the extra digits are cut, so 12.3456 becomes 12.34, while
                // 12.35, already at 2 places, stays as it is.
                Assert.Equal(12.34, paramaterset.setjingdu(12.3456, 2));
                Assert.Equal("12.34", paramaterset.setjingdu("12.3456", 2));
                Assert.Equal(12.34m, paramaterset.setjingdu(12.3456m, 2));
                Assert.Equal(12.35, paramaterset.setjingdu(12.35, 2));
            }
            finally
            {
                paramaterset.gs_jingdu = true;
            }
        }

        [Fact]
        public void amount_steps_of_five()
        {
            // setjine lowers the last kept digit to a multiple of five: 127 gives 125, 123 gives
            // 120, 12.37 at 2 places gives 12.35, and 12.34 gives 12.3; exact steps stay.
            Assert.Equal(125, paramaterset.setjine(127, 0));
            Assert.Equal(120, paramaterset.setjine(123, 0));
            Assert.Equal(125, paramaterset.setjine(125, 0));
            Assert.Equal(12.35, paramaterset.setjine(12.37, 2), 10);
            Assert.Equal(12.3, paramaterset.setjine(12.34, 2), 10);
            Assert.Equal(12.35, paramaterset.setjine(12.35, 2), 10);
            Assert.Equal(12.5, paramaterset.setjine(12.5, 1), 10);
            Assert.Equal(12.37, paramaterset.setjine(12.37, 4));
            Assert.Equal(12.37, paramaterset.setjine(12.37, -1));
        }

        [Fact]
        public void error_log_appends_and_keeps_fifteen()
        {
            // Logs live in a log folder under the start-up path, one file per day named yyyyMMdd
            // followed by log.txt.
            string dir = Application.StartupPath + "/log/";
            bool existed = Directory.Exists(dir);
            string today = dir + DateTime.Now.ToString("yyyyMMdd") + "log.txt";
            Directory.CreateDirectory(dir);
            // Fifteen dummy logs fill the folder, and the count must still be fifteen after
            // today's file is written.
            for (int i = 1; i <= 15; i++)
                File.WriteAllText(dir + "200001" + i.ToString("00") + "log.txt", "");
            try
            {
                paramaterset.NoteSaver("weighed 12.35");
                // Entries are written with a ## prefix.
                Assert.Contains("##weighed 12.35", File.ReadAllText(today));
                Assert.Equal(15, Directory.GetFiles(dir, "*log.txt").Length);
                paramaterset.gs_debug = false;
                paramaterset.NoteSaver("not written");
                Assert.DoesNotContain("not written", File.ReadAllText(today));
            }
            finally
            {
                paramaterset.gs_debug = true;
                for (int i = 1; i <= 15; i++)
                    File.Delete(dir + "200001" + i.ToString("00") + "log.txt");
                // The folder is removed only if this test created it.
                if (!existed)
                    Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void input_patterns()
        {
            // gr_Double accepts digits with an optional dot and fraction, but rejects a leading
            // dot, a sign and empty input.
            Assert.Matches(paramaterset.gr_Double, "12.5");
            Assert.Matches(paramaterset.gr_Double, "12.");
            Assert.DoesNotMatch(paramaterset.gr_Double, ".5");
            Assert.DoesNotMatch(paramaterset.gr_Double, "-1");
            Assert.DoesNotMatch(paramaterset.gr_Double, "");
            Assert.Matches(paramaterset.gr_English, "abC");
            Assert.DoesNotMatch(paramaterset.gr_English, "ab1");
            Assert.Matches(paramaterset.gr_Chinese, "毛重");
            Assert.DoesNotMatch(paramaterset.gr_Chinese, "毛a");
            Assert.Matches(paramaterset.gr_MixEngNum, "a1B2");
            Assert.DoesNotMatch(paramaterset.gr_MixEngNum, "a-1");
            Assert.Matches(paramaterset.gr_Number, "123");
            Assert.DoesNotMatch(paramaterset.gr_Number, "1.2");
        }

        [Fact]
        public void cutting_and_rounding_rules()
        {
            // ToFixed cuts toward zero, so -3.149 becomes -3.14, not -3.15.
            Assert.Equal(-3.14, paramaterset.ToFixed(-3.149, 2), 10);
            Assert.Equal(3.14, paramaterset.ToFixed(3.149, 2), 10);
            Assert.Equal(3.15, paramaterset.ToRound(3.149, 9));
            // Decimal halves round away from zero: 2.5 gives 3, and -2.345 gives -2.35.
            Assert.Equal(3m, paramaterset.ToRound(2.5m, 0));
            Assert.Equal(-2.35m, paramaterset.ToRound(-2.345m, 2));
        }
    }
}
