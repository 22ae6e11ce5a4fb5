/*
 * Offers two board choices and a home button. Picking either image fades out the choice panel and,
 * when that fade completes, navigates the shared window's frame to a new Board constructed with 3,
 * 3, 3 or with 20, 20, 5. The home button fades out both the panel and the page background and
 * returns to a new menu page when the background fade ends. Its background swaps between silver
 * and golden images on mouse enter and leave.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace Kółko_i_krzyżyk
{
    /// <summary>
    /// Interaction logic for OpcjeGry_Page.xaml
    /// </summary>
    public partial class OpcjeGry_Page : Page
    {
        private MainWindow mw;
        public OpcjeGry_Page(MainWindow mw)
        {
            InitializeComponent();
            this.mw = mw;
            this.Loaded += Page_Loaded;
            // The button starts with the silver image; the enter and leave handlers assign a fresh
            // brush each time rather than editing this one.
            ImageBrush gb = new ImageBrush();
            gb.ImageSource = new BitmapImage(new Uri(@"../../Images/other/home_silver.png", UriKind.Relative));
            GoBack.Background = gb;
            GoBack.Click += GoHome;
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            Storyboard sbWybor = this.Resources["sbWyborFadeInAnimation"] as Storyboard;
            sbWybor.Begin(this.WyborMenu);
        }

        private void ThreexthreeImage_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Storyboard sbWybor = this.Resources["sbWyborFadeOutAnimation"] as Storyboard;
            // This is the same detach-then-attach pattern as the menu: the fade-out storyboard is
            // shared by both choices, so only the board picked last is created when it completes.
            sbWybor.Completed -= PrzejscieNaBoardthreexthree;
            sbWybor.Completed -= PrzejscieNaBoardtwentyxtwenty;
            sbWybor.Completed += PrzejscieNaBoardthreexthree;
            sbWybor.Begin(this.WyborMenu);
        }

        private void TwentyxtwentyImage_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Storyboard sbWybor = this.Resources["sbWyborFadeOutAnimation"] as Storyboard;
            sbWybor.Completed -= PrzejscieNaBoardthreexthree;
            sbWybor.Completed -= PrzejscieNaBoardtwentyxtwenty;
            sbWybor.Completed += PrzejscieNaBoardtwentyxtwenty;
            sbWybor.Begin(this.WyborMenu);
        }

        private void PrzejscieNaBoardtwentyxtwenty(object sender, EventArgs e)
        {
            mw.MainFrame.Navigate(new Board(20, 20, 5, mw));
        }

        private void PrzejscieNaBoardthreexthree(object sender, EventArgs e)
        {
            mw.MainFrame.Navigate(new Board(3, 3, 3, mw));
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
            Storyboard sbWybor = this.Resources["sbWyborFadeOutAnimation"] as Storyboard;
            Storyboard sbTlo = this.Resources["sbTloFadeOutAnimation"] as Storyboard;
            // Navigation waits on the background storyboard, not the panel one. Both are started
            // together, and the page changes when sbTlo raises Completed.
            sbTlo.Completed -= PrzejscieNaMenu_Page;
            sbTlo.Completed += PrzejscieNaMenu_Page;
            sbWybor.Begin(this.WyborMenu);
            sbTlo.Begin(this.PageOpcje);
        }

        private void PrzejscieNaMenu_Page(object sender, EventArgs e)
        {
            mw.MainFrame.Navigate(new Menu_Page(mw));
        }
    }
}
