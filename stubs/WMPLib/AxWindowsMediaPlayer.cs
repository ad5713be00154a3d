// A plain stand-in for the Windows Media Player ActiveX control (AxWMPLib, WMPLib). There is no sound
// device here: play() writes to standard output what it would play, and stop() stops that.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace WMPLib
{
    public class WMPMedia
    {
        public readonly string sourceURL;

        public WMPMedia(string url)
        {
            sourceURL = url;
        }
    }

    public class WMPPlaylist
    {
        public readonly List<WMPMedia> items = new List<WMPMedia>();

        public void appendItem(WMPMedia item)
        {
            items.Add(item);
        }
    }

    public class WMPControls
    {
        private readonly AxWMPLib.AxWindowsMediaPlayer player;
        private bool playing = false;

        public WMPControls(AxWMPLib.AxWindowsMediaPlayer player)
        {
            this.player = player;
        }

        /// <summary>
        /// This writes every playlist item at once and returns, whereas Windows Media Player plays
        /// the items one after another in the background.
        /// </summary>
        public void play()
        {
            playing = true;
            foreach (WMPMedia media in player.currentPlaylist.items)
                Console.WriteLine("play: " + media.sourceURL);
        }

        public void stop()
        {
            if (playing)
                Console.WriteLine("stop");
            playing = false;
        }
    }
}

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        public AxWindowsMediaPlayer()
        {
            Ctlcontrols = new WMPLib.WMPControls(this);
        }

        public AxHost.State OcxState { get; set; }

        public WMPLib.WMPControls Ctlcontrols { get; private set; }

        public WMPLib.WMPPlaylist currentPlaylist { get; set; } = new WMPLib.WMPPlaylist();

        /// <summary>
        /// Setting the URL makes it the whole playlist.
        /// </summary>
        public string URL
        {
            set { currentPlaylist = newPlaylist("", value); }
        }

        public WMPLib.WMPPlaylist newPlaylist(string name, string url)
        {
            WMPLib.WMPPlaylist playlist = new WMPLib.WMPPlaylist();
            if (!string.IsNullOrEmpty(url))
                playlist.appendItem(newMedia(url));
            return playlist;
        }

        public WMPLib.WMPMedia newMedia(string url)
        {
            return new WMPLib.WMPMedia(url);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
