/*
 * Runs one game of noughts and crosses on a WPF page. The constructor stores the board size and
 * the winning run length, sets the button images and calls DrawBoard, which fills GameGrid with
 * one Button per cell and wires each one to HandleMove. A click in HandleMove puts an O or X on an
 * empty cell: it paints an image that fits the cell's edge position, stores the mark in Content,
 * flips the shared player field, raises the move count klik and calls CheckForWinner.
 * CheckForWinner counts the run through that cell in four directions. On a win it plays the cup
 * storyboards and clears warunek_content to block more moves; otherwise it shows a draw or swaps
 * the turn images. The home and replay buttons play fade-out storyboards, and their Completed
 * handlers navigate MainWindow's frame to the menu or to a fresh Board.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;

namespace Kółko_i_krzyżyk
{
    /// <summary>
    /// Interaction logic for Board.xaml
    /// </summary>
    public partial class Board : Page
    {
        /// <summary>
        /// Na jakiej planszy jestesmy ( plansza 3x3 lub 20x20 )
        /// </summary>
        MainWindow mw;
        /// <summary>
        /// Number of grid columns, and in DrawBoard also the number of rows, because each outer
        /// iteration adds one ColumnDefinition and one RowDefinition. Every bounds test in
        /// CheckForWinner compares both rows and columns against BoardWidth - 1.
        /// </summary>
        int BoardWidth;
        /// <summary>
        /// Number of buttons DrawBoard places in each column. DrawBoard and HandleMove test column
        /// indices against BoardHeight - 1 when they pick edge images. Both boards built by Reset
        /// pass equal width and height.
        /// </summary>
        int BoardHeight;
        /// <summary>
        /// Length of run that wins, compared with run_length in CheckForWinner. Reset also reads it
        /// to rebuild the same kind of game: 3 means the 3x3 board, and any other value means the
        /// 20x20 board with five in a row.
        /// </summary>
        int BoardCondition;
        /// <summary>
        /// Rises only after a mark is actually placed, so clicks on taken cells or after the game
        /// ends are not counted. When it equals BoardWidth * BoardHeight (9 on 3x3, 400 on 20x20)
        /// and the last move did not win, CheckForWinner declares a draw.
        /// </summary>
        int klik; //za każdym razem podczas robienia ruchu
        /// <summary>
        /// Cleared by CheckForWinner on a win or a full board. HandleMove skips every move while it
        /// is false, so the board stays frozen until a new Board page replaces this one.
        /// </summary>
        bool warunek_content = true; //czy można jeszcze wykonać ruch

        // zmienna dot. tego jak zostanie poruszone X albo O
        enum Player
        {
            CIRCLE,
            CROSS
        }
        /// <summary>
        /// The mark the next accepted click places. The constructor never sets it, so it starts at
        /// CIRCLE, the enum's first member and default value, and the first mark on a new board is
        /// an O. HandleMove flips it after each placed mark.
        /// </summary>
        Player player;

        /// <summary>
        /// x, y and z become BoardWidth, BoardHeight and BoardCondition. mw is kept so the
        /// navigation handlers can reach MainWindow's MainFrame. These assignments must come before
        /// DrawBoard at the end, because DrawBoard reads the sizes to build the grid.
        /// </summary>
        public Board(int x,int y,int z,MainWindow mw)
        {
            // Must run before anything else here: it creates GoBack, OdNowa, the turn images and
            // GameGrid, which the following lines and DrawBoard use.
            InitializeComponent(); //tutaj inicjalizacja wszystkiego ( wszystkie delcaracje w Board.xaml )
            this.mw = mw;
            BoardWidth = x;
            BoardHeight = y;
            BoardCondition = z;
            //przypisanie przycisków powrotu do menu i odnowy przycisku
            ImageBrush sth = new ImageBrush(); //brush image
            // The home button starts with its silver image. GoBack_MouseEnter and
            // GoBack_MouseLeave swap it between golden and silver.
            sth.ImageSource = new BitmapImage(new Uri("../../Images/other/home_silver.png", UriKind.Relative));
            GoBack.Background = sth;
            ImageBrush sth1 = new ImageBrush(); // brush image
            sth1.ImageSource = new BitmapImage(new Uri("../../Images/other/OdNowa_silver.png", UriKind.Relative));
            OdNowa.Background = sth1;
            // A click on OdNowa plays the board fade-out, and once that storyboard completes,
            // Reset builds a new board of the same kind.
            OdNowa.Click += OdNowa_reset;
            //☺ obrazki do tury
            Tura_Image_X.Source = new BitmapImage(new Uri("../Images/LabelButtons/golden/X_golden.png", UriKind.Relative));
            Tura_Image_O.Source = new BitmapImage(new Uri("../Images/LabelButtons/silver/O_silver.png", UriKind.Relative));

            // dodaj event do GoBack przycisków , czyli przejście do nastepnej strony ( w sumie tylko powróc do poprzedniej planszy )
            GoBack.Click += GoHome;

            // Called last because it needs all three size fields and adds its buttons to GameGrid,
            // which InitializeComponent created.
            DrawBoard(); //rysujemy plansze

        }

        /// <summary>
        ///  Animacje dla GoHome i Odnowa
        /// </summary>

        private void GoBack_MouseEnter(object sender, EventArgs e)
        {
            // Builds a new ImageBrush and BitmapImage on every call instead of keeping them, and
            // swaps the home button to its golden image.
            ImageBrush sth = new ImageBrush(); 
            sth.ImageSource = new BitmapImage(new Uri("../../Images/other/home_golden.png", UriKind.Relative));
            GoBack.Background = sth;
        }

        /// <summary>
        /// Puts back the silver home image that the constructor set, undoing GoBack_MouseEnter.
        /// </summary>
        private void GoBack_MouseLeave(object sender, EventArgs e)
        {
            ImageBrush sth = new ImageBrush(); 
            sth.ImageSource = new BitmapImage(new Uri("../../Images/other/home_silver.png", UriKind.Relative));
            GoBack.Background = sth;
        }

        /// <summary>
        /// Golden replay image, the hover counterpart of the silver one set in the constructor.
        /// </summary>
        private void OdNowa_MouseEnter(object sender, EventArgs e)
        {
            ImageBrush sth = new ImageBrush(); 
            sth.ImageSource = new BitmapImage(new Uri("../../Images/other/OdNowa_golden.png", UriKind.Relative));
            OdNowa.Background = sth;
        }

        /// <summary>
        /// Restores the constructor's silver replay image.
        /// </summary>
        private void OdNowa_MouseLeave(object sender, EventArgs e)
        {
            ImageBrush sth = new ImageBrush(); 
            sth.ImageSource = new BitmapImage(new Uri("../../Images/other/OdNowa_silver.png", UriKind.Relative));
            OdNowa.Background = sth;
        }

        /// <summary>
        /// Przypisanie zdarzeń do przycisków ( forward i replay )
        /// </summary>
        #region do guzików
        private void GoHome(object sender,EventArgs e)
        {
            // Each storyboard is looked up by key in the page's Resources and cast with as, which
            // yields null if the key holds no Storyboard.
            Storyboard sb = this.Resources["sbBoardFadeOutAnimation"] as Storyboard;
            Storyboard sb1 = this.Resources["sbTloFadeOutAnimation"] as Storyboard;
            // The handler of an earlier click is taken off first, so clicking again during the
            // fade navigates only once.
            sb1.Completed -= PrzejscieNaMenu_Page;
            sb1.Completed += PrzejscieNaMenu_Page;
            // The board storyboard runs on MainGrid and the other one on PageBoard. Navigation is
            // tied only to the PageBoard storyboard's Completed event, so the menu appears when
            // that one ends.
            sb.Begin(MainGrid);
            sb1.Begin(PageBoard);
        }

        private void OdNowa_reset(object sender,EventArgs e )
        {
            // Reset hangs on the board storyboard's own Completed event, so the fresh board is
            // built when the MainGrid animation ends. The -= before += keeps a single Reset
            // subscription on this shared resource however often replay is clicked.
            Storyboard sb = this.Resources["sbBoardFadeOutAnimation"] as Storyboard; 
            sb.Completed -= Reset;
            sb.Completed += Reset;
            sb.Begin(MainGrid);
        }
        #endregion

        /// <summary> 
        /// metody potrzebne do animacji i rzeczywiszciego przejscia na strony resetu planszy i meni strony 
        /// </summary>
        #region animacja na wyjsciu
        private void Reset(object sender,EventArgs e )
        {
            // Picks the board by win length, not by stored size. A board with BoardCondition 3
            // becomes a new 3x3 board needing three in a row. Any other value, such as 5, becomes
            // a new 20x20 board needing five. The new page has fresh fields, so klik, player and
            // warunek_content all start over.
            if (BoardCondition == 3)
            {
                mw.MainFrame.Navigate(new Board(3, 3, 3, mw));
            } 
            else
            {
                mw.MainFrame.Navigate(new Board(20,20,5,mw));
            }
        }

        private void PrzejscieNaMenu_Page(object sender , EventArgs e)
        {
            // A new Menu_Page is created on each trip to the menu and is given the same MainWindow
            // reference.
            mw.MainFrame.Navigate(new Menu_Page(mw));
        }

        #endregion  

        #region do rysowania
        /// <summary>
        /// Builds the grid column by column. The outer loop over i adds one column and one row
        /// definition, so after the loop there are BoardWidth of each. The inner loop puts one
        /// Button in each row j of column i. Each button gets HandleMove and an empty-cell image
        /// chosen by its position, so corners and edges get their own images and inner cells a
        /// center image.
        /// </summary>
        private void DrawBoard()
        {
            for (int i = 0; i < BoardWidth; i++)
            {
                // Row definitions are added in this outer column loop, so the row count follows
                // BoardWidth.
                GameGrid.ColumnDefinitions.Add(new ColumnDefinition()); //rysujemy kolumny
                GameGrid.RowDefinitions.Add(new RowDefinition()); //rysujemy wiersze

                for (int j = 0; j < BoardHeight; j++)
                {
                    // Buttons start with null Content. HandleMove treats null as an empty cell and
                    // refuses any button whose Content is already set.
                    Button btn = new Button();
                    btn.Click += HandleMove;
                    // Column is i and row is j. HandleMove and CheckForWinner read these attached
                    // values back to know where a click landed and to find neighbouring cells.
                    Grid.SetColumn(btn, i);
                    Grid.SetRow(btn, j);
                    GameGrid.Children.Add(btn);

                    // jakie background sides przyporządkować klatką ( przyciskom w grupie )
                    ImageBrush sth = new ImageBrush();
                    //górny lewy róg
                    if (i == 0 && j == 0)
                    {
                        sth.ImageSource = new BitmapImage(new Uri("../../Images/Board_Backgrounds/empty_left_up_corner.png", UriKind.Relative));
                        btn.Background = sth;
                    }
                    //lewy
                    if (i == 0 && j > 0 && j < BoardWidth - 1)
                    {
                        // First column, rows strictly between the top and the bottom. On 20x20
                        // that is j from 1 to 18.
                        sth.ImageSource = new BitmapImage(new Uri("../../Images/Board_Backgrounds/empty_left.png", UriKind.Relative));
                        btn.Background = sth; 
                    }
                    //dolny lewy róg
                    if (i == 0 && j == BoardWidth - 1)
                    {
                        sth.ImageSource = new BitmapImage(new Uri("../../Images/Board_Backgrounds/empty_left_down_corner.png", UriKind.Relative));
                        btn.Background = sth;
                    }

                    // Middle columns, 1 to BoardHeight - 2. The row tests inside pick the top
                    // edge, the center or the bottom edge. On 20x20, column 5, row 19 gets the
                    // bottom-edge image.
                    if (i > 0 && i < BoardHeight - 1)
                    {
                        //górny
                        if (j == 0)
                        {
                            sth.ImageSource = new BitmapImage(new Uri("../../Images/Board_Backgrounds/empty_up.png", UriKind.Relative));
                            btn.Background = sth;
                        }
                        //środek
                        if (j > 0 && j < BoardWidth - 1)
                        {
                            sth.ImageSource = new BitmapImage(new Uri("../../Images/Board_Backgrounds/empty_center.png", UriKind.Relative));
                            btn.Background = sth;
                        }
                        //dolny
                        if (j == BoardWidth - 1)
                        {
                            sth.ImageSource = new BitmapImage(new Uri("../../Images/Board_Backgrounds/empty_down.png", UriKind.Relative));
                            btn.Background = sth;
                        }
                    }

                    // Last column, found with BoardHeight - 1, gets the right-side images: up
                    // corner, side or down corner by row.
                    if (i == BoardHeight - 1)
                    {
                        //górny prawy róg
                        if (j == 0)
                        {
                            sth.ImageSource = new BitmapImage(new Uri("../../Images/Board_Backgrounds/empty_right_up_corner.png", UriKind.Relative));
                            btn.Background = sth;
                        }
                        //prawy
                        if (j > 0 && j < BoardWidth - 1)
                        {
                            sth.ImageSource = new BitmapImage(new Uri("../../Images/Board_Backgrounds/empty_right.png", UriKind.Relative));
                            btn.Background = sth;
                        }
                        //prawy dolny róg
                        if (j == BoardWidth - 1)
                        {
                            sth.ImageSource = new BitmapImage(new Uri("../../Images/Board_Backgrounds/empty_right_down_corner.png", UriKind.Relative));
                            btn.Background = sth;
                        }
                    }
                }
            }
        }

        #endregion

        //metoda do znaku na klatkę ( do robienia ruchu pod klatkę )
        private void HandleMove(object sender, RoutedEventArgs e)
        {
            // Places the current player's mark on the clicked cell, but only while the game is
            // running and the cell is empty. It picks an O or X image for the cell's edge
            // position, stores the mark as Content, passes the turn, counts the move and lets
            // CheckForWinner judge the board.
            Button btn = sender as Button; //zamiana obu obiektów z eventu
            // The mark is kept as text in Content for the win check, but hidden with a transparent
            // foreground so that only the background image shows it. This runs before the
            // game-over and occupied checks, so it also applies to clicks that place nothing.
            btn.Foreground = Brushes.Transparent; //tekst jest przeźroczysty
            int col = Grid.GetColumn(btn); //bierzemy index z kolumny(to nasze x)
            int ro = Grid.GetRow(btn); //bierzemy index z wiersza( to nasze y)

            // Once a win or a draw has cleared warunek_content, the whole move is skipped, so klik
            // and player stay as they were.
            if (warunek_content == true)
            {

                if (player == Player.CIRCLE)
                {

                    // A cell whose Content is set already holds a mark. Returning here leaves the
                    // turn with the same player, so clicking a taken cell costs nothing.
                    if (btn.Content != null)
                        return;

                    // This brush is assigned only in the up-left corner branch; the other branches
                    // make their own.
                    ImageBrush O = new ImageBrush();
                    // The position tests match DrawBoard's, with ro as the row and col as the
                    // column: ro is tested against BoardWidth - 1 and col against BoardHeight - 1,
                    // choosing one of nine O images. Example on 3x3: a click at col 2, ro 0
                    // matches only the col == BoardHeight - 1, ro == 0 branch and gets the
                    // right-up corner O.
                    if ((col == 0 ) && (ro == 0))
                    {
                        // Finds the first GameGrid child whose attached row and column equal this
                        // cell's and casts it to Button, so btn points at the cell being marked.
                        btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro && Grid.GetColumn(i) == col).First() as Button;
                        O.ImageSource = new BitmapImage(new Uri("../../Images/Board_Backgrounds/O_left_up_corner.png", UriKind.Relative));
                        btn.Background = O;
                    }
                    if ((col == 0) && ( ro > 0 && ro < (BoardWidth - 1)))
                    {
                        btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro && Grid.GetColumn(i) == col).First() as Button;
                        ImageBrush sth = new ImageBrush();
                        sth.ImageSource = new BitmapImage(new Uri("../../Images/Board_Backgrounds/O_left.png", UriKind.Relative));
                        btn.Background = sth;
                    }
                    if ((col == 0)&&(ro == BoardWidth - 1))
                    {
                        btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro && Grid.GetColumn(i) == col).First() as Button;
                        ImageBrush sth = new ImageBrush();
                        sth.ImageSource = new BitmapImage(new Uri("../../Images/Board_Backgrounds/O_left_down_corner.png", UriKind.Relative));
                        btn.Background = sth;
                    }
                    // Middle columns, which on 20x20 means col 1 to 18. Each gets a top, center or
                    // bottom O image chosen by ro.
                    if (col > 0 && col < (BoardHeight - 1))
                    {
                        if (ro == 0)
                        {
                            btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro && Grid.GetColumn(i) == col).First() as Button;
                            ImageBrush sth = new ImageBrush();
                            sth.ImageSource = new BitmapImage(new Uri("../../Images/Board_Backgrounds/O_up.png", UriKind.Relative));
                            btn.Background = sth;
                        }
                        if (ro > 0 && ro < (BoardWidth - 1))
                        {
                            btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro && Grid.GetColumn(i) == col).First() as Button;
                            ImageBrush sth = new ImageBrush();
                            sth.ImageSource = new BitmapImage(new Uri("../../Images/Board_Backgrounds/O_center.png", UriKind.Relative));
                            btn.Background = sth;
                        }
                        if (ro == BoardWidth - 1)
                        {
                            btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro && Grid.GetColumn(i) == col).First() as Button;
                            ImageBrush sth = new ImageBrush();
                            sth.ImageSource = new BitmapImage(new Uri("../../Images/Board_Backgrounds/O_down.png", UriKind.Relative));
                            btn.Background = sth;
                        }
                    }
                    // Last column, col 2 on 3x3, with up-corner, side or down-corner O images
                    // chosen by ro.
                    if (col == BoardHeight - 1)
                    {
                        if (ro == 0)
                        {
                            btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro && Grid.GetColumn(i) == col).First() as Button;
                            ImageBrush sth = new ImageBrush();
                            sth.ImageSource = new BitmapImage(new Uri("../../Images/Board_Backgrounds/O_right_up_corner.png", UriKind.Relative));
                            btn.Background = sth;
                        }
                        if (ro > 0 && ro < (BoardWidth - 1))
                        {
                            btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro && Grid.GetColumn(i) == col).First() as Button;
                            ImageBrush sth = new ImageBrush();
                            sth.ImageSource = new BitmapImage(new Uri("../../Images/Board_Backgrounds/O_right.png", UriKind.Relative));
                            btn.Background = sth;
                        }
                        if (ro == BoardWidth - 1)
                        {
                            btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro && Grid.GetColumn(i) == col).First() as Button;
                            ImageBrush sth = new ImageBrush();
                            sth.ImageSource = new BitmapImage(new Uri("../../Images/Board_Backgrounds/O_right_down_corner.png", UriKind.Relative));
                            btn.Background = sth;
                        }
                    }

                    // The mark string is what CheckForWinner compares. Switching to CROSS here
                    // means the next accepted click places an X.
                    btn.Content = "O";
                    player = Player.CROSS;
                }
                else //player is Cross
                {
                    if (btn.Content != null)
                        return;

                    // The X branch mirrors the O branch cell for cell, with X images and the "X"
                    // mark instead.
                    ImageBrush X = new ImageBrush();
                    if (col == 0 && (ro == 0))
                    {
                        btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro && Grid.GetColumn(i) == col).First() as Button;
                        X.ImageSource = new BitmapImage(new Uri("../../Images/Board_Backgrounds/X_left_up_corner.png", UriKind.Relative));
                        btn.Background = X;
                    }
                    if (col == 0 && (ro > 0 && ro < (BoardWidth - 1)))
                    {
                        btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro && Grid.GetColumn(i) == col).First() as Button;
                        ImageBrush sth = new ImageBrush();
                        sth.ImageSource = new BitmapImage(new Uri("../../Images/Board_Backgrounds/X_left.png", UriKind.Relative));
                        btn.Background = sth;
                    }
                    if (col == 0 && ro == (BoardWidth - 1))
                    {
                        btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro && Grid.GetColumn(i) == col).First() as Button;
                        ImageBrush sth = new ImageBrush();
                        sth.ImageSource = new BitmapImage(new Uri("../../Images/Board_Backgrounds/X_left_down_corner.png", UriKind.Relative));
                        btn.Background = sth;
                    }
                    // Middle columns for X, using the same ranges as the O branch.
                    if (col > 0 && col < (BoardHeight - 1))
                    {
                        if (ro == 0)
                        {
                            btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro && Grid.GetColumn(i) == col).First() as Button;
                            ImageBrush sth = new ImageBrush();
                            sth.ImageSource = new BitmapImage(new Uri("../../Images/Board_Backgrounds/X_up.png", UriKind.Relative));
                            btn.Background = sth;
                        }
                        if (ro > 0 && ro < (BoardWidth - 1))
                        {
                            btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro && Grid.GetColumn(i) == col).First() as Button;
                            ImageBrush sth = new ImageBrush();
                            sth.ImageSource = new BitmapImage(new Uri("../../Images/Board_Backgrounds/X_center.png", UriKind.Relative));
                            btn.Background = sth;
                        }
                        if (ro == BoardWidth - 1)
                        {
                            btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro && Grid.GetColumn(i) == col).First() as Button;
                            ImageBrush sth = new ImageBrush();
                            sth.ImageSource = new BitmapImage(new Uri("../../Images/Board_Backgrounds/X_down.png", UriKind.Relative));
                            btn.Background = sth;
                        }
                    }
                    if (col == BoardHeight - 1)
                    {
                        if (ro == 0)
                        {
                            btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro && Grid.GetColumn(i) == col).First() as Button;
                            ImageBrush sth = new ImageBrush();
                            sth.ImageSource = new BitmapImage(new Uri("../../Images/Board_Backgrounds/X_right_up_corner.png", UriKind.Relative));
                            btn.Background = sth;
                        }
                        if (ro > 0 && ro < (BoardWidth - 1))
                        {
                            btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro && Grid.GetColumn(i) == col).First() as Button;
                            ImageBrush sth = new ImageBrush();
                            sth.ImageSource = new BitmapImage(new Uri("../../Images/Board_Backgrounds/X_right.png", UriKind.Relative));
                            btn.Background = sth;
                        }
                        if (ro == BoardWidth - 1)
                        {
                            btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro && Grid.GetColumn(i) == col).First() as Button;
                            ImageBrush sth = new ImageBrush();
                            sth.ImageSource = new BitmapImage(new Uri("../../Images/Board_Backgrounds/X_right_down_corner.png", UriKind.Relative));
                            btn.Background = sth;
                        }
                    }

                    // Player goes back to CIRCLE, so marks alternate O, X, O and so on from the
                    // start of the game.
                    btn.Content = "X";
                    player = Player.CIRCLE;
                }

                // klik is raised before CheckForWinner, so a move that fills the last cell is
                // already counted when the draw test runs.
                klik++;
                // btn is the button found by the position lookup. CheckForWinner uses its row and
                // column as the centre of all four scans.
                CheckForWinner(btn);
            }

        }


        /// <summary>
        /// Counts a line through the button that was just played, one direction pair at a time:
        /// horizontal, vertical, down-right with up-left, then down-left with up-right. run_length
        /// starts at 1 for the played cell itself. It goes up by one for each matching neighbour,
        /// first walking forward until a mismatch or the edge, then walking backward from the cell.
        /// A win is run_length reaching BoardCondition (3 or 5).
        /// </summary>
        private void CheckForWinner(Button button)
        {
            // The new mark's column and row are the centre of every scan. Each direction steps
            // away from them by offset.
            int col = Grid.GetColumn(button); //bierzemy index z kolumny(to nasze x)
            int ro = Grid.GetRow(button); //bierzemy index z wiersza( to nasze y)

            // offset and run_length are shared by all four scans. Each scan resets them to 1 when
            // it ends, so the next direction starts counting from the played cell again.
            int offset = 1;
            int run_length = 1;
            // Loop guard for the horizontal scan. It becomes false when that scan ends on a
            // mismatch, at an edge, or with a win.
            bool scan_horizontal = true;
            // scan_backward drives the backward half of each scan and is set back to true before
            // the next one. Setting every flag false on a win stops all the remaining scans.
            bool scan_backward = true , scan_vertical = true, scan_diagonal_down_right = true, scan_diagonal_down_left = true;
            // Hold the coordinate about to be visited, used only to test it against 0 and
            // BoardWidth - 1 before the cell is looked up.
            int out_col, out_ro;
            // Set when a step would leave the board and shared by the forward and backward walks.
            // It is set back to false between scans and at the start of the diagonal backward-only
            // branches, so within the horizontal and vertical scans it stays true once set.
            bool out_of_border = false;
            // Stays true unless some scan finds a win. It lets the draw and turn-image code at the
            // end run only when this move did not win.
            bool pat = true;

            //flaga do remisa
            while (scan_horizontal) //0 - right , 1 - left , 2 - down , 3 - up , 4 - right_down , 5 - left_down , 6 - left_up , 7 - right_up 
            { // sprawdzanie dla 0,1 kierunków

                // Forward walk to the right, looking at col + 1, col + 2 and so on. Example on 3x3
                // with the new mark at col 0: col 1 and then col 2 are looked at.
                out_col = col + offset; 
                // col + offset only grows here, so in practice only the right edge stops this
                // walk.
                if (out_col < 0 || out_col > BoardWidth - 1)
                {
                    out_of_border = true;
                }

                if (out_of_border != true)
                {
                    //poziom - prawo
                    Button btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro && Grid.GetColumn(i) == (col + offset)).First() as Button;
                    // Content is typed object, so == compares references. Each mark comes from the
                    // literal "O" or "X", and identical string literals share one instance, so two
                    // cells with the same mark match. An empty neighbour's null matches neither
                    // mark.
                    if (button.Content == btn.Content)
                    {
                        // Count the matching neighbour and move one step further out.
                        run_length++;
                        offset = offset + 1;
                        // run_length == BoardCondition, not >=. Counting stops the moment the run
                        // length is reached, so a longer run still wins exactly once.
                        if (run_length == BoardCondition)
                        {
                            // A win clears every scan flag so no later scan loop runs, clears pat
                            // to skip the draw code, and clears warunek_content so HandleMove
                            // ignores further clicks.
                            scan_horizontal = false;
                            scan_diagonal_down_left = false;
                            scan_vertical = false;
                            scan_diagonal_down_right = false;
                            pat = false;
                            warunek_content = false;
                            // btn is a cell of the winning run, so its mark names the winner. For
                            // "X" the cup fade-out plays on the X cup image and the winner-cup
                            // fade-in on the X winner image; anything else uses the O images.
                            if (btn.Content == "X")
                            {
                                Storyboard sb = this.Resources["sbCupFadeOutAnimation"] as Storyboard;
                                sb.Begin(Victory_Image_X);
                                Storyboard sb1 = this.Resources["sbWinnerCupFadeInAnimation"] as Storyboard;
                                sb1.Begin(Victory_Winner_Image_X);
                            }
                            else // O win
                            {
                                Storyboard sb = this.Resources["sbCupFadeOutAnimation"] as Storyboard;
                                sb.Begin(Victory_Image_O);
                                Storyboard sb1 = this.Resources["sbWinnerCupFadeInAnimation"] as Storyboard;
                                sb1.Begin(Victory_Winner_Image_O);
                            }

                        }
                    }
                    else
                    {
                        // The forward walk hit a different mark. Counting now continues from the
                        // played cell in the opposite direction, keeping run_length. For example,
                        // with X at columns 2, 3 and 4, playing column 3 counts column 4
                        // (run_length=2), then turns back and counts column 2 (run_length=3).
                        offset = 1;
                        // Runs only after the forward walk has met a different mark. Each step is
                        // checked against the board. The walk ends on the first mismatch or at the
                        // left edge, and then offset and run_length go back to 1 for the vertical
                        // scan.
                        while (scan_backward)
                        {
                            out_col = col - offset;
                            if (out_col < 0 || out_col > BoardWidth - 1)
                            {
                                out_of_border = true;
                            }

                            if (out_of_border != true)
                            {
                                //poziom - lewo
                                btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro && Grid.GetColumn(i) == (col - offset)).First() as Button;
                                if (button.Content == btn.Content)
                                {
                                    run_length++;
                                    offset = offset + 1;
                                    // A run split across both sides of the new cell is found here.
                                    // Example with condition 5, X at cols 6, 7, 9 and 10, and the
                                    // new X at col 8: the forward walk reaches 3 at col 10 and
                                    // stops at col 11. The backward walk then reaches 5 at col 6.
                                    if (run_length == BoardCondition)
                                    {
                                        scan_horizontal = false;
                                        scan_backward = false;
                                        scan_vertical = false;
                                        scan_diagonal_down_right = false;
                                        scan_diagonal_down_left = false;
                                        pat = false;
                                        warunek_content = false;
                                        if (btn.Content == "X")
                                        {
                                            Storyboard sb = this.Resources["sbCupFadeOutAnimation"] as Storyboard;
                                            sb.Begin(Victory_Image_X);
                                            Storyboard sb1 = this.Resources["sbWinnerCupFadeInAnimation"] as Storyboard;
                                            sb1.Begin(Victory_Winner_Image_X);
                                        }
                                        else // O win
                                        {
                                            Storyboard sb = this.Resources["sbCupFadeOutAnimation"] as Storyboard;
                                            sb.Begin(Victory_Image_O);
                                            Storyboard sb1 = this.Resources["sbWinnerCupFadeInAnimation"] as Storyboard;
                                            sb1.Begin(Victory_Winner_Image_O);
                                        }

                                    }
                                }
                                else
                                {
                                    // The first mismatch on the left ends horizontal checking.
                                    // run_length goes back to 1 so the vertical scan counts from
                                    // the played cell alone.
                                    scan_backward = false;
                                    scan_horizontal = false;
                                    offset = 1;
                                    run_length = 1;
                                }
                            }
                            else
                            { // nie spełniony warunek korzystając z długości sekwencji , automatyczne wyjscie z petli
                                // Reaching the left edge ends the scan the same way a mismatch
                                // does.
                                scan_backward = false;
                                scan_horizontal = false;
                                offset = 1;
                                run_length = 1;
                            }
                        }
                    }

                }
                else //lewa strona
                {
                    // Reached once the forward walk has passed the right edge. Counting continues
                    // leftwards from the played cell, keeping the run_length gathered so far.
                    // Example on 3x3: X at cols 0 and 1 and a new X at col 2 come straight here,
                    // and cols 1 and 0 bring run_length to 3.
                    offset = 1;
                    while(scan_backward)
                    {
                        Button btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro && Grid.GetColumn(i) == (col - offset)).First() as Button;
                        if (button.Content == btn.Content)
                        {
                            run_length++;
                            offset = offset + 1;
                            if (run_length == BoardCondition)
                            {
                                scan_horizontal = false;
                                scan_backward = false;
                                scan_vertical = false;
                                scan_diagonal_down_right = false;
                                scan_diagonal_down_left = false;
                                pat = false;
                                warunek_content = false;
                                if (btn.Content == "X")
                                {
                                    Storyboard sb = this.Resources["sbCupFadeOutAnimation"] as Storyboard;
                                    sb.Begin(Victory_Image_X);
                                    Storyboard sb1 = this.Resources["sbWinnerCupFadeInAnimation"] as Storyboard;
                                    sb1.Begin(Victory_Winner_Image_X);
                                }
                                else // O win
                                {
                                    Storyboard sb = this.Resources["sbCupFadeOutAnimation"] as Storyboard;
                                    sb.Begin(Victory_Image_O);
                                    Storyboard sb1 = this.Resources["sbWinnerCupFadeInAnimation"] as Storyboard;
                                    sb1.Begin(Victory_Winner_Image_O);
                                }
                            }
                        }
                        else
                        {
                            // A mismatch ends this scan and resets the counters for the vertical
                            // scan.
                            scan_backward = false;
                            scan_horizontal = false;
                            offset = 1;
                            run_length = 1;
                        }
                    }
                }
            }

            // The horizontal scan can leave scan_backward false and out_of_border true, so both
            // are restored before the vertical scan starts.
            scan_backward = true;
            out_of_border = false; // reset

            // Vertical scan, using the same two-walk pattern: forward down (ro + offset), then up
            // (ro - offset), with the row tested against BoardWidth - 1. Example on 3x3: O at rows
            // 1 and 2 of col 0 and a new O at row 0 count rows 1 and 2 going down and win at
            // run_length 3.
            while (scan_vertical) // sprawdzenie dla 2,3 kierunków ( D , U )
            {
                out_ro = ro + offset;
                // ro + offset only grows, so in practice only the bottom edge stops this walk.
                if (out_ro < 0 || out_ro > BoardWidth - 1)
                {
                    out_of_border = true;
                }

                if (out_of_border != true)
                {
                    //pion - dol
                    Button btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro + offset && Grid.GetColumn(i) == col).First() as Button;
                    if (button.Content == btn.Content)
                    {
                        run_length++;
                        offset = offset + 1;
                        // Win handling is the same as in the horizontal scan: every flag off, pat
                        // and warunek_content cleared, and the cup storyboards for the winning
                        // mark.
                        if (run_length == BoardCondition)
                        {
                            scan_horizontal = false;
                            scan_diagonal_down_left = false;
                            scan_vertical = false;
                            scan_diagonal_down_right = false;
                            pat = false;
                            warunek_content = false;
                            if (btn.Content == "X")
                            {
                                Storyboard sb = this.Resources["sbCupFadeOutAnimation"] as Storyboard;
                                sb.Begin(Victory_Image_X);
                                Storyboard sb1 = this.Resources["sbWinnerCupFadeInAnimation"] as Storyboard;
                                sb1.Begin(Victory_Winner_Image_X);
                            }
                            else // O win
                            {
                                Storyboard sb = this.Resources["sbCupFadeOutAnimation"] as Storyboard;
                                sb.Begin(Victory_Image_O);
                                Storyboard sb1 = this.Resources["sbWinnerCupFadeInAnimation"] as Storyboard;
                                sb1.Begin(Victory_Winner_Image_O);
                            }
                        }
                    }
                    else
                    {
                        // The downward walk met a different mark. Counting restarts at offset 1
                        // from the played cell and walks up, keeping run_length.
                        offset = 1;
                        while (scan_backward)
                        {
                            out_ro = ro - offset;
                            if (out_ro < 0 || out_ro > BoardWidth - 1)
                            {
                                out_of_border = true;
                            }

                            if (out_of_border != true)
                            {
                                //pion - gore
                                btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro - offset && Grid.GetColumn(i) == col).First() as Button;
                                if (button.Content == btn.Content)
                                {
                                    run_length++;
                                    offset = offset + 1;
                                    if (run_length == BoardCondition)
                                    {
                                        scan_horizontal = false;
                                        scan_backward = false;
                                        scan_vertical = false;
                                        scan_diagonal_down_right = false;
                                        scan_diagonal_down_left = false;
                                        pat = false;
                                        warunek_content = false;
                                        if (btn.Content == "X")
                                        {
                                            Storyboard sb = this.Resources["sbCupFadeOutAnimation"] as Storyboard;
                                            sb.Begin(Victory_Image_X);
                                            Storyboard sb1 = this.Resources["sbWinnerCupFadeInAnimation"] as Storyboard;
                                            sb1.Begin(Victory_Winner_Image_X);
                                        }
                                        else // O win
                                        {
                                            Storyboard sb = this.Resources["sbCupFadeOutAnimation"] as Storyboard;
                                            sb.Begin(Victory_Image_O);
                                            Storyboard sb1 = this.Resources["sbWinnerCupFadeInAnimation"] as Storyboard;
                                            sb1.Begin(Victory_Winner_Image_O);
                                        }
                                    }
                                }
                                else
                                {
                                    // A mismatch above ends the vertical scan and resets the
                                    // counters for the first diagonal.
                                    scan_backward = false;
                                    scan_vertical = false;
                                    offset = 1;
                                    run_length = 1;
                                }
                            }
                            else
                            {
                                scan_backward = false;
                                scan_vertical = false;
                                offset = 1;
                                run_length = 1;
                            }
                        }
                    }

                }
                else // druga strona 
                {
                    // Reached when the downward walk passed the bottom row. Counting continues
                    // upward from the played cell with the run gathered so far.
                    offset = 1;
                    while (scan_backward)
                    {
                        Button btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro - offset && Grid.GetColumn(i) == col).First() as Button;
                        if (button.Content == btn.Content)
                        {
                            run_length++;
                            offset = offset + 1;
                            if (run_length == BoardCondition)
                            {
                                scan_horizontal = false;
                                scan_backward = false;
                                scan_vertical = false;
                                scan_diagonal_down_right = false;
                                scan_diagonal_down_left = false;
                                pat = false;
                                warunek_content = false;
                                if (btn.Content == "X")
                                {
                                    Storyboard sb = this.Resources["sbCupFadeOutAnimation"] as Storyboard;
                                    sb.Begin(Victory_Image_X);
                                    Storyboard sb1 = this.Resources["sbWinnerCupFadeInAnimation"] as Storyboard;
                                    sb1.Begin(Victory_Winner_Image_X);
                                }
                                else // O win
                                {
                                    Storyboard sb = this.Resources["sbCupFadeOutAnimation"] as Storyboard;
                                    sb.Begin(Victory_Image_O);
                                    Storyboard sb1 = this.Resources["sbWinnerCupFadeInAnimation"] as Storyboard;
                                    sb1.Begin(Victory_Winner_Image_O);
                                }
                            }
                        }
                        else
                        {
                            scan_backward = false;
                            scan_vertical = false;
                            offset = 1;
                            run_length = 1;
                        }
                    }
                }
            }

            // Reset again so the down-right diagonal starts with both walks allowed and no edge
            // flag.
            scan_backward = true;
            out_of_border = false; // reset

            // Down-right diagonal: going forward, row and column both grow by offset; going back,
            // both shrink. Each is tested against BoardWidth - 1. Example on 3x3 with X at (0,0)
            // and (2,2) and a new X at (1,1): forward finds (2,2) for 2, then (3,3) is off the
            // board, and the backward-only branch finds (0,0) for 3.
            while (scan_diagonal_down_right) // sprawdzenie dla 4,6 kierunków ( RD , UL )
            {
                out_ro = ro + offset;
                out_col = col + offset;
                // Either coordinate leaving the grid ends the forward walk. Near a corner, one
                // axis can run out before the other.
                if (out_ro < 0 || out_ro > BoardWidth - 1 || out_col < 0 || out_col > BoardWidth - 1)
                {
                    out_of_border = true;
                }

                if (out_of_border != true)
                {
                    //skos - prawo dol
                    Button btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro + offset && Grid.GetColumn(i) == col + offset).First() as Button;
                    if (button.Content == btn.Content)
                    {
                        run_length++;
                        offset = offset + 1;
                        if (run_length == BoardCondition)
                        {
                            scan_horizontal = false;
                            scan_diagonal_down_left = false;
                            scan_vertical = false;
                            scan_diagonal_down_right = false;
                            pat = false;
                            warunek_content = false;
                            if (btn.Content == "X")
                            {
                                Storyboard sb = this.Resources["sbCupFadeOutAnimation"] as Storyboard;
                                sb.Begin(Victory_Image_X);
                                Storyboard sb1 = this.Resources["sbWinnerCupFadeInAnimation"] as Storyboard;
                                sb1.Begin(Victory_Winner_Image_X);
                            }
                            else // O win
                            {
                                Storyboard sb = this.Resources["sbCupFadeOutAnimation"] as Storyboard;
                                sb.Begin(Victory_Image_O);
                                Storyboard sb1 = this.Resources["sbWinnerCupFadeInAnimation"] as Storyboard;
                                sb1.Begin(Victory_Winner_Image_O);
                            }
                        }
                    }
                    else
                    {
                        // The forward walk met a mismatch, so counting returns to offset 1 and
                        // walks up-left.
                        offset = 1;
                        while (scan_backward)
                        {
                            out_ro = ro - offset;
                            out_col = col - offset;
                            if (out_ro < 0 || out_ro > BoardWidth - 1 || out_col < 0 || out_col > BoardWidth - 1)
                            {
                                out_of_border = true;
                            }

                            if (out_of_border != true)
                            {
                                //skos - lewo gora
                                btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro - offset && Grid.GetColumn(i) == col - offset).First() as Button;
                                if (button.Content == btn.Content)
                                {
                                    run_length++;
                                    offset = offset + 1;
                                    if (run_length == BoardCondition)
                                    {
                                        scan_horizontal = false;
                                        scan_backward = false;
                                        scan_vertical = false;
                                        scan_diagonal_down_right = false;
                                        scan_diagonal_down_left = false;
                                        pat = false;
                                        warunek_content = false;
                                        if (btn.Content == "X")
                                        {
                                            Storyboard sb = this.Resources["sbCupFadeOutAnimation"] as Storyboard;
                                            sb.Begin(Victory_Image_X);
                                            Storyboard sb1 = this.Resources["sbWinnerCupFadeInAnimation"] as Storyboard;
                                            sb1.Begin(Victory_Winner_Image_X);
                                        }
                                        else // O win
                                        {
                                            Storyboard sb = this.Resources["sbCupFadeOutAnimation"] as Storyboard;
                                            sb.Begin(Victory_Image_O);
                                            Storyboard sb1 = this.Resources["sbWinnerCupFadeInAnimation"] as Storyboard;
                                            sb1.Begin(Victory_Winner_Image_O);
                                        }

                                    }
                                }
                                else
                                {
                                    scan_backward = false;
                                    scan_diagonal_down_right = false;
                                    offset = 1;
                                    run_length = 1;
                                }
                            }
                            else
                            {
                                scan_backward = false;
                                scan_diagonal_down_right = false;
                                offset = 1;
                                run_length = 1;
                            }
                        }
                    }

                }
                else // lewa strona 
                {
                    // Clears the edge flag set by the forward walk, so the bounds test below
                    // judges only the backward steps.
                    out_of_border = false;
                    offset = 1;
                    while (scan_backward)
                    {
                        out_ro = ro - offset;
                        out_col = col - offset;
                        if (out_ro < 0 || out_ro > BoardWidth - 1 || out_col < 0 || out_col > BoardWidth - 1)
                        {
                            out_of_border = true;
                        }

                        if (out_of_border != true)
                        {
                            Button btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro - offset && Grid.GetColumn(i) == col - offset).First() as Button;
                            if (button.Content == btn.Content)
                            {
                                run_length++;
                                offset = offset + 1;
                                if (run_length == BoardCondition)
                                {
                                    scan_horizontal = false;
                                    scan_backward = false;
                                    scan_vertical = false;
                                    scan_diagonal_down_right = false;
                                    scan_diagonal_down_left = false;
                                    pat = false;
                                    warunek_content = false;
                                    if (btn.Content == "X")
                                    {
                                        Storyboard sb = this.Resources["sbCupFadeOutAnimation"] as Storyboard;
                                        sb.Begin(Victory_Image_X);
                                        Storyboard sb1 = this.Resources["sbWinnerCupFadeInAnimation"] as Storyboard;
                                        sb1.Begin(Victory_Winner_Image_X);
                                    }
                                    else // O win
                                    {
                                        Storyboard sb = this.Resources["sbCupFadeOutAnimation"] as Storyboard;
                                        sb.Begin(Victory_Image_O);
                                        Storyboard sb1 = this.Resources["sbWinnerCupFadeInAnimation"] as Storyboard;
                                        sb1.Begin(Victory_Winner_Image_O);
                                    }
                                }
                            }
                            else
                            {
                                // A mismatch up-left ends this diagonal and resets the counters
                                // for the last scan.
                                scan_backward = false;
                                scan_diagonal_down_right = false;
                                offset = 1;
                                run_length = 1;
                            }
                        }
                        else
                        {
                            // Leaving the board up-left ends the diagonal the same way.
                            scan_backward = false;
                            scan_diagonal_down_right = false;
                            offset = 1;
                            run_length = 1;
                        }
                    }
                }
            }

            // Last reset, before the down-left diagonal.
            scan_backward = true;
            out_of_border = false; // reset

            // Down-left diagonal: forward steps go down a row and left a column, backward steps go
            // up and right. Example on 20x20 with condition 5, a new O at (10,10) and O at (11,9),
            // (12,8), (9,11) and (8,12): forward counts to 3 and (13,7) does not match. The
            // backward walk then adds (9,11) and (8,12) to reach 5.
            while (scan_diagonal_down_left) // sprawdzenie dla 5,7 kierunków ( LD , RU )
            {
                out_ro = ro + offset;
                out_col = col - offset; 
                // Here the column shrinks while the row grows, so either the bottom edge or the
                // left edge can end the walk.
                if (out_ro < 0 || out_ro > BoardWidth - 1 || out_col < 0 || out_col > BoardWidth - 1)
                {
                    out_of_border = true;
                }

                if (out_of_border != true)
                {
                    Button btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro + offset && Grid.GetColumn(i) == col - offset).First() as Button;
                    if (button.Content == btn.Content)
                    {
                        run_length++;
                        offset = offset + 1;
                        if (run_length == BoardCondition)
                        {
                            scan_horizontal = false;
                            scan_diagonal_down_left = false;
                            scan_vertical = false;
                            scan_diagonal_down_right = false;
                            pat = false;
                            warunek_content = false;
                            if (btn.Content == "X")
                            {
                                Storyboard sb = this.Resources["sbCupFadeOutAnimation"] as Storyboard;
                                sb.Begin(Victory_Image_X);
                                Storyboard sb1 = this.Resources["sbWinnerCupFadeInAnimation"] as Storyboard;
                                sb1.Begin(Victory_Winner_Image_X);
                            }
                            else // O win
                            {
                                Storyboard sb = this.Resources["sbCupFadeOutAnimation"] as Storyboard;
                                sb.Begin(Victory_Image_O);
                                Storyboard sb1 = this.Resources["sbWinnerCupFadeInAnimation"] as Storyboard;
                                sb1.Begin(Victory_Winner_Image_O);
                            }
                        }
                    }
                    else
                    {
                        offset = 1;
                        while (scan_backward)
                        {
                            out_ro = ro - offset;
                            out_col = col + offset;
                            if (out_ro < 0 || out_ro > BoardWidth - 1 || out_col < 0 || out_col > BoardWidth - 1)
                            {
                                out_of_border = true;
                            }

                            if (out_of_border != true)
                            {
                                btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro - offset && Grid.GetColumn(i) == col + offset).First() as Button;
                                if (button.Content == btn.Content)
                                {
                                    run_length++;
                                    offset = offset + 1;
                                    if (run_length == BoardCondition)
                                    {
                                        scan_horizontal = false;
                                        scan_backward = false;
                                        scan_vertical = false;
                                        scan_diagonal_down_right = false;
                                        scan_diagonal_down_left = false;
                                        pat = false;
                                        warunek_content = false;
                                        if (btn.Content == "X")
                                        {
                                            Storyboard sb = this.Resources["sbCupFadeOutAnimation"] as Storyboard;
                                            sb.Begin(Victory_Image_X);
                                            Storyboard sb1 = this.Resources["sbWinnerCupFadeInAnimation"] as Storyboard;
                                            sb1.Begin(Victory_Winner_Image_X);
                                        }
                                        else // O win
                                        {
                                            Storyboard sb = this.Resources["sbCupFadeOutAnimation"] as Storyboard;
                                            sb.Begin(Victory_Image_O);
                                            Storyboard sb1 = this.Resources["sbWinnerCupFadeInAnimation"] as Storyboard;
                                            sb1.Begin(Victory_Winner_Image_O);
                                        }
                                    }
                                }
                                else
                                {
                                    scan_backward = false;
                                    scan_diagonal_down_left = false;
                                    offset = 1;
                                    run_length = 1;
                                }
                            }
                            else
                            {
                                // When the backward walk leaves the board on this last diagonal,
                                // offset and run_length are not reset. Nothing after this reads
                                // them.
                                scan_backward = false;
                                scan_diagonal_down_left = false;
                            }


                        }
                    }

                }
                else // druga strona 
                {
                    // The forward walk left the board at the bottom or left edge. The edge flag is
                    // cleared so the up-right walk is bounds-checked on its own.
                    offset = 1;
                    out_of_border = false;
                    while (scan_backward)
                    {
                        out_ro = ro - offset;
                        out_col = col + offset; 
                        if (out_ro < 0 || out_ro > BoardWidth - 1 || out_col < 0 || out_col > BoardWidth - 1)
                        {
                            out_of_border = true;
                        }

                        if (out_of_border != true)
                        {
                            //skos - prawo gora
                            Button btn = GameGrid.Children.Cast<UIElement>().Where(i => Grid.GetRow(i) == ro - offset && Grid.GetColumn(i) == col + offset).First() as Button;
                            if (button.Content == btn.Content)
                            {
                                run_length++;
                                offset = offset + 1;
                                if (run_length == BoardCondition)
                                {
                                    scan_horizontal = false;
                                    scan_backward = false;
                                    scan_vertical = false;
                                    scan_diagonal_down_right = false;
                                    scan_diagonal_down_left = false;
                                    pat = false;
                                    warunek_content = false;
                                    if (btn.Content == "X")
                                    {
                                        Storyboard sb = this.Resources["sbCupFadeOutAnimation"] as Storyboard;
                                        sb.Begin(Victory_Image_X);
                                        Storyboard sb1 = this.Resources["sbWinnerCupFadeInAnimation"] as Storyboard;
                                        sb1.Begin(Victory_Winner_Image_X);
                                    }
                                    else // O win
                                    {
                                        Storyboard sb = this.Resources["sbCupFadeOutAnimation"] as Storyboard;
                                        sb.Begin(Victory_Image_O);
                                        Storyboard sb1 = this.Resources["sbWinnerCupFadeInAnimation"] as Storyboard;
                                        sb1.Begin(Victory_Winner_Image_O);
                                    }
                                }
                            }
                            else
                            {
                                // A mismatch up-right ends the last scan.
                                scan_backward = false;
                                scan_diagonal_down_left = false;
                                offset = 1;
                                run_length = 1;
                            }
                        }
                        else
                        {
                            scan_backward = false;
                            scan_diagonal_down_left = false;
                        }
                    }
                }
            }

            // remis
            if (pat)
            {
                // Only reached when this move did not win. A full board, with klik equal to the
                // cell count, is a draw. On 3x3 the ninth accepted move makes klik 9 and, if it
                // did not win, ends the game here.
                if ((BoardWidth * BoardHeight) == klik)
                {
                    // The draw image is set only at this point, so it stays unset for any game
                    // that ends with a win.
                    Remis_Image.Source = new BitmapImage(new Uri("../Images/LabelButtons/silver/remis_silver.png", UriKind.Relative));
                    if (warunek_content)
                    {
                        // player already names the next mover. CIRCLE therefore means X made this
                        // last move, and Tura_Image_X is faded out; otherwise Tura_Image_O is.
                        if (player == Player.CIRCLE)
                        {
                            Storyboard sb = this.Resources["sbTuraFadeOutAnimation"] as Storyboard;
                            sb.Begin(Tura_Image_X);
                        }
                        else
                        {
                            Storyboard sb = this.Resources["sbTuraFadeOutAnimation"] as Storyboard;
                            sb.Begin(Tura_Image_O);
                        }
                    }
                    // Clearing this stops play, so every later click in HandleMove is skipped and
                    // this page stays on the draw.
                    warunek_content = false;
                }

                // The game is still running, so the turn display swaps. With player CIRCLE the X
                // turn image fades out and the O one fades in; with CROSS it is the reverse.
                if (warunek_content)
                {
                    if (player == Player.CIRCLE)
                    {
                        Storyboard sb = this.Resources["sbTuraFadeInAnimation"] as Storyboard;
                        Storyboard sb1 = this.Resources["sbTuraFadeOutAnimation"] as Storyboard;
                        sb1.Begin(Tura_Image_X);
                        sb.Begin(Tura_Image_O);
                    }
                    else
                    {
                        Storyboard sb = this.Resources["sbTuraFadeInAnimation"] as Storyboard;
                        Storyboard sb1 = this.Resources["sbTuraFadeOutAnimation"] as Storyboard;
                        sb1.Begin(Tura_Image_O);
                        sb.Begin(Tura_Image_X);
                    }
                }
            }
        }
        #region animacja na wejsciu

        //animacje zaczynają się raz na tworzenie gotowej strony
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Plays the board fade-in on MainGrid, the same element that the fade-out storyboard
            // in GoHome and OdNowa_reset runs on.
            Storyboard sb = this.Resources["sbBoardFadeInAnimation"] as Storyboard;
            sb.Begin(MainGrid);
        }
        #endregion
    }
}
