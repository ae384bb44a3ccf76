/*
 * Code-behind of the help window, which only loads its XAML.
 */
using System.Windows;

namespace FillBlank
{
    public partial class HelpDialog : Window
    {
        public HelpDialog()
        {
            InitializeComponent();
        }
    }
}
