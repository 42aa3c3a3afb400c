/*
 * Writes timestamped console messages filtered by priority, using Windows console calls to show
 * the timestamp in grey and the message in a caller-chosen color attribute.
 */
using System;
using System.Runtime.InteropServices;


public class Velrolor
{
    [System.Runtime.InteropServices.DllImport("kernel32.dll")]
    public static extern bool SetConsoleTextAttribute(IntPtr hConsoleOutput, int wAttributes);

    [System.Runtime.InteropServices.DllImport("kernel32.dll")]
    public static extern IntPtr GetStdHandle(uint nStdHandle);

    static uint STD_OUTPUT_HANDLE = unchecked((uint)-11);
    static IntPtr hConsole = GetStdHandle(STD_OUTPUT_HANDLE);
    static int completepriority = -10;

    public static void debug_text(String debugtext, int pri, int debug_color)
    {
        // Only a pri at or below -10 prints, so pri -10 prints and pri 0 is dropped.
        if (pri <= completepriority)
        {
            // Resets to grey before the timestamp, because the previous message's color stays set.
            SetConsoleTextAttribute(hConsole, 0x07);
            Console.Write(DateTime.Now + " ");
            SetConsoleTextAttribute(hConsole, debug_color);
            Console.WriteLine(debugtext);
        }
    }
}
