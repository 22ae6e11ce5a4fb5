using System.Windows;

namespace Kółko_i_krzyżyk
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            // Every page takes this window and moves on through its MainFrame.
            MainFrame.Navigate(new Welcome_Page(this));
        }
    }
}
