/*
 * Reads a weight and an amount from the command line and applies the shared precision rules to
 * each. It prints both values, writes one complete ticket format into a fresh formats.xml in the
 * working directory, reads that format name back and logs the two values.
 */
using System;
using System.IO;
using baseclass;

namespace example
{
    public class program
    {
        //称重示例：按精度规则输出重量和金额，写入磅单格式文件并记录日志
        public static int Main(string[] args)
        {
            // Both arguments must match gr_Double, so a sign, a leading dot or an empty value ends
            // the run with exit code 1.
            if (args.Length != 2 || !paramaterset.gr_Double.IsMatch(args[0]) || !paramaterset.gr_Double.IsMatch(args[1]))
            {
                Console.WriteLine("usage: example.exe <weight> <amount>");
                return 1;
            }
            double weight = paramaterset.setjingdu(Convert.ToDouble(args[0]), paramaterset.gs_jzjiequweishu);
            double amount = paramaterset.setjine(Convert.ToDouble(args[1]), paramaterset.gs_jinejiequweishu);
            Console.WriteLine("weight: " + weight);
            Console.WriteLine("amount: " + amount);

            string path = Path.Combine(Directory.GetCurrentDirectory(), "formats.xml");
            // Seeding a bare root means the format inserted next is the only one in the file.
            File.WriteAllText(path, "<formats/>");
            operateXML.insert_node(path, "gross", "F1", "A5", "210", "148", "10", "10", "10", "10");
            Console.WriteLine("format gross: " + operateXML.get_bdgs(path, "gross"));

            paramaterset.NoteSaver("weight " + weight + " amount " + amount);
            return 0;
        }
    }
}
