/*
 * Carries viewer settings as plain strings plus a list of camera entries, each pairing a cameraNo
 * string with a cameraMac string. Both structs are filled through their constructors, which copy
 * every argument into the matching field without checking, trimming or converting it.
 */
using System.Collections.Generic;

namespace NetworkMoniteringnitWellatia7
{
    public struct ViewerCameraInfo
    {
        public string cameraNo;
        public string cameraMac;
        public ViewerCameraInfo(string cameraNo, string cameraMac)
        {
            this.cameraNo = cameraNo;
            this.cameraMac = cameraMac;
        }
    }

    public struct ViewerConfig
    {
        public string viewShowInfo;
        public string viewSeqTime;
        public string viewerFitting;
        public string splitLineShow;
        public string startViewer;
        public string viewSplit;
        public string startViewSeq;

        /// <summary>
        /// The three customLayout values are stored as strings like the rest, and nothing here ties
        /// them to viewSplit.
        /// </summary>
        public string customLayoutUse;
        public string customLayoutVSplit;
        public string customLayoutHSplit;

        /// <summary>
        /// Copies of a ViewerConfig share this one list object, since a struct copy copies only the
        /// reference.
        /// </summary>
        public List<ViewerCameraInfo> viewerCameraInfo;
        public ViewerConfig(string viewShowInfo, string viewSeqTime, string viewerFitting, string splitLineShow, string startViewer, string viewSplit, string startViewerSeq
            , string customLayoutUse, string customLayoutVSplit, string customLayoutHSplit
            ,List<ViewerCameraInfo> viewerCameraInfo)
        {
            this.viewShowInfo = viewShowInfo;
            this.viewSeqTime = viewSeqTime;
            this.viewerFitting = viewerFitting;
            this.splitLineShow = splitLineShow;
            this.startViewer = startViewer;
            this.viewSplit = viewSplit;
            // The parameter startViewerSeq is stored in the field startViewSeq.
            this.startViewSeq = startViewerSeq;

            this.customLayoutUse = customLayoutUse;
            this.customLayoutVSplit = customLayoutVSplit;
            this.customLayoutHSplit = customLayoutHSplit;

            this.viewerCameraInfo = viewerCameraInfo;
        }
    }
}
