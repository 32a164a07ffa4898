/*
 * Binds the setup page to its view model and clamps the declination and right ascension entries as
 * the user types, so each digit stays within the range of its place. Each handler uses only the
 * text length to tell which digit was just typed, so it relies on digits being entered in order
 * with no separators: declination as sign, degrees, minutes, seconds (+DDMMSS) and right ascension
 * as hours, minutes, seconds (HHMMSS). The Extension helpers read a character as a digit and swap
 * a single character.
 */
using Jallanor.UI.ViewModel;

namespace Jallanor.UI;

public partial class SetupPage : ContentPage
{
    public SetupPage(SetupViewModel setupViewModel)
    {
        InitializeComponent();
        BindingContext = setupViewModel;
    }

    private void textedit_dec_TextChanged(object sender, EventArgs e)
    {
        var text = textedit_dec.Text;
        switch (text.Length)
        {
            // A first character that is not a sign gets a "+" in front, so "5" becomes "+5" and
            // the degree digits start at index 1.
            case 1:
                if (!text.Equals("-") && !text.Equals("+"))
                    textedit_dec.Text = $"+{text}";
                break;
            case 2:
                if (text[1].ToInt32() > 9)
                    textedit_dec.Text = textedit_dec.Text.ReplaceAt(1,"9");
                break;
            // Degrees top out at 90: once the tens digit is 9, the units digit is forced to 0, so
            // "+95" becomes "+90".
            case 3:
                if (text[1].ToInt32() == 9)
                    textedit_dec.Text = textedit_dec.Text.ReplaceAt(2, "0");
                break;
            // Index 3 is the tens digit of the minutes: at 90 degrees it must be 0, otherwise it
            // is capped at 5, so "+457" becomes "+455".
            case 4:
                if (text[1].ToInt32() == 9)
                    textedit_dec.Text = textedit_dec.Text.ReplaceAt(3, "0");
                else if (text[3].ToInt32() > 5)
                    textedit_dec.Text = textedit_dec.Text.ReplaceAt(3, "5");
                break;
            // At 90 degrees every later digit is forced to 0.
            case 5:
                if (text[1].ToInt32() == 9)
                    textedit_dec.Text = textedit_dec.Text.ReplaceAt(4, "0"); 
                break;
            // Index 5 is the tens digit of the seconds and is capped at 5, like the minutes.
            case 6:
                if (text[1].ToInt32() == 9)
                    textedit_dec.Text = textedit_dec.Text.ReplaceAt(5, "0");
                else if (text[5].ToInt32() > 5)
                    textedit_dec.Text = textedit_dec.Text.ReplaceAt(5, "5");
                break;
            case 7:
                if (text[1].ToInt32() == 9)
                    textedit_dec.Text = textedit_dec.Text.ReplaceAt(6, "0");
                break;
            default:
                break;
        }
    }

    private void textedit_ra_TextChanged(object sender, EventArgs e)
    {
        var text = textedit_ra.Text;
        switch (text.Length)
        {
            // Hours top out at 24, so a first digit above 2 becomes 2.
            case 1:
                if (text[0].ToInt32() > 2)
                    textedit_ra.Text = textedit_ra.Text.ReplaceAt(0,"2");
                break;
            // With a leading 2, the second hour digit is capped at 4, so "27" becomes "24".
            case 2:
                if (text[0].ToInt32() == 2)
                    if (text[1].ToInt32() > 4)
                    textedit_ra.Text = textedit_ra.Text.ReplaceAt(1,"4");
                break;
            // At 24 hours every minute and second digit is forced to 0; otherwise the tens digit
            // of the minutes (index 2) is capped at 5, so "127" becomes "125".
            case 3:
                if (text[0].ToInt32() == 2 && text[1].ToInt32() == 4)
                    textedit_ra.Text = textedit_ra.Text.ReplaceAt(2, "0");
                else if (text[2].ToInt32() > 5)
                    textedit_ra.Text = textedit_ra.Text.ReplaceAt(2, "5");
                break;
            case 4:
                if (text[0].ToInt32() == 2 && text[1].ToInt32() == 4)
                    textedit_ra.Text = textedit_ra.Text.ReplaceAt(3, "0");
                break;
            // Index 4 is the tens digit of the seconds: it is zeroed at 24 hours and otherwise
            // capped at 5.
            case 5:
                if (text[0].ToInt32() == 2 && text[1].ToInt32() == 4)
                    textedit_ra.Text = textedit_ra.Text.ReplaceAt(4, "0"); 
                else if (text[4].ToInt32() > 5)
                    textedit_ra.Text = textedit_ra.Text.ReplaceAt(4, "5");
                break;
            case 6:
                if (text[0].ToInt32() == 2 && text[1].ToInt32() == 4)
                    textedit_ra.Text = textedit_ra.Text.ReplaceAt(5, "0");
                break;
            default:
                break;
        }
    }
}

public static class Extension
{
    /// <summary>
    /// Reads a character as its decimal digit; anything else, such as a sign, yields 0, so the
    /// checks above treat non-digits as 0.
    /// </summary>
    public static int ToInt32(this char c)
    {
        if(int.TryParse(c.ToString(),out int result))
        return result;

        return 0;
    }

    /// <summary>
    /// Swaps the single character at position for replacement; position must lie inside the string,
    /// or Remove throws.
    /// </summary>
    public static string ReplaceAt(this string value, int position, string replacement)
    {
        return value.Remove(position, 1).Insert(position, replacement);
    }

}
