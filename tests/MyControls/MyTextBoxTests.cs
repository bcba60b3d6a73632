/*
 * Checks the text box's own rules: text is cut to MaxLength, including when MaxLength is lowered
 * after text is set. The watermark is shown only while the box is empty. Characters outside
 * ValidChars are dropped from a paste. Each test builds a bare MyTextBox without any window.
 */
using System.Windows.Input;
using MyControls.Controls;
using QuestNotes.Tests.Start;
using Xunit;

namespace QuestNotes.Tests.MyControls
{
    public class MyTextBoxTests
    {
        [Fact]
        public void TextIsTrimmedToMaxLengthAndWatermarkFollowsText()
        {
            var box = new MyTextBox();
            Assert.Equal(1d, (double)box.GetValue(MyTextBox.WatermarkOpacityProperty));

            box.MaxLength = 5;
            box.Text = "abcdefg";
            Assert.Equal("abcde", box.Text);
            // Watermark opacity is 1 while the box is empty and 0 once it has text.
            Assert.Equal(0d, (double)box.GetValue(MyTextBox.WatermarkOpacityProperty));

            box.Text = "";
            Assert.Equal(1d, (double)box.GetValue(MyTextBox.WatermarkOpacityProperty));
        }

        [Fact]
        public void LoweringMaxLengthTrimsTextAlreadyPresent()
        {
            var box = new MyTextBox { Text = "abcdefg" };
            box.MaxLength = 3;
            Assert.Equal("abc", box.Text);
        }

        [Fact]
        public void SelectedTextSetByCodeReplacesTheSelectionAndAPasteKeepsOnlyValidChars()
        {
            var box = new MyTextBox { ValidChars = "0123456789", Text = "1234" };
            box.Select(0, 2);
            box.SelectedText = "9";
            // Selecting "12" in "1234" and setting "9" gives "9" + "34".
            Assert.Equal("934", box.Text);

            // A paste: Ctrl+V, then the text changes.
            AppRunner.KeyDown(box, Key.V, ModifierKeys.Control);
            // After Ctrl+V the next text change counts as a paste, so "a" is removed from "93a54",
            // leaving "9354".
            box.Text = "93a54";
            Assert.Equal("9354", box.Text);
        }
    }
}
