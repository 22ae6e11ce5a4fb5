using System.Windows;

namespace Kółko_i_krzyżyk
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
