using System.Windows.Forms;

namespace NetworkMoniteringnitWellatia7
{
    /// <summary>
    /// Base of the screens shown in the main form. Form_Main sets m_main before a screen loads.
    /// </summary>
    public class BaseControl : UserControl
    {
        public Form_Main m_main = null;

        public virtual void MoveInThisView()
        {
        }

        public virtual void MoveOutThisView()
        {
        }

        public virtual void initializeControls()
        {
        }

        // The base has no contents of its own, so it reports no change.
        public virtual bool isAlterConfigContents(object ctrl)
        {
            return false;
        }

        // The screens leave through their own check when the base answers false.
        public virtual bool alterCancelConfirm(object ctrl)
        {
            return false;
        }

        public int getMaxCameraNumber()
        {
            return Properties.Settings.Default.CameraMaxNumber;
        }

        // One viewer panel per camera, so the view screen can index both lists alike.
        public int getMaxViewerNumber()
        {
            return Properties.Settings.Default.CameraMaxNumber;
        }
    }
}
