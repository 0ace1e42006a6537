namespace NetworkMoniteringnitWellatia7
{
    /// <summary>
    /// One selectable camera parameter: its bit in a model's mask column, and its position
    /// (FIndex) in the matching item table.
    /// </summary>
    public class CameraParamPair
    {
        private uint syubetu;
        private int fIndex;

        public CameraParamPair(uint syubetu, int fIndex)
        {
            this.syubetu = syubetu;
            this.fIndex = fIndex;
        }

        public uint getSyubetu()
        {
            return syubetu;
        }

        public int getFIndex()
        {
            return fIndex;
        }
    }

    /// <summary>
    /// The parameter lists of the camera details screen. Item i has bit i and FIndex i; a stream's
    /// delivery formats are numbered stream index x FormatList.Length + FIndex.
    /// </summary>
    public static class CameraParamConstant
    {
        // MJPEG, H.264 RTSP / over HTTP / HTTP / multicast, H.265 RTSP / over HTTP / HTTP / multicast
        public static readonly CameraParamPair[] FormatList = create(9);
        // 320x240, 640x360, 640x480, 1280x720, 1280x960, 1920x1080, 3840x2160
        public static readonly CameraParamPair[] ResolutionList = create(7);
        // 1, 3, 5, 10, 15, 30 fps
        public static readonly CameraParamPair[] FramerateList = create(6);
        // 1ch to 4ch
        public static readonly CameraParamPair[] ChannelList = create(4);
        // none, 180, 90, 270 degrees
        public static readonly CameraParamPair[] RotationList = create(4);
        // off, on
        public static readonly CameraParamPair[] OverlayList = create(2);

        private static CameraParamPair[] create(int count)
        {
            CameraParamPair[] list = new CameraParamPair[count];
            for (int i = 0; i < count; i++)
            {
                list[i] = new CameraParamPair(1u << i, i);
            }
            return list;
        }
    }
}
