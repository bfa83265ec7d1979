namespace PostProcessor3d
{
    /// <summary>
    /// A run of frames, from StartFrame up to EndFrame; one scene between two fades.
    /// </summary>
    public class FramesSegment
    {
        public FramesSegment(int startFrame, int endFrame)
        {
            StartFrame = startFrame;
            EndFrame = endFrame;
        }

        public int StartFrame { get; private set; }

        public int EndFrame { get; private set; }
    }
}
