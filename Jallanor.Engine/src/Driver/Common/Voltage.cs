using System;
using System.Globalization;

namespace Jallanor.Engine.Driver.Common
{
    /// <summary>
    /// Double input is stored as given, while string input is parsed as millivolts and stored in
    /// volts as its absolute value.
    /// </summary>
    public class Voltage
    {

        /// <summary>
        /// 전압 (Voltage)을 V 단위로 반환합니다
        /// </summary>
        public double Value { get; private set; }

        /// <summary>
        /// value unit = V
        /// </summary>
        public Voltage(double value)
        {
            Value = value;
        }

        /// <summary>
        /// value unit = mV
        /// </summary>
        public Voltage(string value)
        {
            // If the text does not parse, Value becomes 0; if it parses as NaN, Value is left at
            // its default of 0.
            if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double result))
            {
                if (!double.IsNaN(result))
                {
                    Value = Math.Abs(result) / 1000;
                }
            }
            else
            {
                Value = 0;
            }
        }

    }
}
