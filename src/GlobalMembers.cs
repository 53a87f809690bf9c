/*
 * Validates text typed into WinForms text boxes and formats numbers for the messages that go with
 * it. Each checkEingabe overload runs its checks in order: empty field, then format rules, then a
 * parse, then a range check. It stops at the first failure, shows a message box, puts focus back
 * on the box and returns false. Numeric overloads call a matching checkRange, which reports a
 * bound breach by throwing an Exception whose Message is the finished user text. For float bounds
 * that text uses zahlFormatierung, which chains numberDecimalPlaces and getNumberFormat.
 * dez2Hex16Bit is a separate ushort-to-hex helper, and the static flag gelungen holds the latest
 * result.
 */
using System;
using ELTAZA.Properties;
using System.Windows.Forms;
using System.Globalization;

/// <summary>
/// Provides access to ALL global members located in this namespace! 
/// 
/// (Important when writing common classes for multiple projects e.g. "SCTL")
/// </summary>
public static class GlobalMembers
{
    /// <summary>
    /// Shared result flag written by every checkEingabe overload: set to false at the start and to
    /// true only when all checks pass. Each call overwrites it, so read it straight after the call
    /// it belongs to.
    /// </summary>
    public static bool gelungen;

    /// <summary>
    /// Performs input data validation - e.g. no input, data type (non-numeric)
    /// field required, non numeric entry (alpha, special characters, etc)
    /// </summary>
    /// <param name="dieTextBox"></param>
    /// <param name="messageText"></param>
    /// <param name="einheit"></param>
    /// <param name="minWert"></param>
    /// <param name="maxWert"></param>
    /// <returns></returns>
#region "Integers"
    /// <summary>
    /// Checks input data entered is valid (e.g. no input, alpha, out of range, etc.)
    /// </summary>
    /// <param name="dieTextBox"></param>
    /// <param name="messageText"></param>
    /// <param name="einheit"></param>
    /// <param name="minWert"></param>
    /// <param name="maxWert"></param>
    /// <returns></returns>
    public static bool checkEingabe(TextBox dieTextBox, string messageText, string einheit, int minWert, int maxWert)
    {
        // Whole-number overload for int bounds. For example, " 42 " with bounds 0 and 100 is
        // trimmed, parsed to 42, passes checkRange and returns true; "4.2" fails the parse and
        // returns false.
        int eingabe = 0;
        string DialogError = "";
        string DialogText = "";
        MessageBoxButtons box_button = MessageBoxButtons.OK;
        MessageBoxIcon box_icon = MessageBoxIcon.Hand;

        // Reset first, so an early return from any check below reports failure even if an earlier
        // call had succeeded.
        gelungen = false;

        // Prüfung, ob Eingabefeld leer ist
        if (string.IsNullOrWhiteSpace(dieTextBox.Text))
        {
            DialogError = string.Format(ASM7Strings.TheX0WasNotEntered, messageText);
            DialogText = "Error! Input field is empty!";
            MessageBox.Show(DialogError, DialogText, box_button, box_icon);
            // Select() with no arguments activates the box rather than highlighting its text,
            // because here the text is blank anyway.
            dieTextBox.Focus();
            dieTextBox.Select();
            return gelungen;
        }

        // Prüfung, ob Eingabe ganzzahlig ist
        while (!gelungen)
        {
            try
            {
                // Trim drops surrounding spaces before conversion. Non-digit text raises
                // FormatException; a value beyond Int32, such as "3000000000", raises
                // OverflowException. Both go to the outer filtered catch.
                eingabe = Convert.ToInt32(dieTextBox.Text.Trim());

                try
                {
                    //after performing conversion, need to check range - applicable for Int16/Int32/UInt16/UInt32
                    checkRange(messageText, einheit, eingabe, minWert, maxWert);
                    // Reached only when checkRange did not throw. This ends the loop, so the loop
                    // body runs once in every case.
                    gelungen = true;
                }
                catch (Exception excp)
                {
                    // Ausgabe der Fehlermeldung
                    DialogText = "Data Out of Range!";
                    // checkRange builds the full user message into the exception, so it is shown
                    // as it is. The inner catch takes every exception from checkRange, so the
                    // outer filtered catch only ever sees conversion errors.
                    MessageBox.Show(excp.Message, DialogText, box_button, box_icon);
                    dieTextBox.Focus();
                    dieTextBox.SelectAll();
                    return gelungen;
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                // One message covers both letters or symbols and values too large for the type,
                // because the filter joins FormatException and OverflowException.
                DialogError = string.Format(ASM7Strings.TheX0InputIsNotValid, messageText);
                DialogText = "Illegal Characters Specified!";
                MessageBox.Show(DialogError, DialogText, box_button, box_icon);
                dieTextBox.Focus();
                dieTextBox.SelectAll();
                return gelungen;
            }
        }
        return gelungen;
    } // Integer UInt32
#endregion
#region "Longs"
    /// <summary>
    /// Same flow as the int overload, but it parses as Int64, so "3000000000" is accepted here and
    /// checked against long bounds. Unlike the other overloads, the empty-field text is a literal
    /// English format string instead of the ASM7Strings resource.
    /// </summary>
    public static bool checkEingabe(TextBox dieTextBox, string messageText, string einheit, long minWert, long maxWert)
    {
        long eingabe = 0;
        string DialogError = "";
        string DialogText = "";
        MessageBoxButtons box_button = MessageBoxButtons.OK;
        MessageBoxIcon box_icon = MessageBoxIcon.Hand;

        gelungen = false;

        // Prüfung, ob Eingabefeld leer ist
        if (string.IsNullOrWhiteSpace(dieTextBox.Text))
        {
            DialogError = string.Format("The {0} not entered!", messageText);
            DialogText = "Error! Input field is empty!";
            MessageBox.Show(DialogError, DialogText, box_button, box_icon);
            dieTextBox.Focus();
            dieTextBox.Select();
            return gelungen;
        }

        // Prüfung, ob Eingabe ganzzahlig ist
        while (!gelungen)
        {
            try
            {
                // Overflow now happens only past the Int64 range, for example at
                // 9223372036854775808.
                eingabe = Convert.ToInt64(dieTextBox.Text.Trim());

                try
                {
                    //after performing conversion, need to check range - applicable for Int16/Int32/UInt16/UInt32/UInt64/Int64
                    checkRange(messageText, einheit, eingabe, minWert, maxWert);
                    gelungen = true;
                }
                catch (Exception excp)
                {
                    // Ausgabe der Fehlermeldung
                    DialogText = "Data Out of Range!";
                    MessageBox.Show(excp.Message, DialogText, box_button, box_icon);
                    dieTextBox.Focus();
                    dieTextBox.SelectAll();
                    return gelungen;
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                DialogError = string.Format(ASM7Strings.TheX0InputIsNotValid, messageText);
                DialogText = "Illegal Characters Specified!";
                MessageBox.Show(DialogError, DialogText, box_button, box_icon);
                dieTextBox.Focus();
                dieTextBox.SelectAll();
                return gelungen;
            }
        }
        return gelungen;
    } // Long (Int64)
#endregion
#region "Singles"

    /// <summary>
    /// Decimal-number overload. Before parsing, it rejects commas (for the two named cultures),
    /// exponent letters and more than one point, each with its own message.
    /// </summary>
    public static bool checkEingabe(TextBox dieTextBox, string messageText, string einheit, float minWert, float maxWert)
    {
        // The invariant format info makes '.' the decimal separator whatever the user's culture
        // is, which is why the text checks below steer users away from commas.
        NumberFormatInfo provider = NumberFormatInfo.InvariantInfo;
        float gueltigeZahl = 0.0f;
        bool dezimalzahl = false;
        short indexPos = 0;         // used with .IndexOf method to count points input
        short numberOfPoints;       // keep track ot number of points input
        string DialogError;
        string DialogText;
        MessageBoxButtons box_button = MessageBoxButtons.OK;
        MessageBoxIcon box_icon = MessageBoxIcon.Hand;

        gelungen = false;
        // Counter for the point-counting loop below, which starts from zero on every call.
        numberOfPoints = 0;

        // Prüfung, ob Eingabefeld leer ist
        if (string.IsNullOrWhiteSpace(dieTextBox.Text))
        {
            DialogError = string.Format(ASM7Strings.TheX0WasNotEntered, messageText);
            DialogText = "Error! Input field is empty!";
            MessageBox.Show(DialogError, DialogText, box_button, box_icon);
            dieTextBox.Focus();
            dieTextBox.Select();
            return gelungen;
        }

        // Prüfung, ob AnwenderIn anstelle des Dezimalpunktes ein Komma verwendet hat
        if (CultureInfo.CurrentCulture.Name == "de-DE" && dieTextBox.Text.Contains(","))
        {
            DialogError = "Ich habe Dir gesagt, Du solltest das Komma nicht eingeben!\nDu sollst den Punkt verwenden und nur als Dezimaltrennzeichen!\nIst das fuer Dich zu kompliziert? Ja? Dann bist Du fehl am Platz!";
            DialogText = "Du bist nicht in der Lage, einfache Anweisungen zu befolgen, Du Depp!";
            MessageBox.Show(DialogError, DialogText, box_button, box_icon);
            dieTextBox.Focus();
            dieTextBox.SelectAll();
            return gelungen;
        }

        if (CultureInfo.CurrentCulture.Name == "en-US" && dieTextBox.Text.Contains(","))
        {
            DialogError = "I told you not to enter the comma!\nYou are to use the point (period) and only as decimal symbol!\nIs this too complicated for you? Yes? Then you don't belong here!";
            DialogText = "You are not capable of following simple instructions, you moron!";
            MessageBox.Show(DialogError, DialogText, box_button, box_icon);
            dieTextBox.Focus();
            dieTextBox.SelectAll();
            return gelungen;
        }

        // Prüfung, ob Eingabe des wissenschaftlichen Formates verwendet wird (Exponentialschreibweise)
        if (dieTextBox.Text.Contains("E") || dieTextBox.Text.Contains("e"))
        {
            DialogError = "Please do not enter values in scientific notation!";
            DialogText = "The data entered cannot be processed!";
            MessageBox.Show(DialogError, DialogText, box_button, box_icon);
            dieTextBox.Focus();
            dieTextBox.SelectAll();
            return gelungen;
        }

        // Prüfung, ob mehr als ein Dezimalpunkt eingegeben wurde
        if (dieTextBox.Text.Contains("."))
        {
            // Walks every '.' by restarting IndexOf one past the last hit. For "1.2.3": it finds 1
            // (count 1), then 3 (count 2), then -1, so the count is 2 and the input is rejected.
            indexPos = (short)dieTextBox.Text.IndexOf(".");

            while (!(indexPos < 0))
            {
                indexPos += 1;
                numberOfPoints += 1;
                indexPos = (short)dieTextBox.Text.IndexOf(".", indexPos);
            }

            if (numberOfPoints > 1)
            {
                DialogError = "You entered the decimal point more than once!\nOnly one decimal point is permitted!";
                DialogText = "The data entered is not valid!";
                MessageBox.Show(DialogError, DialogText, box_button, box_icon);
                dieTextBox.Focus();
                dieTextBox.SelectAll();
                return gelungen;
            }
            dezimalzahl = true;
        }
        else
        {
           dezimalzahl = true; 
        }
        if (dezimalzahl)
        {
            // Prüfung, ob Eingabe eine gültige dezimalzahl ist
            while (!gelungen)
            {
                try
                {
                    // Parses with the invariant provider and NumberStyles.Float, which allows
                    // leading and trailing white space, a leading sign and a decimal point.
                    gueltigeZahl = float.Parse(dieTextBox.Text.Trim(), NumberStyles.Float, provider);

                    try
                    {
                        //after performing conversion, need to check range - applicable for Single/Double/Decimal  
                        checkRange(messageText, einheit, gueltigeZahl, minWert, maxWert);
                        gelungen = true;
                    }
                    catch (Exception excp)
                    {
                        // Ausgabe der Fehlermeldung
                        DialogText = "Data Out of Range!";
                        MessageBox.Show(excp.Message, DialogText, box_button, box_icon);
                        dieTextBox.Focus();
                        dieTextBox.SelectAll();
                        return gelungen;
                    }
                }
                catch (Exception ex) when (ex is FormatException || ex is OverflowException)
                {
                    DialogError = string.Format(ASM7Strings.TheX0InputIsNotValid, messageText);
                    DialogText = "Illegal Characters Specified!";
                    MessageBox.Show(DialogError, DialogText, box_button, box_icon);
                    dieTextBox.Focus();
                    dieTextBox.SelectAll();
                    return gelungen;
                }
            }
        }
        // After the loop, gelungen is true only if both the parse and checkRange succeeded.
        return gelungen;
    }   // float, range checking

    /// <summary>
    /// Performs input data validation, including SCTL as a rotary application
    /// </summary>
    /// <param name="dieTextBox"></param>
    /// <param name="messageText"></param>
    /// <param name="einheit"></param>
    /// <param name="minWert"></param>
    /// <param name="maxWert"></param>
    /// <param name="rotaryApp"></param>
    /// <returns></returns>
    public static bool checkEingabe(TextBox dieTextBox, string messageText, string einheit, float minWert, float maxWert, bool rotaryApp)
    {
        // Identical to the float overload except that rotaryApp is passed through to the
        // six-argument checkRange.
        NumberFormatInfo provider = NumberFormatInfo.InvariantInfo;
        float gueltigeZahl = 0.0f;
        bool dezimalzahl = false;
        short indexPos = 0;          // used with .IndexOf method to count points input 
        short numberOfPoints;        // keep track ot number of points input
        string DialogError;
        string DialogText;
        MessageBoxButtons box_button = MessageBoxButtons.OK;
        MessageBoxIcon box_icon = MessageBoxIcon.Hand;

        gelungen = false;
        numberOfPoints = 0;

        // Prüfung, ob Eingabefeld leer ist
        if (string.IsNullOrWhiteSpace(dieTextBox.Text))
        {
            DialogError = string.Format(ASM7Strings.TheX0WasNotEntered, messageText);
            DialogText = "Error! Input field is empty!";
            MessageBox.Show(DialogError, DialogText, box_button, box_icon);
            dieTextBox.Focus();
            dieTextBox.Select();
            return gelungen;
        }

        // Prüfung, ob AnwenderIn anstelle des Dezimalpunktes ein Komma verwendet hat
        if (CultureInfo.CurrentCulture.Name == "de-DE" && dieTextBox.Text.Contains(","))
        {
            DialogError = "Ich habe Dir gesagt, Du solltest das Komma nicht eingeben!\nDu sollst den Punkt verwenden und nur als Dezimaltrennzeichen!\nIst das fuer Dich zu kompliziert? Ja? Dann bist Du fehl am Platz!";
            DialogText = "Du bist nicht in der Lage, einfache Anweisungen zu befolgen, Du Depp!";
            MessageBox.Show(DialogError, DialogText, box_button, box_icon);
            dieTextBox.Focus();
            dieTextBox.SelectAll();
            return gelungen;
        }

        if (CultureInfo.CurrentCulture.Name == "en-US" && dieTextBox.Text.Contains(","))
        {
            DialogError = "I told you not to enter the comma!\nYou are to use the point (period) and only as decimal symbol!\nIs this too complicated for you? Yes? Then you don't belong here!";
            DialogText = "You are not capable of following simple instructions, you moron!";
            MessageBox.Show(DialogError, DialogText, box_button, box_icon);
            dieTextBox.Focus();
            dieTextBox.SelectAll();
            return gelungen;
        }

        // Prüfung, ob Eingabe des wissenschaftlichen Formates verwendet wird (Exponentialschreibweise)
        if (dieTextBox.Text.Contains("E") || dieTextBox.Text.Contains("e"))
        {
            DialogError = "Please do not enter values in scientific notation!";
            // The title wording here differs slightly from the plain float overload.
            DialogText = "The data entered cannot processed!";
            MessageBox.Show(DialogError, DialogText, box_button, box_icon);
            dieTextBox.Focus();
            dieTextBox.SelectAll();
            return gelungen;
        }

        // Prüfung, ob mehr als ein Dezimalpunkt eingegeben wurde
        if (dieTextBox.Text.Contains("."))
        {
            // Same point counter as in the plain float overload: more than one '.' is rejected
            // before any parse is tried.
            indexPos = (short)dieTextBox.Text.IndexOf(".");

            while (!(indexPos < 0))
            {
                indexPos += 1;
                numberOfPoints += 1;
                indexPos = (short)dieTextBox.Text.IndexOf(".", indexPos);
            }

            if (numberOfPoints > 1)
            {
                DialogError = "You entered the decimal point more than once!\nOnly one decimal point is permitted!";
                DialogText = "The data entered is not valid!";
                MessageBox.Show(DialogError, DialogText, box_button, box_icon);
                dieTextBox.Focus();
                dieTextBox.SelectAll();
                return gelungen;
            }
            dezimalzahl = true;
        }
        else
        {
            dezimalzahl = true;     
        }
        if (dezimalzahl)
        {
            // Prüfung, ob Eingabe eine gültige dezimalzahl ist
            while (!gelungen)
            {
                try
                {
                    // Parsed with the invariant provider, as above, so only '.' is read as a
                    // decimal point.
                    gueltigeZahl = float.Parse(dieTextBox.Text.Trim(), NumberStyles.Float, provider);

                    try
                    {
                        //after performing conversion, need to check range - applicable for SCTL - a 'rotaryApp'
                        checkRange(messageText, einheit, gueltigeZahl, minWert, maxWert, rotaryApp);
                        gelungen = true;
                    }
                    catch (Exception excp)
                    {
                        // Ausgabe der Fehlermeldung
                        DialogText = "Data Out of Range!";
                        MessageBox.Show(excp.Message, DialogText, box_button, box_icon);
                        dieTextBox.Focus();
                        dieTextBox.SelectAll();
                        return gelungen;
                    }
                }
                catch (Exception ex) when (ex is FormatException || ex is OverflowException)
                {
                    DialogError = string.Format(ASM7Strings.TheX0InputIsNotValid, messageText);
                    DialogText = "Illegal Characters Specified!";
                    MessageBox.Show(DialogError, DialogText, box_button, box_icon);
                    dieTextBox.Focus();
                    dieTextBox.SelectAll();
                    return gelungen;
                }
            }
        }
        return gelungen;
    }   // float, range checking
#endregion
#region "Alphanumeric"
    /// <summary>
    /// Text overload: the content must be exactly textLength characters and free of a fixed set of
    /// special characters. No parse or range check is done.
    /// </summary>
    public static bool checkEingabe(TextBox dieTextBox, string messageText, int textLength)
    {
        // The flag is reset before the locals are declared; the order has no effect, because
        // nothing reads it in between.
        gelungen = false;
        string DialogError = "";
        string DialogText = "";
        MessageBoxButtons box_button = MessageBoxButtons.OK;
        MessageBoxIcon box_icon = MessageBoxIcon.Hand;

        // Prüfung, ob Eingabefeld leer ist
        if (string.IsNullOrWhiteSpace(dieTextBox.Text))
        {
            DialogError = string.Format(ASM7Strings.TheX0WasNotEntered, messageText);
            DialogText = "Error! Input field is empty!";
            MessageBox.Show(DialogError, DialogText, box_button, box_icon);
            dieTextBox.Focus();
            dieTextBox.Select();
            return gelungen;
        }

        // Prüfung, ob Eingabe die geforderte Zeichenanzal enthält
        if (dieTextBox.Text.Length != textLength)
        {
            DialogError = string.Format("The {0} entered is incorrect!\nThe {0} must contain exactly {1} characters.", messageText, textLength);
            DialogText = "Error!";
            MessageBox.Show(DialogError, DialogText, box_button, box_icon);
            dieTextBox.Focus();
            dieTextBox.SelectAll();
            return gelungen;
        }

        // Prüfung, ob unzulässige Sonderzeichen etc. im Text enthalten sind
        if (dieTextBox.Text.Contains("*") || dieTextBox.Text.Contains("|") || dieTextBox.Text.Contains(@"\") || dieTextBox.Text.Contains(":") ||
            dieTextBox.Text.Contains(@"""") || dieTextBox.Text.Contains("<") || dieTextBox.Text.Contains(">") || dieTextBox.Text.Contains("?") ||
            dieTextBox.Text.Contains("/") || dieTextBox.Text.Contains("&") || dieTextBox.Text.Contains(" "))
        {
            DialogError = string.Format("The {0} entered is invalid.\n\nThe {0} must consist of letters and numbers only.\n\nSpecial characters and spaces are not permitted!\n\nEnter a valid string.", messageText);
            DialogText = "Illegal Characters Specified!";
            MessageBox.Show(DialogError, DialogText, box_button, box_icon);
            dieTextBox.Focus();
            dieTextBox.SelectAll();
            return gelungen;
        }
        // Reached only after the emptiness, length and character checks all passed.
        gelungen = true;
        return gelungen;
    }
#endregion
#region "Longs without unit"
    /// <summary>
    /// Long overload without a unit. It pairs with the four-argument checkRange, whose messages
    /// carry no unit placeholder.
    /// </summary>
    public static bool checkEingabe(TextBox dieTextBox, string messageText, long minWert, long maxWert)
    {
        long eingabe = 0;
        string DialogError = "";
        string DialogText = "";
        MessageBoxButtons box_button = MessageBoxButtons.OK;
        MessageBoxIcon box_icon = MessageBoxIcon.Hand;

        gelungen = false;

        // Prüfung, ob Eingabefeld leer ist
        if (string.IsNullOrWhiteSpace(dieTextBox.Text))
        {
            DialogError = string.Format(ASM7Strings.TheX0WasNotEntered, messageText);
            DialogText = "Error! Input field is empty!";
            MessageBox.Show(DialogError, DialogText, box_button, box_icon);
            dieTextBox.Focus();
            dieTextBox.Select();
            return gelungen;
        }

        // Prüfung, ob Eingabe ganzzahlig ist
        while (!gelungen)
        {
            try
            {
                // As in the long overload with a unit: the text is trimmed, and FormatException or
                // OverflowException both lead to the not-valid message.
                eingabe = Convert.ToInt64(dieTextBox.Text.Trim());

                try
                {
                    // Its Message text comes from the two-placeholder resource strings (name and
                    // bound only).
                    checkRange(messageText, eingabe, minWert, maxWert);
                    gelungen = true;
                }
                catch (Exception excp)
                {
                    // Ausgabe der Fehlermeldung
                    DialogText = "Data Out of Range!";
                    MessageBox.Show(excp.Message, DialogText, box_button, box_icon);
                    dieTextBox.Focus();
                    dieTextBox.SelectAll();
                    return gelungen;
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                DialogError = string.Format(ASM7Strings.TheX0InputIsNotValid, messageText);
                DialogText = "Illegal Characters Specified!";
                MessageBox.Show(DialogError, DialogText, box_button, box_icon);
                dieTextBox.Focus();
                dieTextBox.SelectAll();
                return gelungen;
            }
        }
        return gelungen;
    } // Long (Int64), no unit
#endregion
#region "Range Checking Function Overloads "
    /// <summary>
    /// Performs input data validation when parameters are Int16/Int32/UInt16/UInt32
    /// </summary>
    /// <param name="messageText"></param>
    /// <param name="einheit"></param>
    /// <param name="zahl"></param>
    /// <param name="minWert"></param>
    /// <param name="maxWert"></param>
       public static void checkRange(string messageText, string einheit, int zahl, int minWert, int maxWert)
    {
        // The upper bound is tested first. For example, 150 against 0..100 throws the maximum
        // message with "100"; -5 throws the minimum message with "0".
        if (zahl > maxWert)
        {
            // Convert.ToString renders the bound in the current culture; the unit fills the third
            // placeholder.
            throw new Exception(string.Format(ASM7Strings.MaximumX0InputValueCannotExceedX1X2, messageText, Convert.ToString(maxWert), einheit));
        }
        if (zahl < minWert)
        {
            throw new Exception(string.Format(ASM7Strings.MinimumX0InputValueCannotBeLessThanX1X2, messageText, Convert.ToString(minWert), einheit));
        }
    }   // Signed Integer

    /// <summary>
    /// Performs input data validation when parameters are Int16/Int32/UInt16/UInt32
    /// </summary>
    /// <param name="messageText"></param>
    /// <param name="einheit"></param>
    /// <param name="zahl"></param>
    /// <param name="minWert"></param>
    /// <param name="maxWert"></param>
    public static void checkRange(string messageText, string einheit, uint zahl, uint minWert, uint maxWert)
    {
        // Unsigned version of the same two-step test, max then min. Callers must convert to uint
        // first, because a negative value cannot reach it.
        if (zahl > maxWert)
        {
            throw new Exception(string.Format(ASM7Strings.MaximumX0InputValueCannotExceedX1X2, messageText, Convert.ToString(maxWert), einheit));
        }
        if (zahl < minWert)
        {
            throw new Exception(string.Format(ASM7Strings.MinimumX0InputValueCannotBeLessThanX1X2, messageText, Convert.ToString(minWert), einheit));
        }
    }   // unSigned Integer

    /// <summary>
    /// Performs input data validation  when parameters are Int64
    /// </summary>
    /// <param name="messageText"></param>
    /// <param name="einheit"></param>
    /// <param name="zahl"></param>
    /// <param name="minWert"></param>
    /// <param name="maxWert"></param>
 public static void checkRange(string messageText, string einheit, long zahl, long minWert, long maxWert)
    {
        // Same order for long values: above-max wins over below-min if the bounds are inverted.
        if (zahl > maxWert)
        {
            throw new Exception(string.Format(ASM7Strings.MaximumX0InputValueCannotExceedX1X2, messageText, Convert.ToString(maxWert), einheit));
        }
        if (zahl < minWert)
        {
            throw new Exception(string.Format(ASM7Strings.MinimumX0InputValueCannotBeLessThanX1X2, messageText, Convert.ToString(minWert), einheit));
        }
    }   // Signed Long

    /// <summary>
    /// Float range test. The bound in the message is formatted with the decimals it needs. For
    /// example, maxWert 2.5 prints as "2.5" through "F1", and minWert 0.001 prints as "0.001"
    /// through "F3".
    /// </summary>
    public static void checkRange(string messageText, string einheit, float zahl, float minWert, float maxWert)
    {
        string zahlenFormat;
        NumberFormatInfo provider = NumberFormatInfo.InvariantInfo;

        if (zahl > maxWert)
        {
            zahlenFormat = zahlFormatierung(maxWert);
            // The invariant provider prints the bound with '.', matching how the user had to type
            // the value.
            throw new Exception(string.Format(ASM7Strings.MaximumX0InputValueCannotExceedX1X2, messageText, maxWert.ToString(zahlenFormat, provider), einheit));
        }
        else if (zahl < minWert)
        {
            zahlenFormat = zahlFormatierung(minWert);
            throw new Exception(string.Format(ASM7Strings.MinimumX0InputValueCannotBeLessThanX1X2, messageText, minWert.ToString(zahlenFormat, provider), einheit));
        }
    }   // float

    /// <summary>
    /// Range test with a rotaryApp flag. Both above-max branches throw the same message, so the
    /// flag does not change which exception, if any, is thrown.
    /// </summary>
    public static void checkRange(string messageText, string einheit, float zahl, float minWert, float maxWert, bool rotaryApp)
    {
        string zahlenFormat;
        NumberFormatInfo provider = NumberFormatInfo.InvariantInfo;

        //Allow for 'rotary applications' e.g. Stepper - the process parameter is in micrometers for example - can have range from 999 10^1 to 1 10^8 or more
        if (rotaryApp && zahl > maxWert)
        {
            zahlenFormat = zahlFormatierung(maxWert);
            throw new Exception(string.Format(ASM7Strings.MaximumX0InputValueCannotExceedX1X2, messageText, maxWert.ToString(zahlenFormat, provider), einheit));
        }
        else if (!rotaryApp && zahl > maxWert)
        {
            zahlenFormat = zahlFormatierung(maxWert);
            throw new Exception(string.Format(ASM7Strings.MaximumX0InputValueCannotExceedX1X2, messageText, maxWert.ToString(zahlenFormat, provider), einheit));
        }
        else if (zahl < minWert)
        {
            // The lower bound is checked only after both above-max branches were ruled out.
            zahlenFormat = zahlFormatierung(minWert);
            throw new Exception(string.Format(ASM7Strings.MinimumX0InputValueCannotBeLessThanX1X2, messageText, minWert.ToString(zahlenFormat, provider), einheit));
        }
    }   // float

    public static void checkRange(string messageText, long zahl, long minWert, long maxWert)
    {
        // Unit-less long range test used by the four-argument checkEingabe; max is checked before
        // min.
        if (zahl > maxWert)
        {
            throw new Exception(string.Format(ASM7Strings.MaximumX0InputValueCannotExceedX1, messageText, Convert.ToString(maxWert)));
        }
        if (zahl < minWert)
        {
            throw new Exception(string.Format(ASM7Strings.MinimumX0InputValueCannotBeLessThanX1, messageText, Convert.ToString(minWert)));
        }
    }   // Long Signed
#endregion
#region "Number Formatting"
    /// <summary>
    /// Picks a fixed-point format for a float from the decimals it prints with. For example, 0.125
    /// gives 3 and then "F3". Because numberDecimalPlaces caps at 4, this path always yields "F0"
    /// to "F4".
    /// </summary>
    public static string zahlFormatierung(float dieZahl)
    {
        ushort decimalStellenZahl = numberDecimalPlaces(dieZahl);
        return getNumberFormat(decimalStellenZahl);
    }   // float

    /// <summary>
    /// Converts a decimal number to its 4-digit 16-bit hex equivalent
    /// </summary>
    /// <param name="dezimalZahl"></param>
    /// <returns></returns>
    public static string dez2Hex16Bit(ushort dezimalZahl)
    {
        // Slots 1 to divstelle hold the digits, most significant first; slot 0 and slots above 4
        // stay empty.
        string[] zahlenReihe = new string[8];
        string zahlenString;
        short i;

        for (i = 0; i < 8; i++)
        {
            zahlenReihe[i] = string.Empty;
        }

        ushort division = 1;
        ushort module = 0;
        ushort divstelle = 0;
        ushort zp = 1;
        ushort dummy = dezimalZahl;

        // The first pass only counts hex digits. For example, 255 goes 255 -> 15 -> 0, giving
        // divstelle 2. Zero still counts as one digit, because the body runs before the test.
        while (division != 0)
        {
            // Primäre Berechnung der notwensigen 16-Bit-Zeichen
            division = (ushort)(dummy / 16);
            module = (ushort)(dummy - (division * 16));
            dummy = division;
            divstelle = (ushort)(divstelle + 1);
        }

        // Writing starts at the last used slot, because division yields the least significant
        // digit first.
        zp = divstelle;
        division = 1;

        while (division != 0)
        {
            // Konvertierung der Dezimalzahl in die 16-Bit-Zahlendarstellung Hexadezimalzahlen
            division = (ushort)(dezimalZahl / 16);
            module = (ushort)(dezimalZahl - (division * 16));
            dezimalZahl = division;

            switch (module)
            {
                case 0:
                    zahlenReihe[zp] = "0";
                    break;
                case 1:
                    zahlenReihe[zp] = "1";
                    break;
                case 2:
                    zahlenReihe[zp] = "2";
                    break;
                case 3:
                    zahlenReihe[zp] = "3";
                    break;
                case 4:
                    zahlenReihe[zp] = "4";
                    break;
                case 5:
                    zahlenReihe[zp] = "5";
                    break;
                case 6:
                    zahlenReihe[zp] = "6";
                    break;
                case 7:
                    zahlenReihe[zp] = "7";
                    break;
                case 8:
                    zahlenReihe[zp] = "8";
                    break;
                case 9:
                    zahlenReihe[zp] = "9";
                    break;
                case 10:
                    zahlenReihe[zp] = "A";
                    break;
                case 11:
                    zahlenReihe[zp] = "B";
                    break;
                case 12:
                    zahlenReihe[zp] = "C";
                    break;
                case 13:
                    zahlenReihe[zp] = "D";
                    break;
                case 14:
                    zahlenReihe[zp] = "E";
                    break;
                case 15:
                    zahlenReihe[zp] = "F";
                    break;
            }
            zp = (ushort)(zp - 1);
        }

        // Left-pads to four characters: 255 becomes "00FF", 0 becomes "0000" and 65535 (four
        // digits) becomes "FFFF". No ushort needs more than four digits, so the default case is
        // not reached from a ushort argument.
        switch (divstelle)
        {
            case 1:
                zahlenString = "000" + zahlenReihe[1];
                break;
            case 2:
                zahlenString = "00" + zahlenReihe[1] + zahlenReihe[2];
                break;
            case 3:
                zahlenString = "0" + zahlenReihe[1] + zahlenReihe[2] + zahlenReihe[3];
                break;
            case 4:
                zahlenString = zahlenReihe[1] + zahlenReihe[2] + zahlenReihe[3] + zahlenReihe[4];
                break;
            default:
                zahlenString = "";
                break;
        }

        return zahlenString;
    }   // end 16 bit conversion

    /// <summary>
    /// Maps a count from 0 to 4 onto the standard fixed-point strings "F0" to "F4".
    /// </summary>
    public static string getNumberFormat(ushort numberDecimalPlaces)
    {
        string zahlenFormat;

        switch (numberDecimalPlaces)
        {
            case 0:
                zahlenFormat = "F0";
                break;
            case 1:
                zahlenFormat = "F1";
                break;
            case 2:
                zahlenFormat = "F2";
                break;
            case 3:
                zahlenFormat = "F3";
                break;
            case 4:
                zahlenFormat = "F4";
                break;
            default:
                // Any other count shows an error box and returns an empty format string, which
                // ToString treats like the general format.
                MessageBox.Show("Bei der Anzahl der Dezimalstellen ist etwas schief gelaufen!", "Scheisse", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                zahlenFormat = "";
                break;
        }
        return zahlenFormat;
    }   // Number Format

    /// <summary>
    /// Counts the characters after '.' in the float's invariant text, then caps the count at 4. For
    /// example, 2.5 prints as "2.5" and gives 1; 100 prints with no point and gives 0.
    /// </summary>
    public static ushort numberDecimalPlaces(float eineSingleZahl)
    {
        // ermitteln der gewünschten Anzahl von Dezimalstellen
        NumberFormatInfo provider = NumberFormatInfo.InvariantInfo;

        ushort numberOfDecPlaces;
        string zahlenString;
        short zahlenLength, indexPos;

        // Invariant conversion guarantees '.' as the separator that IndexOf looks for below.
        zahlenString = Convert.ToString(eineSingleZahl, provider);
        zahlenLength = (short)zahlenString.Length;
        indexPos = (short)zahlenString.IndexOf(".");


        if (indexPos == -1)
        {
            numberOfDecPlaces = 0;
        }
        else
        {
            // Length minus the point's position minus one. For "0.125": 5 - 1 - 1 = 3.
            numberOfDecPlaces = (ushort)(zahlenLength - indexPos - 1);
        }

        // A value like one third prints with more than four digits after the point; the count
        // returned is then 4, so getNumberFormat always receives a value it knows.
        if (numberOfDecPlaces > 4)
        {
            eineSingleZahl = Convert.ToSingle(System.Math.Round(eineSingleZahl, 4), provider);
            numberOfDecPlaces = 4;
        }

        return numberOfDecPlaces;
    }   // numberOfDecimalPlaces
#endregion
}
