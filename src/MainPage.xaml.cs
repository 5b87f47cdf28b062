/*
 * Builds a 10×10 matching board in the llk grid and runs the pair-matching game on it. On first
 * navigation it lists the package's Images folder, picks rows*cols/2 pictures at random, adds each
 * twice, and deals them onto randomly chosen tiles. The ClickImg field holds the current selection
 * between taps. A matching second tap hides both tiles and lowers the remaining count in
 * txtLeaves, and a dialog appears when no tiles are left.
 */
using System;
using System.Collections.Generic;
using Windows.ApplicationModel;
using Windows.Foundation.Collections;
using Windows.Storage;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Media.Imaging;

namespace LLK
{
    /// <summary>
    /// 可用于自身或导航至 Frame 内部的空白页。
    /// </summary>
    public sealed partial class MainPage : Page
    {
        private int cols=10;   //列数
        private int rows=10;   //行数
        /// <summary>
        /// An empty Image with a null Source stands for "nothing selected"; img_Tapped checks
        /// Source, not null.
        /// </summary>
        private Image ClickImg = new Image();

        public MainPage()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 在此页将要在 Frame 中显示时进行调用。
        /// </summary>
        /// <param name="e">描述如何访问此页的事件数据。
        /// 此参数通常用于配置页。</param>
        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            // Only a New navigation builds the board, so coming back to the page does not add
            // duplicate rows, columns or tiles.
            if (e.NavigationMode == NavigationMode.New)  //方法只执行一次
            {
                for (int i = 0; i < cols; i++)
                {
                    llk.ColumnDefinitions.Add(new ColumnDefinition());
                }
                for (int i = 0; i < rows; i++)
                {
                    llk.RowDefinitions.Add(new RowDefinition());
                }    //绘制表格
                // The counter starts at 100 and drops by 2 per cleared pair.
                txtLeaves.Text = (cols * rows).ToString();

                StorageFolder PackageLocation = Package.Current.InstalledLocation;
                StorageFolder ImageFolder = await PackageLocation.GetFolderAsync("Images");
                IReadOnlyList<StorageFile> Filelist = await ImageFolder.GetFilesAsync();    //获取文件列表
                List<string> lsPathList = new List<string>();
                foreach (StorageFile item in Filelist)
                {
                    // Tiles built from the same file get equal URIs, and the tap handler compares
                    // these to detect a match.
                    string imagepath = "ms-appx:///Images/" + item.Name;
                    lsPathList.Add(imagepath);     //获取路径表  表意：适用于2种方式访问此包内容的资源URI。一种是不包含PackageFullName字符串，另一种是包含。
                }    //加载图片至集合中
                List<string> lsImageList = new List<string>(); //图片分配列表
                Random random = new Random();
                for (int i = 0; i < rows * cols / 2; i++)
                {
                    // One Random serves the whole deal, so each pair may repeat a picture used by
                    // another pair.
                    int num = random.Next(lsPathList.Count);
                    lsImageList.Add(lsPathList[num]);     //随机选择图片加载进图片分配列表
                    lsImageList.Add(lsPathList[num]);     //两次加载 因为游戏需要
                }
                for (int i = 0; i < rows; i++)
                {
                    for (int j = 0; j < cols; j++)
                    {
                        Image image = new Image();
                        // With a 10×10 board these names are unique two-digit strings such as
                        // "37", which let the tap handler tell a tile apart from itself.
                        image.Name = i.ToString() + j.ToString();
                        // Drawing a random index and removing that entry places each dealt copy on
                        // exactly one tile, so the two halves of a pair land in scattered cells.
                        int num = random.Next(lsImageList.Count);
                        BitmapImage imgpath = new BitmapImage(new Uri(lsImageList[num]));
                        lsImageList.RemoveAt(num);
                        image.Source = imgpath;        //每加载一个移出图片分配列表 保证图片不重复
                        image.Tapped += img_Tapped;        //反弹
                        llk.Children.Add(image);       //编辑子元素
                        Grid.SetColumn(image,i);       //编辑坐标
                        Grid.SetRow(image,j);       
                    }
                }
            }
        }

        private void img_Tapped(object sender, TappedRoutedEventArgs e)
        {
            Image img = sender as Image;
            if(ClickImg.Source==null)
            {
                ClickImg = img;
            }else if(((BitmapImage)ClickImg.Source).UriSource != ((BitmapImage)img.Source).UriSource)
            {
                ClickImg = img;
            }else if (((BitmapImage)ClickImg.Source).UriSource == ((BitmapImage)img.Source).UriSource && img.Name != ClickImg.Name)
            {
                ClickImg.Visibility = Visibility.Collapsed;    //消除图片
                img.Visibility = Visibility.Collapsed;
                // A fresh Image has a null Source, so the next tap starts a new selection.
                ClickImg = new Image();    //置空
                // With the text at "2", the result 0 is not greater than 0, so the last pair shows
                // the dialog and sets the counter to "0".
                if (Convert.ToInt32(txtLeaves.Text) - 2 > 0)
                    txtLeaves.Text = (Convert.ToInt32(txtLeaves.Text) - 2).ToString(); //多余条件判断防止异常处理
                else
                {
                    MessageDialog message = new MessageDialog("恭喜，您已通过！");
                    txtLeaves.Text = "0";
                    message.ShowAsync();  //提醒通关
                }
            }
        }
    }
}
