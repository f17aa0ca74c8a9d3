// Plain stand-in for the novel (scenario) engine: callJoker only logs and keeps the last scenario called
// (LastFile, LastLabel) for the host to read; no scenario is played.
namespace Novel
{
	public class NovelSingleton
	{
		private static StatusManager statusManager = new StatusManager();

		public static StatusManager StatusManager
		{
			get { return statusManager; }
		}

		// Host-facing: a fresh StatusManager with no scenario called.
		public static void Reset()
		{
			statusManager = new StatusManager();
		}
	}

	public class StatusManager
	{
		public string LastFile { get; private set; }
		public string LastLabel { get; private set; }

		public void callJoker(string scenarioFile, string label)
		{
			LastFile = scenarioFile;
			LastLabel = label;
			UnityEngine.Debug.Log("Novel callJoker: " + scenarioFile + " " + label);
		}
	}
}
