// Stand-in for the share service: it logs the share request; nothing is shared.
using UnityEngine;

public static class IntegerMoreGames
{
	public static void Share()
	{
		Debug.Log("Share");
	}
}
