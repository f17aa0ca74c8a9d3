/*
 * Divides the gap between two points by a frame count to get the step per frame. For example,
 * (0,0) to (10,20) over 5 frames gives (2,4).
 */
using UnityEngine;

public class MoveAnime {

	public static Vector2 GetDisplacement(Vector2 start, Vector2 end, int frame)
	{
		return new Vector2((end.x - start.x) / frame, (end.y - start.y) / frame);
	}
	
	public static Vector3 GetDisplacement(Vector3 start, Vector3 end, float frame)
	{
		return new Vector3((end.x - start.x) / frame, (end.y - start.y) / frame, (end.z - start.z) / frame);
	}

}
