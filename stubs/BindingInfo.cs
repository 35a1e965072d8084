// Stand-in for ScreenMaker's BindingInfo: an empty class, kept in a widget's controller bindings.
namespace ABB.Robotics.ScreenMaker.Windows.Forms
{
	public class BindingInfo
	{
	}
}
