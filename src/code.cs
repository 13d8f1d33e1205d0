/// <summary>
/// Runs an interactive console temperature converter. After printing a banner, it loops: it asks
/// for a scale letter, reads one number, prints that value in the other two scales, then asks
/// whether to stop. Every value read or computed is kept in a static Primitive field, with a
/// separate trio of fields for each input scale, so the branches share no intermediate results. An
/// unrecognized scale letter restarts the loop before the closing prompt, so only the exit check
/// after a finished conversion can leave it. The startup and shutdown calls bracket all console
/// work.
/// </summary>
internal sealed class _SmallBasicProgram
{
    /// <summary>
    /// Holds the raw scale letter returned by Read. It is compared as text without trimming, so the
    /// entry must match the expected letter exactly.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive type;
    private static Microsoft.SmallBasic.Library.Primitive fahr;
    private static Microsoft.SmallBasic.Library.Primitive celsius;
    private static Microsoft.SmallBasic.Library.Primitive kelvin;
    private static Microsoft.SmallBasic.Library.Primitive celsius1;
    private static Microsoft.SmallBasic.Library.Primitive fahr1;
    private static Microsoft.SmallBasic.Library.Primitive kelvin1;
    private static Microsoft.SmallBasic.Library.Primitive kelvin0;
    private static Microsoft.SmallBasic.Library.Primitive celsius0;
    private static Microsoft.SmallBasic.Library.Primitive fahr0;
    private static Microsoft.SmallBasic.Library.Primitive exit;
    internal static void _Main()
    {
        // Must run before any other library call. EndProgram at the end of the method pairs with
        // it.
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"You are now using Jane's Temperature Converter 1.1.0");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"Made by Jane Doe on 9/9/2013");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"This work is licensed under the Creative Commons ");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"Attribution-ShareAlike 3.0 Unported License.");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"To view a copy of this license, visit http://creativecommons.org/licenses/ ");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"by-sa/3.0/");
        // The loop ends only through the break after the exit prompt. The invalid-letter branch
        // uses continue to ask again.
        while (true)
        {
            Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"The following entry is case sensitive.");
            Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"Enter the first letter of temperature type to be converted, then press enter. ");
            Microsoft.SmallBasic.Library.TextWindow.Write((Microsoft.SmallBasic.Library.Primitive)"(Celsius = C, Fahrenheit = F, and Kelvin = K): ");
            type = Microsoft.SmallBasic.Library.TextWindow.Read();
            // The comparison of type with F picks this branch. Each branch reads one number with
            // ReadNumber and derives the other two scales from it.
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_Or(type == (Microsoft.SmallBasic.Library.Primitive)"F", (Microsoft.SmallBasic.Library.Primitive)"f")))
            {
                Microsoft.SmallBasic.Library.TextWindow.Write((Microsoft.SmallBasic.Library.Primitive)"Enter temperature in Fahrenheit, then press enter: ");
                fahr = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
                // Multiplies before dividing. For an input of 212, 5 * 180 / 9 gives 100 Celsius,
                // and the next line then gives 373.15 kelvin.
                celsius = 5.0 * (fahr - 32.0) / 9.0;
                kelvin = celsius + 273.15;
                Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"Temperature in Celsius is " + celsius);
                Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"Temperature in Kelvin is " + kelvin);
            }
            else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_Or(type == (Microsoft.SmallBasic.Library.Primitive)"C", (Microsoft.SmallBasic.Library.Primitive)"c")))
            {
                Microsoft.SmallBasic.Library.TextWindow.Write((Microsoft.SmallBasic.Library.Primitive)"Enter temperature in Celsius, then press enter: ");
                celsius1 = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
                // Here 1.8 is 9/5. An input of 25 Celsius gives 25 * 1.8 + 32 = 77 Fahrenheit and
                // 25 + 273.15 = 298.15 kelvin.
                fahr1 = celsius1 * 1.8 + 32.0;
                kelvin1 = celsius1 + 273.15;
                Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"Temperature in Fahrenheit is " + fahr1);
                Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"Temperature in Kelvin is " + kelvin1);
            }
            else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_Or(type == (Microsoft.SmallBasic.Library.Primitive)"K", (Microsoft.SmallBasic.Library.Primitive)"k")))
            {
                Microsoft.SmallBasic.Library.TextWindow.Write((Microsoft.SmallBasic.Library.Primitive)"Enter temperature in Kelvin, then press enter: ");
                kelvin0 = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
                // Converts through Celsius first. An input of 0 kelvin gives -273.15 Celsius, then
                // -273.15 * 1.8 + 32 = -459.67 Fahrenheit.
                celsius0 = kelvin0 - 273.15;
                fahr0 = celsius0 * 1.8 + 32.0;
                Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"Temperature in Celsius is " + celsius0);
                Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"Temperature in Fahrenheit is " + fahr0);
            }
            else
            {
                Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"Invalid Entry. Please Try Again.");
                // Skips the thank-you text and the exit prompt, so the scale question is asked
                // again at once.
                continue;
            }

            Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"Thank you for using Jane's Temperature Converter 1.1.0");
            Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"The following entry is case sensitive.");
            Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"To close the program, type C.");
            Microsoft.SmallBasic.Library.TextWindow.Write((Microsoft.SmallBasic.Library.Primitive)"To continue, press any other key. ");
            // Any entry that does not make the check below true leads to another conversion round.
            exit = Microsoft.SmallBasic.Library.TextWindow.Read();
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_Or(exit == (Microsoft.SmallBasic.Library.Primitive)"C", (Microsoft.SmallBasic.Library.Primitive)"c")))
            {
                break;
            }
        }

        // Keeps the text window open after the loop so the last output can still be read before
        // shutdown.
        Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }
}
