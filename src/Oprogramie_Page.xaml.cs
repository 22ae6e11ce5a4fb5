/*
 * Shows the program description page, fading its main grid in on load. A home button, whose
 * background swaps between silver and golden images as the mouse enters and leaves, fades out both
 * the grid and the page background. Once the background fade completes, it navigates the shared
 * window's frame to a new menu page.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace Kółko_i_krzyżyk
{
    /// <summary>
    /// Interaction logic for Oprogramie_Page.xaml
    /// </summary>
    public partial class OProgramie_Page : Page
    {
        private MainWindow mw;
        public OProgramie_Page(MainWindow mw)
        {
            InitializeComponent();
            this.mw = mw;
            this.Loaded += Page_Loaded;
            // This is the initial silver look; the mouse handlers replace the brush rather than
            // changing it.
            ImageBrush gb = new ImageBrush();
            gb.ImageSource = new BitmapImage(new Uri(@"../../Images/other/home_silver.png",UriKind.Relative));
            GoBack.Background = gb;
            GoBack.Click += GoHome;
        }

        private void Page_Loaded(object sender,RoutedEventArgs e)
        {
            Storyboard sbOpis = this.Resources["sbOpisFadeInAnimation"] as Storyboard;
            sbOpis.Begin(this.MainGrid);
        }

        private void GoBack_MouseEnter(object sender, EventArgs e)
        {
            ImageBrush gb = new ImageBrush();
            gb.ImageSource = new BitmapImage(new Uri(@"../../Images/other/home_golden.png", UriKind.Relative));
            GoBack.Background = gb;
        }

        private void GoBack_MouseLeave(object sender, EventArgs e)
        {
            ImageBrush gb = new ImageBrush();
            gb.ImageSource = new BitmapImage(new Uri(@"../../Images/other/home_silver.png", UriKind.Relative));
            GoBack.Background = gb;
        }

        private void GoHome(object sender, EventArgs e)
        {
            Storyboard sbOpis = this.Resources["sbOpisFadeOutAnimation"] as Storyboard;
            Storyboard sbTlo = this.Resources["sbTloFadeOutAnimation"] as Storyboard;
            // Removing before adding keeps a single navigation handler on the background
            // storyboard even when the home button is clicked again before the fade ends.
            sbTlo.Completed -= PrzejscieNaMenu_Page;
            sbTlo.Completed += PrzejscieNaMenu_Page;
            sbOpis.Begin(this.MainGrid);
            sbTlo.Begin(this.PageOpis);
        }

        private void PrzejscieNaMenu_Page(object sender, EventArgs e)
        {
            mw.MainFrame.Navigate(new Menu_Page(mw));
        }
    }
}
