// Stand-in for Microsoft's Small Basic library (Microsoft.SmallBasic.Library): only what
// src/_SmallBasicProgram.cs calls, written for this project from those calls.
using System.Globalization;

namespace Microsoft.SmallBasic.Library
{
    /// <summary>
    /// A value that is text or a number. Numbers are exact decimals, and text that reads as a
    /// number counts as that number.
    /// </summary>
#pragma warning disable CS0660, CS0661 // == and != compare values for the program; nothing calls Equals.
    public struct Primitive
    {
        private readonly string text;

        public Primitive(string text)
        {
            this.text = text;
        }

        public Primitive(decimal number)
        {
            // Dividing by this one drops trailing zeros, so 2.5 * 2 shows 5 and not 5.0.
            text = (number / 1.0000000000000000000000000000m).ToString(CultureInfo.InvariantCulture);
        }

        public static implicit operator Primitive(string text)
        {
            return new Primitive(text);
        }

        public static implicit operator Primitive(decimal number)
        {
            return new Primitive(number);
        }

        internal bool TryGetNumber(out decimal number)
        {
            return decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        }

        /// <summary>The number this value stands for; text that is no number counts as 0.</summary>
        internal decimal ToNumber()
        {
            TryGetNumber(out decimal number);
            return number;
        }

        /// <summary>Adds two numbers; where either side is not a number, joins the two as text.</summary>
        public static Primitive operator +(Primitive left, Primitive right)
        {
            if (left.TryGetNumber(out decimal a) && right.TryGetNumber(out decimal b))
            {
                return a + b;
            }

            return left.ToString() + right.ToString();
        }

        public static Primitive operator -(Primitive left, Primitive right)
        {
            return left.ToNumber() - right.ToNumber();
        }

        public static Primitive operator *(Primitive left, Primitive right)
        {
            return left.ToNumber() * right.ToNumber();
        }

        public static Primitive operator /(Primitive left, Primitive right)
        {
            return left.ToNumber() / right.ToNumber();
        }

        /// <summary>Numbers compare as numbers (1.0 equals 1); text compares exactly.</summary>
        public static Primitive operator ==(Primitive left, Primitive right)
        {
            bool equal = left.TryGetNumber(out decimal a) && right.TryGetNumber(out decimal b)
                ? a == b
                : left.ToString() == right.ToString();
            return equal ? "True" : "False";
        }

        public static Primitive operator !=(Primitive left, Primitive right)
        {
            return ConvertToBoolean(left == right) ? "False" : "True";
        }

        public static bool ConvertToBoolean(Primitive primitive)
        {
            return string.Equals(primitive.text, "True", System.StringComparison.OrdinalIgnoreCase);
        }

        public override string ToString()
        {
            return text ?? "";
        }
    }
}
