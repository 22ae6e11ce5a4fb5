/*
 * Shows the main menu: on load it fades in the background and the options panel, and it leaves
 * either by shutting the application down or by fading the options out. Once that fade completes,
 * it navigates the shared window's frame to the game options page or the program description page.
 * Both click handlers share one fade-out storyboard from the page resources, so each detaches both
 * navigation callbacks before attaching its own.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace Kółko_i_krzyżyk
{
    /// <summary>
    /// Interaction logic for Menu_Page.xaml
    /// </summary>
    public partial class Menu_Page : Page
    {
        /// <summary>
        /// Window whose MainFrame hosts the pages; it is handed on to each page navigated to from
        /// here.
        /// </summary>
        private MainWindow mw;
        public Menu_Page(MainWindow mw)
        {
            InitializeComponent();
            this.mw = mw;
            this.Loaded += Page_Loaded;
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            Storyboard sbTlo = this.Resources["sbTloFadeInAnimation"] as Storyboard;
            Storyboard sbMenu = this.Resources["sbMenuFadeInAnimation"] as Storyboard;
            sbTlo.Begin(PageMenu);
            sbMenu.Begin(OpcjeMenu);
        }

        private void RozpoczecieImage_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Storyboard sbMenu = this.Resources["sbMenuFadeOutAnimation"] as Storyboard;
            // Removing both handlers first means that a repeated click, or a click on the other
            // option, leaves only the chosen navigation attached to Completed. Without it, one
            // fade would navigate once for every earlier click.
            sbMenu.Completed -= PrzejscieNaOpcjeGry_Page;
            sbMenu.Completed -= PrzejscieNaOProgramie_Page;
            sbMenu.Completed += PrzejscieNaOpcjeGry_Page;
            sbMenu.Begin(OpcjeMenu);
        }

        private void Opis_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Storyboard sbMenu = this.Resources["sbMenuFadeOutAnimation"] as Storyboard;
            sbMenu.Completed -= PrzejscieNaOpcjeGry_Page;
            sbMenu.Completed -= PrzejscieNaOProgramie_Page;
            sbMenu.Completed += PrzejscieNaOProgramie_Page;
            sbMenu.Begin(OpcjeMenu);
        }

        private void PrzejscieNaOProgramie_Page(object sender,EventArgs e)
        {
            mw.MainFrame.Navigate(new OProgramie_Page(mw));
        }

        private void WyjscieImage_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Application.Current.Shutdown();
        }

        private void PrzejscieNaOpcjeGry_Page(object sender,EventArgs e)
        {
            mw.MainFrame.Navigate(new OpcjeGry_Page(mw));
        }
    }
}
