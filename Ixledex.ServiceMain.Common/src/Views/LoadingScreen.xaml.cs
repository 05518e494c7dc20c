/*
 * A loading window that cycles four image resources every 400 ms while it is visible. It shows an
 * upper-cased message with an optional exit button and places its message area below the image.
 * The visibility-changed handler starts and stops the timer, so showing and hiding the window
 * drives the animation.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using Ixledex.ServiceMain.Common.Interfaces;

namespace Ixledex.ServiceMain.Common.Views
{
    /// <summary>
    /// Interaction logic for LoadingScreen.xaml
    /// </summary>
    public partial class LoadingScreen : ILoadingScreen
    {
        /// <summary>
        /// These are resource keys for FindResource, which throws when a key is missing from the
        /// resources in scope.
        /// </summary>
        private readonly List<string> images = new List<string>
        {
            "Loading1",
            "Loading2",
            "Loading3",
            "Loading4"
        };

        private readonly DispatcherTimer timer;
        /// <summary>
        /// It starts at 0, so the first tick shows "Loading2".
        /// </summary>
        private int currentImageIndex;
        
        public LoadingScreen()
        {
            InitializeComponent();

            timer = new DispatcherTimer();
            // At 400 ms per frame, one full cycle of four images takes 1.6 s.
            timer.Interval = new TimeSpan(0, 0, 0, 0, 400);
            timer.Tick += ChangePicture;
        }

        private void ChangePicture(object sender, EventArgs eventArgs)
        {
            // The index wraps: from 3 (Count - 1) it goes back to 0, giving 1, 2, 3, 0, 1...
            currentImageIndex = (currentImageIndex == (images.Count - 1)) ? 0 : currentImageIndex + 1;

            LoadingImage.Source = (ImageSource)FindResource(images[currentImageIndex]);
        }

        public void HideLoadingScreen()
        {
            Hide();
        }

        public void ShowMessage(string message, bool canShutDown)
        {
            // Hidden, unlike Collapsed, keeps the button's layout space, so the message does not
            // shift.
            btnExit.Visibility = canShutDown ? Visibility.Visible : Visibility.Hidden;
            MessageTextBlock.Text = message.ToUpper();

            // Repeated calls on a visible window only update the text and button.
            if (Visibility != Visibility.Visible)
            {
                Show();
            }
        }

        public void Resize(double top, double left, double width, double height)
        {
            Top = top;
            Left = left;

            Width = width;
            Height = height;

            // This is the image's top-left corner relative to Container.
            System.Windows.Point coordinates = LoadingImage.TransformToAncestor(Container)
                                      .Transform(new System.Windows.Point(0, 0));
            var imageHeight = ((ImageSource) FindResource(images[currentImageIndex])).Height;
            const int INDENT = 15;
            // For example, with the image at Y = 120 and height 64, the top margin is Floor(120 +
            // 64 + 15) = 199.
            ContentGrid.Margin = new Thickness(0, Math.Floor(coordinates.Y + imageHeight + INDENT), 0, 0);
        }

        private void LoadingScreen_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Guards against the handler running before the constructor has created the timer.
            if (timer == null)
            {
                return;
            }

            if (Visibility == Visibility.Visible)
            {
                Activate();
                timer.Start();
            }
            else
            {
                timer.Stop();
            }
        }

        private void BtnExit_OnClick(object sender, RoutedEventArgs e)
        {
            // BeginInvoke queues the shutdown, so the click handler returns before the application
            // shuts down.
            Application.Current.Dispatcher.BeginInvoke(new Action(() => Application.Current.Shutdown()));
        }
    }
}
