/*
 * Plays a fade-in-and-out storyboard on the welcome label when the page loads and, once it
 * completes, navigates the shared window's frame to a new title page, which in turn leads to the
 * menu.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Kółko_i_krzyżyk
{
    /// <summary>
    /// Interaction logic for Welcome_Page.xaml
    /// </summary>
    public partial class Welcome_Page : Page
    {
        private MainWindow mw;
        public Welcome_Page(MainWindow mw)
        {
            InitializeComponent();
            this.mw = mw;
            this.Loaded += Page_Loaded;
        }

        private void Page_Loaded(object sender,RoutedEventArgs e)
        {
            Storyboard sbWitaj = Resources["sbWitajFadeInAndOutAnimation"] as Storyboard;
            sbWitaj.Completed += PrzejscieNaTitle_Page;
            sbWitaj.Begin(this.WitajLabel);
        }

        private void PrzejscieNaTitle_Page(object sender, EventArgs e)
        {
            mw.MainFrame.Navigate(new Title_Page(mw));
        }
    }
}
