using System;
using System.Windows.Forms;
using System.Globalization;

namespace Lormevex.OptionCalculator
{
    public class NumericTextBox : TextBox
    {
        /// <summary>
        /// Returns the Number as an Integer datatype.
        /// </summary>
        /// <example>
        /// <code>
        /// Int32 someInt = numericTextbox.Integer;
        /// </code>
        /// </example>
        public Int32 Integer
        {
            // Text is parsed as a decimal first and then converted, so "12.7" gives 13 because
            // Convert rounds half to even; any value outside the Int32 range throws
            // OverflowException.
            get { return (Convert.ToInt32(decimal.Parse(Text))); }
        }

        /// <summary>
        /// Returns the Number as a Decimal datatype.
        /// </summary>
        /// <example>
        /// <code>
        /// Decimal someDecimal = numericTextbox.Decimal;
        /// </code>
        /// </example>
        public Decimal Decimal
        {
            // Parsing uses the current culture, and an empty or non-numeric Text throws
            // FormatException, because the key filter still allows a lone sign, separators and
            // spaces.
            get { return (decimal.Parse(Text)); }
        }

        /// <summary>
        /// Returns the Number as a Double Precision Number datatype.
        /// </summary>
        /// <example>
        /// <code>
        /// Double someDouble = numericTextbox.Double;
        /// </code>
        /// </example>
        public Double Double
        {
            get { return (double.Parse(Text)); }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            /*
            Only digits, the decimal separator, the group separator,
            the negative sign, backspace, space and the control keys
            (copy, paste, select all) are allowed.
             */
            base.OnKeyPress(e);

            // Separators and the sign are read from the current culture so the filter matches what
            // decimal.Parse and double.Parse accept; in a culture with a comma decimal separator,
            // "." is rejected.
            NumberFormatInfo numberFormatInfo = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
            string decimalSeparator = numberFormatInfo.NumberDecimalSeparator;
            string groupSeparator = numberFormatInfo.NumberGroupSeparator;
            string negativeSign = numberFormatInfo.NegativeSign;

            string keyInput = e.KeyChar.ToString();

            // Char.IsDigit also accepts Unicode digits from other scripts, which the parse getters
            // may not accept.
            if (Char.IsDigit(e.KeyChar))
            {
                // Digits are OK
            }
            else if (keyInput.Equals(decimalSeparator) || keyInput.Equals(groupSeparator, StringComparison.Ordinal) || keyInput.Equals(negativeSign, StringComparison.Ordinal))
            {
                // Decimal separator, group separator or negative sign are OK
            }
            else if (Char.IsControl(e.KeyChar))
            {
                // Backspace and the other control keys are OK
            }
            else if (e.KeyChar == ' ')
            {
                // Spacekey is OK;
            }
            else
            {
                // Anything else should not be entered.
                e.Handled = true;
            }
        }
    }
}
