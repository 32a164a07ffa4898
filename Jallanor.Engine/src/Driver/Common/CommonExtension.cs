using System;

namespace Jallanor.Engine.Driver.Common
{
    public static class CommonExtension
    {
        /// <summary>
        /// Maps a value linearly from one range onto another and rounds it, e.g. 5 from 0..10 onto
        /// 9..255 gives 132.
        /// </summary>
        public static int Remap(float value, float fromMin, float fromMax, float toMin, float toMax)
        {
            return (int)Math.Round(toMin + (value - fromMin) * (toMax - toMin) / (fromMax - fromMin));
        }
    }
}
