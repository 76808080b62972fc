/*
 * Shows a borderless, semi-transparent busy window that animates eight progress images while it is
 * active. A stop request from the Stop button or the Return key is passed to the owner through
 * StopEvent. The animation timer runs only between Activated and Deactivate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace OneSwingViewer
{
    public partial class SearchingWindow : Form
    {
        private List<Image> imgList = new List<Image>();

        public SearchingWindow()
        {
            InitializeComponent();

            // The order here fixes the animation sequence, and changePicture assumes exactly eight
            // images, indexes 0 to 7.
            imgList.Add( Properties.Resources.progress01 );
            imgList.Add( Properties.Resources.progress02 );
            imgList.Add( Properties.Resources.progress03 );
            imgList.Add( Properties.Resources.progress04 );
            imgList.Add( Properties.Resources.progress05 );
            imgList.Add( Properties.Resources.progress06 );
            imgList.Add( Properties.Resources.progress07 );
            imgList.Add( Properties.Resources.progress08 );
        }

        private void stop_Click(object sender, EventArgs e)
        {
            stopEvent( sender, e );
        }

        private void SearchingWindow_KeyDown(object sender, KeyEventArgs e)
        {
            switch( e.KeyCode )
            {
                case Keys.Return:
                    stop_Click( sender, EventArgs.Empty );
                    break;
            }
        }

        private void SearchingWindow_Activated(object sender, EventArgs e)
        {
            timer_wait.Start();
        }

        private void SearchingWindow_Deactivate(object sender, EventArgs e)
        {
            timer_wait.Stop();
        }

        private int currentIndex = 0;

        /// <summary>
        /// Advances to the next image, wrapping from 7 back to 0. The designer shows image 0 first,
        /// so the first tick shows image 1. Calls from another thread are re-sent to the UI thread
        /// through Invoke.
        /// </summary>
        private void changePicture()
        {
            if( InvokeRequired )
            {
                Invoke( new InvokeHandler( changePicture ) );
                return;
            }

            if( currentIndex == 7 )
            {
                currentIndex = 0;
            }
            else
            {
                currentIndex++;
            }
            picture.Image = imgList[ currentIndex ];
        }

        private void timer_wait_Tick(object sender, EventArgs e)
        {
            changePicture();
        }

        /// <summary>
        /// Set by the owner; the Stop button and the Return key both call it.
        /// </summary>
        private EventHandler stopEvent;
        public EventHandler StopEvent
        {
            set { stopEvent = value; }
            get { return stopEvent; }
        }
    }
}
