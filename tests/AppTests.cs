/*
 * Tests the game through the launch path of the stubbed Windows Runtime and on the state of its
 * elements, since nothing is drawn. Launch starts the app and takes the MainPage out of the frame
 * in the window. The tests find the tiles and the counter by their x:Name, press tiles with Tap
 * and read back each tile's Visibility and the counter's text. Tiles are grouped by the address of
 * their picture, so a group holds tiles that match one another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Imaging;
using Xunit;

namespace LLK.Tests
{
    // Window.Current is one for the whole process, so every test that launches stays in this class.
    public class AppTests
    {
        private static MainPage Launch()
        {
            // Clearing the shared window content makes each launch build a new frame and page;
            // RelaunchKeepsThePageAlreadyShown shows that a launch with content already set keeps
            // the old page.
            Window.Current.Content = null;
            Application.Start((p) => new App());
            // The window holds the Frame, and the frame's Content is the page that Navigate
            // created.
            return (MainPage)((Frame)Window.Current.Content).Content;
        }

        private static string Counter(MainPage page)
        {
            return ((TextBox)page.FindName("txtLeaves")).Text;
        }

        private static List<IGrouping<string, Image>> TilesByPicture(MainPage page)
        {
            Grid board = (Grid)page.FindName("llk");
            // The key is the whole picture address. Cast throws if the board holds anything but
            // Image.
            return board.Children.Cast<Image>().GroupBy(tile => ((BitmapImage)tile.Source).UriSource.ToString()).ToList();
        }

        [Fact]
        public void StartShowsMainPageWithFullCounter()
        {
            MainPage page = Launch();

            Assert.Equal("100", Counter(page));
        }

        [Fact]
        public void DealsTenByTenBoardOfPicturesInPairs()
        {
            MainPage page = Launch();
            Grid board = (Grid)page.FindName("llk");

            Assert.Equal(10, board.ColumnDefinitions.Count);
            Assert.Equal(10, board.RowDefinitions.Count);
            Assert.Equal(100, board.Children.Count);
            // Distinct names show that every one of the 100 tiles has its own x:Name.
            Assert.Equal(100, board.Children.Cast<Image>().Select(tile => tile.Name).Distinct().Count());
            foreach (IGrouping<string, Image> picture in TilesByPicture(page))
            {
                Assert.StartsWith("ms-appx:///Images/", picture.Key);
                // Only the file name of the address is used, and it is looked up under Images in
                // the program's folder.
                Assert.True(File.Exists(Path.Combine(AppContext.BaseDirectory, "Images", Path.GetFileName(picture.Key))));
                // Each picture must lie on an even number of tiles, so that all of its tiles pair
                // off; a picture on 4 tiles makes two pairs.
                Assert.Equal(0, picture.Count() % 2);
            }
        }

        [Fact]
        public void EachDealPlacesThePicturesAfresh()
        {
            HashSet<string> boards = new HashSet<string>();
            for (int deal = 0; deal < 200; deal++)
            {
                Grid board = (Grid)Launch().FindName("llk");
                // The key is the picture addresses in child order. Add returns false on a layout
                // already seen, so any two equal deals among the 200 fail the test.
                Assert.True(boards.Add(string.Join(",", board.Children.Cast<Image>().Select(tile => ((BitmapImage)tile.Source).UriSource))));
            }
        }

        [Fact]
        public void TappingTwoTilesWithTheSamePictureClearsThem()
        {
            MainPage page = Launch();
            // Every group has at least two tiles, because its count is even and not zero.
            Image[] pair = TilesByPicture(page)[0].Take(2).ToArray();

            pair[0].Tap();
            pair[1].Tap();

            Assert.All(pair, tile => Assert.Equal(Visibility.Collapsed, tile.Visibility));
            Assert.Equal("98", Counter(page));
        }

        [Fact]
        public void SameTileTwiceClearsNothingAndAnotherPictureMovesTheSelection()
        {
            MainPage page = Launch();
            List<IGrouping<string, Image>> pictures = TilesByPicture(page);
            Image first = pictures[0].First();
            Image second = pictures[1].First();
            // Last is a different tile from First, because the group holds at least two tiles.
            Image twin = pictures[1].Last();

            first.Tap();
            // A second tap on the selected tile must not count as a match.
            first.Tap();
            Assert.Equal(Visibility.Visible, first.Visibility);
            Assert.Equal("100", Counter(page));

            // Tapping a tile with another picture moves the selection to it, so twin then matches
            // second and first stays on the board.
            second.Tap();
            twin.Tap();
            Assert.Equal(Visibility.Collapsed, second.Visibility);
            Assert.Equal(Visibility.Collapsed, twin.Visibility);
            Assert.Equal(Visibility.Visible, first.Visibility);
            Assert.Equal("98", Counter(page));
        }

        [Fact]
        public void ClearingEveryPairClearsTheBoardAndCongratulates()
        {
            MainPage page = Launch();
            TextWriter screen = Console.Out;
            StringWriter output = new StringWriter();
            // The stubbed MessageDialog writes to standard output, so the output is captured here;
            // finally restores the screen even if a tap throws.
            Console.SetOut(output);
            try
            {
                // Chunk(2) splits each picture's tiles into pairs, and every chunk has two tiles
                // because each count is even.
                foreach (Image[] pair in TilesByPicture(page).SelectMany(picture => picture.Chunk(2)))
                {
                    pair[0].Tap();
                    pair[1].Tap();
                }
            }
            finally
            {
                Console.SetOut(screen);
            }

            Assert.All(TilesByPicture(page).SelectMany(picture => picture), tile => Assert.Equal(Visibility.Collapsed, tile.Visibility));
            Assert.Equal("0", Counter(page));
            // Trim drops the line end that WriteLine adds, so the game must print this one message
            // and nothing else.
            Assert.Equal("恭喜，您已通过！", output.ToString().Trim());
        }

        [Fact]
        public void RelaunchKeepsThePageAlreadyShown()
        {
            MainPage page = Launch();

            // This second start leaves the window content as it is.
            Application.Start((p) => new App());

            Assert.Same(page, ((Frame)Window.Current.Content).Content);
        }
    }
}
