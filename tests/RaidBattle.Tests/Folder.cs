using System;
using System.Drawing;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RaidBattle.Tests
{
    // A temporary folder laid out as the program expects beside it: config.txt and image/.
    static class Folder
    {
        public const string Config =
            "MaxHP=100\n2ndHP=80\n3rdHP=60\n4thHP=40\n5thHP=20\nStartHP=100\n" +
            "CardRate1=1\nCardRate2=1\nCardRate3=1\nCardRate4=1\nCardRate5=1\n" +
            "CardRate6=1\nCardRate7=1\nCardRate8=1\nCardRate9=1\n";

        // Writes config (none when null) and one plain PNG for each boss and card image
        // except the names in missing.
        public static string Make(string config, params string[] missing)
        {
            string dir = Path.Combine(Path.GetTempPath(), "raidbattle-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "image"));
            if (config != null) File.WriteAllText(Path.Combine(dir, "config.txt"), config);
            for (int i = 1; i <= 15; i++)
            {
                string name = i <= 6 ? "boss0" + i : "card0" + (i - 6);
                if (Array.IndexOf(missing, name) >= 0) continue;
                using (var bmp = new Bitmap(3, 4))
                {
                    using (var g = Graphics.FromImage(bmp)) g.Clear(Color.FromArgb(i * 15, 0, 0));
                    bmp.Save(Path.Combine(dir, "image", name + ".png"));
                }
            }
            return dir;
        }
    }
}
