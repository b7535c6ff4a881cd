/*
 * Converts between pixels and centimetres at a given dpi, using 2.54 cm per inch; for example, 96
 * px at 96 dpi gives 2.54.
 */
using System;

namespace Printer
{
    public static class PrintClass
    {
        public static double Pix2Cm(int v_Pix, int v_Dpi)
        {
            return Math.Round(v_Pix * 2.54 / v_Dpi, 2);
        }

        public static int Cm2Pix(double v_Cm, int v_Dpi)
        {
            return (int)Math.Round(v_Cm * v_Dpi / 2.54);
        }
    }
}
