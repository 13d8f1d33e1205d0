// Stand-in for Small Basic's runtime library (SmallBasicLibrary.dll): only what src/code.cs calls.
using System.Globalization;

namespace Microsoft.SmallBasic.Library
{
    public struct Primitive
    {
        private readonly string text;

        private Primitive(string text)
        {
            this.text = text;
        }

        internal Primitive(decimal number)
            : this(number.ToString("0.############################", CultureInfo.InvariantCulture))
        {
        }

        private bool TryGetNumber(out decimal number)
        {
            return decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        }

        internal decimal Number
        {
            get
            {
                TryGetNumber(out decimal number);
                return number;
            }
        }

        public static implicit operator Primitive(string text)
        {
            return new Primitive(text);
        }

        public static implicit operator Primitive(double number)
        {
            return new Primitive((decimal)number);
        }

        public static Primitive operator +(Primitive left, Primitive right)
        {
            if (left.TryGetNumber(out decimal a) && right.TryGetNumber(out decimal b))
            {
                return new Primitive(a + b);
            }

            return new Primitive(left.text + right.text);
        }

        public static Primitive operator -(Primitive left, Primitive right)
        {
            return new Primitive(left.Number - right.Number);
        }

        public static Primitive operator *(Primitive left, Primitive right)
        {
            return new Primitive(left.Number * right.Number);
        }

        public static Primitive operator /(Primitive left, Primitive right)
        {
            // A zero divisor throws here, unlike Small Basic, which gives 0.
            return new Primitive(left.Number / right.Number);
        }

        public static Primitive operator ==(Primitive left, Primitive right)
        {
            if (left.TryGetNumber(out decimal a) && right.TryGetNumber(out decimal b))
            {
                return FromBoolean(a == b);
            }

            return FromBoolean(left.text == right.text);
        }

        public static Primitive operator !=(Primitive left, Primitive right)
        {
            return FromBoolean(!ConvertToBoolean(left == right));
        }

        public static Primitive op_Or(Primitive left, Primitive right)
        {
            return FromBoolean(ConvertToBoolean(left) || ConvertToBoolean(right));
        }

        public static bool ConvertToBoolean(Primitive primitive)
        {
            return primitive.text == "True";
        }

        private static Primitive FromBoolean(bool value)
        {
            return new Primitive(value ? "True" : "False");
        }

        public override string ToString()
        {
            return text;
        }
    }
}
