/*
 * Tests that ParamsDialogViewModel stores its parameters only through OkCommand. OK sets
 * DialogResult and saves the changes, which a new view model then reads back. Changes made without
 * OK never reach the next dialog.
 */
using FillBlank.ViewModel;
using System.Linq;
using Xunit;

namespace FillBlank.Tests
{
    public class ParamsDialogTests
    {
        [Fact]
        public void OkSavesTheChangedParameters()
        {
            using (new SavedSettings())
            {
                var dialog = new ParamsDialogViewModel(null);
                int top = dialog.DTop + 3;
                double size = dialog.FntFioSize + 1.5;
                // Picks a style other than the current one, so that the change is visible.
                string style = dialog.TTFstyles.First(s => s != dialog.FntDopStyle);
                bool center = !dialog.CenterChop;
                dialog.DTop = top;
                dialog.FntFioSize = size;
                dialog.FntDopStyle = style;
                dialog.CenterChop = center;

                dialog.OkCommand.Execute(null);

                Assert.True(dialog.DialogResult);
                // Reload rereads the saved settings, so the next view model sees the stored values
                // rather than values still held in memory.
                Properties.Settings.Default.Reload();
                var next = new ParamsDialogViewModel(null);
                Assert.Equal(top, next.DTop);
                Assert.Equal(size, next.FntFioSize);
                Assert.Equal(style, next.FntDopStyle);
                Assert.Equal(center, next.CenterChop);
            }
        }

        [Fact]
        public void UnsavedChangesAreNotShownByTheNextDialog()
        {
            var dialog = new ParamsDialogViewModel(null);
            int left = dialog.DLeft;
            dialog.DLeft = left + 7;

            Assert.Equal(left, new ParamsDialogViewModel(null).DLeft);
        }
    }
}
