using System;

namespace Printer
{
    public static class PrintClass
    {
        public static double Pix2Cm(int pix, int dpi)
        {
            return Math.Round(pix * 2.54 / dpi, 2);
        }

        public static int Cm2Pix(double cm, int dpi)
        {
            return (int)Math.Round(cm * dpi / 2.54);
        }
    }
}
