/*
 * Code-behind of the parameters window, which only loads its XAML.
 */
using System.Windows;

namespace FillBlank
{
    public partial class ParamsDialog : Window
    {
        public ParamsDialog()
        {
            InitializeComponent();
        }
    }
}
