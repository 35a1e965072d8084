// Stand-in for the FlexPendant SDK's application framework interfaces (Taf.Base).
namespace ABB.Robotics.Taf.Base
{
	public interface ITacSetup
	{
		bool Install(object sender, object data);
		void Uninstall();
	}

	public interface ITacActivation
	{
		void Activate();
		void Deactivate();
	}
}
