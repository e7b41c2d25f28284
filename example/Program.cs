using System;
using Police_Station_Armory_Loadouts_Creator.Types;

namespace Police_Station_Armory_Loadouts_Creator.Example
{
    public class Program
    {
        /// <summary>
        /// Reads the loadout in the first file, prints it, and writes it to the second file.
        /// </summary>
        public static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: Example <loadout.xml> <out.xml>");
                return;
            }
            var loadout = Loadout.GetFromXML(args[0]);
            Console.WriteLine($"{loadout.Name} ({loadout.TextureFileName})");
            Console.Write(loadout.Description);
            Loadout.WriteToXML(args[1], loadout);
        }
    }
}
