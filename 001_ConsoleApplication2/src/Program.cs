/*
 * Reads a latitude and a longitude offset from the console, then prints the hour-line angle of a
 * horizontal sundial for each hour from six before to six after noon, using atan(sin(latitude) ·
 * tan(15° · hour)). It exits with code 1 if either input is not a number.
 */
using System;


namespace ConsoleApplication2 {
    class Program {
        static void Main(string[] args) {
            int a, b;
            double lat, lon, d, f, g;
            float h, i;
            string input;

            Console.WriteLine("*** Illustrating Shadows ~ hDial.cs in c# ~ Feb 7, 2014 ***");

            Console.WriteLine("Enter a latitude: " );
            input = Console.ReadLine();
            if (!Double.TryParse(input, out lat)) { Console.WriteLine("Not a number: " + input); Environment.ExitCode = 1; return; }

            Console.WriteLine("Enter a longitude offset (+W -E): ");
            input = Console.ReadLine();
            if (!Double.TryParse(input, out lon)) { Console.WriteLine("Not a number: " + input); Environment.ExitCode = 1; return; }

            // Longitude correction in hours, 4 minutes per degree
            i = (float)(lon * 4 / 60);

            // Blank lines before hours 0 and 1 set the noon line apart.
            for(a = -6; a <= 6; a++){
                if (a == 0) { Console.WriteLine(" ");}
                if (a == 1) { Console.WriteLine(" ");}

                d = Math.Sin(lat * 2 * 3.1416 / 360);
                b = -1 * a;
                // For a=2, i=0 and latitude 40: h=-30, g≈0.643·(-0.577)≈-0.371, f≈-20.35.
                h = 15 * (b + i);
                g = d* Math.Tan(h * 2 * 3.1416 / 360);
                f = 360 * Math.Atan(g) / 6.2832;
                Console.WriteLine("Hour: "+ a+ "hour line angle: "+ Math.Round(f, 2, MidpointRounding.ToEven));
            }

        // Waits for Enter before printing END.
        input = Console.ReadLine();
        Console.WriteLine("END");
        }
    }
}
