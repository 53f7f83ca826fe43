using DORBETEC.Properties;
using System.Windows.Forms;

namespace DORBETEC {
    public partial class formSubDisp_File : System.Windows.Forms.Form {
    }
}
