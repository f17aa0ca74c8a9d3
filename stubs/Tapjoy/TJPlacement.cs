// Plain stand-in for the Tapjoy SDK: no network; RequestContent makes the content ready on a later engine frame
// and then raises OnContentReady; ShowContent reports it shown through OnContentShow only once it is ready.
using System;
using UnityEngine;

namespace TapjoyUnity
{
	public class TJPlacement
	{
		public static event Action<TJPlacement> OnContentReady;
		public static event Action<TJPlacement> OnContentShow;

		private bool ready;

		public static TJPlacement CreatePlacement(string name)
		{
			return new TJPlacement();
		}

		public void RequestContent()
		{
			float asked = Engine.time;
			Action onFrame = null;
			onFrame = () => {
				if (Engine.time <= asked) return;
				Engine.OnFrame -= onFrame;
				ready = true;
				if (OnContentReady != null) OnContentReady(this);
			};
			Engine.OnFrame += onFrame;
		}

		public bool IsContentReady()
		{
			return ready;
		}

		public void ShowContent()
		{
			if (IsContentReady() && OnContentShow != null) OnContentShow(this);
		}
	}
}
