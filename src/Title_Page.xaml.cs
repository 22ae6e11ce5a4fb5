/*
 * Plays one resource storyboard on the title label and on the name label, then navigates the
 * shared window's frame to a new menu page when it completes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Kółko_i_krzyżyk
{
    /// <summary>
    /// Interaction logic for Title_Page.xaml
    /// </summary>
    public partial class Title_Page : Page
    {
        private MainWindow mw;
        public Title_Page(MainWindow mw)
        {
            InitializeComponent();
            this.mw = mw;
            this.Loaded += Page_Loaded;
        }

        private void Page_Loaded(object sender,RoutedEventArgs e)
        {
            Storyboard sbTytułiNazwisko = Resources["sbTytułiNazwiskoFadeInAndOutAnimation"] as Storyboard;
            // The handler is attached before Begin so that the navigation cannot miss the
            // storyboard's completion.
            sbTytułiNazwisko.Completed += PrzejscieNaMenu_Page;
            sbTytułiNazwisko.Begin(this.TytułLabel);
            sbTytułiNazwisko.Begin(this.NazwiskoLabel);
        }

        private void PrzejscieNaMenu_Page(object sender, EventArgs e)
        {
            mw.MainFrame.Navigate(new Menu_Page(mw));
        }
    }
}
