// Stand-in for the Tapjoy ad SDK's TJPlacement: content is ready once requested, until it is shown.
namespace TapjoyUnity;

public class TJPlacement
{
	private bool ready;

	public static TJPlacement CreatePlacement(string name) => new TJPlacement();

	public void RequestContent() => ready = true;

	public bool IsContentReady() => ready;

	public void ShowContent() => ready = false;
}
