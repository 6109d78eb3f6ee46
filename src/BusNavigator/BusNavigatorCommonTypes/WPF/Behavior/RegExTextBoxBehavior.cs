using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Xaml.Behaviors;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.WPF.Behavior
{
    /// <summary>
    /// Description: Class for a textbox behavior. When adding this behavior to a textbox, 
    ///              the texbox content can be validated with a regular expression. Pasting
    ///              is also working.
    /// </summary>
    public class RegExTextBoxBehavior : Microsoft.Xaml.Behaviors.Behavior<TextBox>
    {
        /// <summary>
        /// Description: Dependency property for the regular expression.
        /// </summary>
        public static readonly DependencyProperty RegularExpressionProperty =
            DependencyProperty.Register("RegularExpression", typeof(string), typeof(RegExTextBoxBehavior),
            new FrameworkPropertyMetadata(".*"));

        /// <summary>
        /// Description: Gets the regular expression.
        /// </summary>
        /// <value>
        /// The regular expression.
        /// </value>
        public string RegularExpression
        {
            get { return (string)GetValue(RegularExpressionProperty); }
            set { SetValue(RegularExpressionProperty, value); }
        }

        /// <summary>
        /// Description: Dependency property for a maximum length.
        /// </summary>
        public static readonly DependencyProperty MaxLengthProperty =
            DependencyProperty.Register("MaxLength", typeof(int), typeof(RegExTextBoxBehavior),
            new FrameworkPropertyMetadata(int.MinValue));

        /// <summary>
        /// Description: Gets or sets the maximum length.
        /// </summary>
        /// <value>
        /// The maximum length.
        /// </value>
        public int MaxLength
        {
            get { return (int)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }

        /// <summary>
        /// Description:  Attaches the event handler for PreviewTextInput and PreviewKeyDown.
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();

            // Three hooks are needed. Typing goes through PreviewTextInput. Backspace, Delete and
            // Space are seen in PreviewKeyDown. Clipboard input arrives only through the pasting
            // handler.
            AssociatedObject.PreviewTextInput += PreviewTextInputHandler;
            AssociatedObject.PreviewKeyDown += PreviewKeyDownHandler;
            DataObject.AddPastingHandler(AssociatedObject, PastingHandler);
        }

        /// <summary>
        /// Description: Detaches the event handler for PreviewTextInput and PreviewKeyDown.
        /// </summary>
        protected override void OnDetaching()
        {
            base.OnDetaching();

            // Detaching removes exactly the handlers attached above, so the text box keeps no
            // references to this behavior.
            AssociatedObject.PreviewTextInput -= PreviewTextInputHandler;
            AssociatedObject.PreviewKeyDown -= PreviewKeyDownHandler;
            DataObject.RemovePastingHandler(AssociatedObject, PastingHandler);
        }

        /// <summary>
        /// Description: Takes the textbox text normal or with validation if text is selected.
        ///              This is necessary, because deleting with backspace or delete key doesn't call
        ///              event PreviewTextInput.
        /// </summary>
        /// <param name="sender">The textbox.</param>
        /// <param name="e">Contains the event date.</param>
        private void PreviewTextInputHandler(object sender, TextCompositionEventArgs e)
        {
            string text;

            // When the caret lies past the end of the text, the current text is validated without
            // the new input.
            if (AssociatedObject.Text.Length < AssociatedObject.CaretIndex)
            {
                text = AssociatedObject.Text;
            }
            else
            {
                string textWithoutSelection;
                // A selection is replaced by the typed text. The candidate is the text with the
                // selection removed and the input inserted at SelectionStart. For example, "abcd"
                // with "bc" selected at start 1 and "x" typed gives "axd".
                if (TreatSelectedText(out textWithoutSelection) && textWithoutSelection != null)
                {
                    text = textWithoutSelection.Insert(AssociatedObject.SelectionStart, e.Text);
                }
                else
                {
                    text = AssociatedObject.Text.Insert(AssociatedObject.CaretIndex, e.Text);
                }
            }
            // Marking the event handled discards the typed input, so only text that passes
            // ValidateText reaches the box.
            e.Handled = !ValidateText(text);
        }

        /// <summary>
        /// Description: Validates deleting or adding space by BackSpace, Delete or Space key.
        /// </summary>
        /// <param name="sender">The textbox.</param>
        /// <param name="e">Contains the event date.</param>
        private void PreviewKeyDownHandler(object sender, KeyEventArgs e)
        {
            string text = null;

            // Deleting by back space key
            if (e.Key == Key.Back)
            {
                if (!TreatSelectedText(out text))
                {
                    if (AssociatedObject.SelectionStart > 0)
                    {
                        // Backspace removes the character before SelectionStart. For example,
                        // "abc" with the caret at 2 gives "ac".
                        text = AssociatedObject.Text.Remove(AssociatedObject.SelectionStart - 1, 1);
                        if (text == string.Empty)
                        {
                            // When the removal would leave the text empty, SelectionStart is moved
                            // forward by one before the key takes effect.
                            AssociatedObject.SelectionStart++;
                        }
                    }
                }
            }
            // Deleting by delete key
            else if (e.Key == Key.Delete)
            {
                if (!TreatSelectedText(out text))
                {
                    if (AssociatedObject.Text.Length > AssociatedObject.SelectionStart)
                    {
                        text = AssociatedObject.Text.Remove(AssociatedObject.SelectionStart, 1);
                    }
                }
            }

            // The text left after Backspace or Delete must pass too, or the key is handled and
            // nothing is removed.
            if (text != null && !ValidateText(text))
            {
                e.Handled = true;
            }

            // Space is checked separately by inserting one blank at SelectionStart. If that result
            // fails, the key is handled and the blank is not typed.
            if (e.Key == Key.Space)
            {
                string textToValidate = AssociatedObject.Text.Insert(AssociatedObject.SelectionStart, " ");

                if (!ValidateText(textToValidate))
                {
                    e.Handled = true;
                }
            }            
        }

        /// <summary>
        /// Description: Validates paste action and will control if between paste action and textbox text
        ///              is new text. 
        /// </summary>
        /// <param name="sender">The command.</param>
        /// <param name="e">Contains the event data.</param>
        private void PastingHandler(object sender, DataObjectPastingEventArgs e)
        {
            // Paste data without a text format is always cancelled.
            if (e.DataObject.GetDataPresent(DataFormats.Text))
            {
                string text = Convert.ToString(e.DataObject.GetData(DataFormats.Text));

                // The pasted text is first checked on its own and then as part of the resulting
                // box text. Both checks must pass or the paste is cancelled.
                if (!ValidateText(text))
                {
                    e.CancelCommand();
                    return;
                }

                string textBoxText;

                if (string.IsNullOrEmpty(AssociatedObject.SelectedText))
                {
                    if (AssociatedObject.SelectionStart >= AssociatedObject.Text.Length)
                    {
                        textBoxText = AssociatedObject.Text + text;
                    }
                    else
                    {
                        textBoxText = AssociatedObject.Text.Insert(AssociatedObject.SelectionStart, text);
                    }
                }
                else
                {
                    // This guard keeps the removal inside the current text length.
                    if (AssociatedObject.SelectedText.Length > AssociatedObject.Text.Length)
                    {
                        textBoxText = AssociatedObject.Text.Remove(0, AssociatedObject.Text.Length);
                    }
                    else
                    {
                        textBoxText = AssociatedObject.Text.Remove(AssociatedObject.SelectionStart, AssociatedObject.SelectedText.Length);
                    }

                    // The pasted text goes in at SelectionStart, where the removed selection
                    // began.
                    textBoxText = textBoxText.Insert(AssociatedObject.SelectionStart, text);
                }

                if (!ValidateText(textBoxText))
                {
                    e.CancelCommand();
                    return;
                }
            }
            else
            {
                e.CancelCommand();
            }
        }

        /// <summary>
        /// Description: Validates the text with a regular expression and maximum length,
        /// if the maximum length was set.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns>
        /// Returns 'true' if the textbox text is validated (valid), otherwise 'false' (invalid).
        /// </returns>
        private bool ValidateText(string text)
        {
            // A new Regex is built on every check, so a changed RegularExpression applies from the
            // next input on. Matching ignores case. IsMatch is not anchored, so a pattern needs ^
            // and $ to constrain the whole text.
            Regex regex = new Regex(RegularExpression, RegexOptions.IgnoreCase);

            // Any MaxLength other than int.MinValue caps the length. For example, MaxLength 8
            // rejects a 9-character result.
            return regex.IsMatch(text) && (MaxLength == int.MinValue || text.Length <= MaxLength);
        }

        /// <summary>
        /// Description: Treat the selected text.
        /// Since the selected text exceeds to the index of the text.length, it corrects
        /// the length.
        /// </summary>
        /// <param name="text">The resulting text.</param>
        /// <returns>Returns 'true' if the selecttion length is greater than zero, otherwise 'false' (then text is set to 'null'.</returns>
        private bool TreatSelectedText(out string text)
        {
            text = null;

            // Without a selection this returns false and text stays null. A selection starting at
            // or past the end returns true with text null.
            if (AssociatedObject.SelectionLength > 0)
            {
                int textLength = AssociatedObject.Text.Length;

                if (AssociatedObject.SelectionStart >= textLength)
                {
                    return true;
                }

                // The selection length is clamped and written back to the box. For example, text
                // length 5, start 3 and length 4 becomes length 2.
                if (AssociatedObject.SelectionStart + AssociatedObject.SelectionLength >= textLength)
                {
                    AssociatedObject.SelectionLength = textLength - AssociatedObject.SelectionStart;
                }

                text = AssociatedObject.Text.Remove(AssociatedObject.SelectionStart, AssociatedObject.SelectionLength);

                return true;
            }

            return false;
        }
    }
}
