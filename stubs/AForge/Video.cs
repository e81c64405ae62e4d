/*
 * Stand-in for AForge.Video (video source events): the NewFrame delegate and its arguments,
 * carrying the frame as a Bitmap.
 */
using System;
using System.Drawing;

namespace AForge.Video
{
    public delegate void NewFrameEventHandler(object sender, NewFrameEventArgs eventArgs);

    public class NewFrameEventArgs : EventArgs
    {
        public NewFrameEventArgs(Bitmap frame)
        {
            Frame = frame;
        }

        // Disposed by the source once the handlers return, so a handler that keeps it clones it.
        public Bitmap Frame { get; }
    }
}
