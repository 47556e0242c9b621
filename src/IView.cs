/*
 * What the controller tells the form: the port's open and close results and received bytes.
 */
namespace ElriRex
{
	public interface IView
	{
		void SetController(IController controller);

		void OpenComEvent(object sender, SerialPortEventArgs e);

		void CloseComEvent(object sender, SerialPortEventArgs e);

		void ComReceiveDataEvent(object sender, SerialPortEventArgs e);
	}
}
