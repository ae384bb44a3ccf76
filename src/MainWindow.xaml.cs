/*
 * Code-behind of the main window, which only loads its XAML.
 */
using System.Windows;

namespace FillBlank
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
