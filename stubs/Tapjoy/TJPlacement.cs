// Plain stand-in for the Tapjoy SDK: no network; RequestContent marks the content ready and ShowContent
// reports it shown at once through OnContentShow.
using System;

namespace TapjoyUnity
{
	public class TJPlacement
	{
		public static event Action<TJPlacement> OnContentShow;

		private bool ready;

		public static TJPlacement CreatePlacement(string name)
		{
			return new TJPlacement();
		}

		public void RequestContent()
		{
			ready = true;
		}

		public void ShowContent()
		{
			if (ready && OnContentShow != null) OnContentShow(this);
		}
	}
}
