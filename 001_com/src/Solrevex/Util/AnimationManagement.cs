using System;
using System.Drawing;
using Solrevex.View;
using System.Threading;
using Solrevex.Util;
using System.Windows.Forms;

namespace Solrevex.Util
{
    /// <summary>
    /// Places advert and notice pop-ups and wires their click and mouse-move handlers. The field i
    /// is shared by every form this instance sets up, so only the first mouse move across all of
    /// them is skipped.
    /// </summary>
    class AnimationManagement
    {


        object popshow;
        int i;
        public void NoticeShow(PopAdvertForm popAdvertForm, Image image, string link)
        {
          

            // The form takes the image's exact pixel size and opens at the left screen edge, 100
            // pixels from the top.
            popAdvertForm.BackgroundImage = image;
            popAdvertForm.BackgroundImageLayout = ImageLayout.Stretch;
            popAdvertForm.Size = new Size(image.Width, image.Height);
            popAdvertForm.StartPosition = FormStartPosition.Manual;
            popAdvertForm.Location = new Point(0, 100);
            popAdvertForm.Show();
            // Handlers go only on child controls present now. Clicks on the form's own surface, or
            // on controls added later, are not handled here.
            foreach (Control dtl in popAdvertForm.Controls)
            {
                dtl.MouseClick += (s, e) =>
                    {
                        // An empty link only closes the form. A null link is not equal to "" and
                        // is passed on.
                        if (link != "")
                        {
                            // This exact string is a marker that opens the settings dialog instead
                            // of a web page.
                            if (link == "http://set/")
                            {
                                using (Solrevex.View.SetForm f4 = new Solrevex.View.SetForm())
                                {
                                    f4.TopMost = true;
                                    f4.StartPosition = FormStartPosition.Manual;
                                    System.Drawing.Rectangle scr = Screen.PrimaryScreen.Bounds;
                                    // Right-aligned with a 1-pixel gap and raised by the advert's
                                    // height. On a 1920x1080 screen with a 400x300 dialog and a
                                    // 200-pixel advert, it lands at (1519, 580).
                                    f4.Location = new Point(scr.Width - f4.Size.Width - 1, scr.Height - popAdvertForm.Height - f4.Height);
                                    // ShowDialog blocks this click handler until the dialog
                                    // closes, so the advert stays open meanwhile.
                                    f4.ShowDialog();
                                }
                            }

                            else
                            {
                                ProcessManager proc = new ProcessManager();
                                proc.WebPageNavigation(link);
                            }

                        }
                        popshow = 100;
                        Thread.Sleep(5);
                        // Every click ends the form, whether or not it had a link.
                        popAdvertForm.Close();
                    };
                dtl.MouseMove += (s, e) =>
                {
                    // The first move event is swallowed. Every later one, from any control, is
                    // forwarded.
                    if (i == 0)
                    {
                        i = 1;

                    }
                    else
                    {
                        popAdvertForm.RespMouseMove();
                    }

                };





            }


        }
        /// <summary>
        /// Same steps as the PopAdvertForm overload, for a ShowAdvertForm.
        /// </summary>
        public void NoticeShow1(ShowAdvertForm showAdvertForm, Image image, string link)
        {
            showAdvertForm.BackgroundImage = image;
            showAdvertForm.BackgroundImageLayout = ImageLayout.Stretch;
            showAdvertForm.Size = new Size(image.Width, image.Height);
            showAdvertForm.StartPosition = FormStartPosition.Manual;
            showAdvertForm.Location = new Point(0, 100);
            showAdvertForm.Show();
            foreach (Control dtl in showAdvertForm.Controls)
            {
                dtl.MouseClick += (s, e) =>
                {
                    if (link != "")
                    {
                        if (link == "http://set/")
                        {
                            using (Solrevex.View.SetForm f4 = new Solrevex.View.SetForm())
                            {
                                f4.TopMost = true;
                                f4.StartPosition = FormStartPosition.Manual;
                                System.Drawing.Rectangle scr = Screen.PrimaryScreen.Bounds;
                                f4.Location = new Point(scr.Width - f4.Size.Width - 1, scr.Height - showAdvertForm.Height - f4.Height);
                                f4.ShowDialog();
                            }
                        }

                        else
                        {
                            ProcessManager proc = new ProcessManager();
                            proc.WebPageNavigation(link);
                        }

                    }
                    popshow = 100;
                    Thread.Sleep(5);
                    showAdvertForm.Close();
                };
                dtl.MouseMove += (s, e) =>
                {
                    if (i == 0)
                    {
                        i = 1;

                    }
                    else
                    {
                        showAdvertForm.RespMouseMove();
                    }

                };





            }
        }
        /// <summary>
        /// Docks the notice at the bottom-right corner of the primary screen. A 1920x1080 screen
        /// and a 300x200 form give (1619, 880).
        /// </summary>
        public void NoticeShow(PopForm popForm, string contentText, string titleText, int time, string link, string remark )
        {
            Rectangle scrTitle = Screen.PrimaryScreen.Bounds;
            popForm.StartPosition = FormStartPosition.Manual;
            popForm.Location = new Point(scrTitle.Width - popForm.Width-1, scrTitle.Height-popForm.Height);
            // The background is chosen only on an exact title match. Any other title leaves the
            // current image.
            switch (titleText)
            {
                case "谨防网络诈骗.如发生不明资金的划动，请联系【pelvalor】客服": popForm.BackgroundImage = Solrevex.Properties.Resources.网络诈骗;
                    break;
                case "【pelvalor】财务安全公告":popForm.BackgroundImage = Solrevex.Properties.Resources.谨防;
                    break;
                default: break;
            }
            
            popForm.TitleTextS = titleText;
            // Content and remark are joined by a newline. A null remark adds nothing after it.
            popForm.ShitTextS = contentText+"\n" + remark;

           
            
            popForm.Show();
            
            
            popForm.InitDataBase();
            int popShow=1;
            // The handler reads popShow when it fires, not when it is attached, so it is 2 by then:
            // a click on the notice opens the link. 1 would only bring the notice to the front.
            popForm.MouseClick +=  (s, e) => 
                {
                    switch (popShow)
                    {
                        case 1: popForm.RespMouseMove();
                            break;
                        case 2: popshow_Click(sender: s, e: e,link:link);
                            break;
                        default:
                            break;
                    }
                    
                };
            for (int i = 0; i < 5; i++)
            {
                if (i == 2)
                {
                    popShow = 2;
                }
            }
          
         
            
            

        }
        private void popshow_Tick(object sender, EventArgs e, PopForm popForm, int time)
        {
            // Throws InvalidCastException if the sender is not a Control.
            Control dtl = (Control)sender;
            dtl.Dispose();
            
        }
        
        private void popshow_Click(object sender, EventArgs e, string link)
        {

            MessageBox.Show("点击正常");
                ProcessManager proc = new ProcessManager();
                proc.WebPageNavigation(link);
           


            
        }
        private void Advertpopshow_Click(object sender, EventArgs e, string link)
        {
            // Only the empty string is skipped. A null link goes to navigation.
            if (link != "")
            {
                ProcessManager proc = new ProcessManager();
                proc.WebPageNavigation(link);
            }

            
        }
        private void pop_Tick(PopForm popForm, int time)
        {
                popForm.Dispose();
            

                
        }
        
        string ServerName()
        {
            
            return "";
        }

        private void popshow_Tick(object sender, EventArgs e, PopAdvertForm popForm, int time)
        {
            Control dtl = (Control)sender;
            dtl.Dispose();
        }

        private void popshow_Tick(object sender, EventArgs e, ShowAdvertForm popForm, int time)
        {
            Control dtl = (Control)sender;
            dtl.Dispose();
        }

        private void pop_Tick(PopAdvertForm popForm, int time)
        {
            popForm.Dispose();
        }
        private void pop_Tick(ShowAdvertForm popForm, int time)
        {
            popForm.Dispose();
        }
    }
}
