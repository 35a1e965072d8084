// Stand-in for the FlexPendant SDK's TpsControl: a plain Windows Forms user control.
namespace ABB.Robotics.Tps.Windows.Forms
{
	public class TpsControl : System.Windows.Forms.UserControl
	{
	}
}
