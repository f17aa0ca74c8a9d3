using UnityEngine;

// The start: plays Unity's part for a first session (filled by the issue "the start").
public static class Program
{
	public static void Main()
	{
		Engine.Reset();
	}
}
