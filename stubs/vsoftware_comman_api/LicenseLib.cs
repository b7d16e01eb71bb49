// Stand-in for the maker's licence library (vsoftware_comman_api), which no registry serves.
// It is a licence-server stand-in and always refuses: software_status stays false, so the
// program runs as its trial edition.
using System.Windows.Forms;

namespace vsoftware_comman_api
{
    public class LicenseLib
    {
        /// <summary>
        /// True only when the licence server has accepted an activation; this stand-in never does.
        /// </summary>
        public bool software_status { get; private set; }

        /// <summary>
        /// Asks the licence server to activate this copy. The stand-in server refuses, tells the
        /// user so, and leaves software_status false.
        /// </summary>
        public void RegisterSoftware()
        {
            software_status = false;
            MessageBox.Show("Activation was refused by the licence server.", "Activation");
        }
    }

    /// <summary>
    /// The licence record; its serial stays empty while the copy is not activated.
    /// </summary>
    public class Lisense
    {
        public string serial_no { get; set; } = "";
    }
}
