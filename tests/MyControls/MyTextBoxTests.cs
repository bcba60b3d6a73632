using MyControls.Controls;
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
    }
}
