/*
 * Keeps a dew auto aggressiveness level from 0 to 10, together with the byte form used in the PD
 * command. The int constructor checks the level and gets the byte through CommonExtension.Remap
 * with the ranges 0–10 and 9–255. The byte constructor maps the other way and then runs through
 * the same check.
 */
using System;

namespace Jallanor.Engine.Driver.Common
{
    public class DewAutoAggressivenessLevel
    {
        private byte value;

        /// <summary>
        /// Get Constructor for validate only acceptable values.
        /// </summary>
        public int Level { get; private set; }

        /// <summary>
        /// value: min = 0, max = 10
        /// </summary>
        public DewAutoAggressivenessLevel(int level)
        {
            if (level < 0 || level > 10)
            {
                throw new ArgumentException($"Invalid Dew auto Aggressiveness Level={level}, acceptable values are 0~10");
            }

            this.Level = level;
            value = RemapToByte(level);
        }

        public DewAutoAggressivenessLevel(byte value) : this(RemapFromByte(value)) { }

        private static int RemapFromByte(byte value)
        {
            return CommonExtension.Remap(value, 9f, 255f, 0f, 10f);
        }

        private static byte RemapToByte(int value)
        {
            return (byte)CommonExtension.Remap(value, 0f, 10f, 9f, 255f);
        }

        public string ToCommand()
        {
            // Sends the remapped byte, not the 0–10 level.
            return $"PD:{this.value}";
        }
    }
}
