using UnityEngine;

/// <summary>
/// Screen position.
/// </summary>
public enum ScreenPosition {
	/// <summary>
	/// Nine anchors: three rows of three columns, each handled by one case in DoScreenPlacement.
	/// </summary>
	UpperLeft,
	UpperMiddle,
	UpperRight,
	Left,
	Middle,
	Right,
	LowerLeft,
	LowerMiddle,
	LowerRight
}

/// <summary>
/// Script extension class for screen position
/// </summary>
public static class ScreenPlacementExtension {
	
	/// <summary>
	/// Screens the placement.
	/// </summary>
	/// <param name='target'>
	/// Target.
	/// </param>
	/// <param name='position'>
	/// Position.
	/// </param>
	public static void ScreenPlacement (this GameObject target, ScreenPosition position) {
		// Overloads without a camera use Camera.main, and overloads without an offset place the
		// target exactly on the edge or centre point.
		DoScreenPlacement (target.transform, position, Vector2.zero, Camera.main);
	}
	
	/// <summary>
	/// Screens the placement.
	/// </summary>
	/// <param name='target'>
	/// Target.
	/// </param>
	/// <param name='position'>
	/// Position.
	/// </param>
	/// <param name='renderingCamera'>
	/// Rendering camera.
	/// </param>
	public static void ScreenPlacement (this GameObject target, ScreenPosition position, Camera renderingCamera) {
		DoScreenPlacement (target.transform, position, Vector2.zero, renderingCamera);
	}
	
	/// <summary>
	/// Screens the placement.
	/// </summary>
	/// <param name='target'>
	/// Target.
	/// </param>
	/// <param name='position'>
	/// Position.
	/// </param>
	/// <param name='pixelsFromEdge'>
	/// Pixels from edge.
	/// </param>
	public static void ScreenPlacement (this GameObject target, ScreenPosition position, Vector2 pixelsFromEdge) {
		DoScreenPlacement (target.transform, position, pixelsFromEdge, Camera.main);
	}
	
	/// <summary>
	/// Screens the placement.
	/// </summary>
	/// <param name='target'>
	/// Target.
	/// </param>
	/// <param name='position'>
	/// Position.
	/// </param>
	/// <param name='pixelsFromEdge'>
	/// Pixels from edge.
	/// </param>
	/// <param name='renderingCamera'>
	/// Rendering camera.
	/// </param>
	public static void ScreenPlacement (this GameObject target, ScreenPosition position, Vector2 pixelsFromEdge, Camera renderingCamera) {
		DoScreenPlacement (target.transform, position, pixelsFromEdge, renderingCamera);	
	}
	
	/// <summary>
	/// Screens the placement.
	/// </summary>
	/// <param name='target'>
	/// Target.
	/// </param>
	/// <param name='position'>
	/// Position.
	/// </param>
	public static void ScreenPlacement (this Transform target, ScreenPosition position) {
		// transform on a Transform returns that same Transform, so both overload families reach
		// the same implementation.
		DoScreenPlacement (target.transform, position, Vector2.zero, Camera.main);
	}
	
	/// <summary>
	/// Screens the placement.
	/// </summary>
	/// <param name='target'>
	/// Target.
	/// </param>
	/// <param name='position'>
	/// Position.
	/// </param>
	/// <param name='renderingCamera'>
	/// Rendering camera.
	/// </param>
	public static void ScreenPlacement (this Transform target, ScreenPosition position, Camera renderingCamera) {
		DoScreenPlacement (target.transform, position, Vector2.zero, renderingCamera);
	}
	
	/// <summary>
	/// Screens the placement.
	/// </summary>
	/// <param name='target'>
	/// Target.
	/// </param>
	/// <param name='position'>
	/// Position.
	/// </param>
	/// <param name='pixelsFromEdge'>
	/// Pixels from edge.
	/// </param>
	public static void ScreenPlacement (this Transform target, ScreenPosition position, Vector2 pixelsFromEdge) {
		DoScreenPlacement (target.transform, position, pixelsFromEdge, Camera.main);
	}
	
	/// <summary>
	/// Screens the placement.
	/// </summary>
	/// <param name='target'>
	/// Target.
	/// </param>
	/// <param name='position'>
	/// Position.
	/// </param>
	/// <param name='pixelsFromEdge'>
	/// Pixels from edge.
	/// </param>
	/// <param name='renderingCamera'>
	/// Rendering camera.
	/// </param>
	public static void ScreenPlacement (this Transform target, ScreenPosition position, Vector2 pixelsFromEdge, Camera renderingCamera) {
		DoScreenPlacement (target.transform, position, pixelsFromEdge, renderingCamera);	
	}
	
	/// <summary>
	/// Does the screen placement.
	/// </summary>
	/// <param name='target'>
	/// Target.
	/// </param>
	/// <param name='position'>
	/// Position.
	/// </param>
	/// <param name='pixelsFromEdge'>
	/// Pixels from edge.
	/// </param>
	/// <param name='renderingCamera'>
	/// Rendering camera.
	/// </param>
	private static void DoScreenPlacement(this Transform target, ScreenPosition position, Vector2 pixelsFromEdge, Camera renderingCamera) {
		// The position stays at the origin if position matches none of the cases. cameraDistance
		// is the target's z minus the camera's z, so ScreenToWorldPoint keeps the target at its
		// current depth; a camera at -10 and a target at 0 give 10.
		Vector3 newPosition = Vector3.zero;
		
		//Note: We control the target's Z, and use this to determine our distance from the camera.
		//If you want to allow moving the target forward and back in Z space, remove the negation below.
		float cameraDistance = -renderingCamera.transform.position.z + target.position.z;
		
		
		//Position in the desired position on screen
		switch (position) {
			case ScreenPosition.UpperLeft:
				// Screen y grows upward, so top anchors use Screen.height minus the offset. The x
				// offset pushes inward from the left and right edges.
				newPosition = renderingCamera.ScreenToWorldPoint( new Vector3(pixelsFromEdge.x, Screen.height-pixelsFromEdge.y, cameraDistance ) );
				break;
			case ScreenPosition.UpperMiddle:
				// Middle columns add the x offset, moving right of centre. The halving is integer
				// division, so a width of 801 gives 400.
				newPosition = renderingCamera.ScreenToWorldPoint( new Vector3(Screen.width/2 + pixelsFromEdge.x, Screen.height-pixelsFromEdge.y, cameraDistance ) );
				break;
			case ScreenPosition.UpperRight:
				newPosition = renderingCamera.ScreenToWorldPoint( new Vector3(Screen.width-pixelsFromEdge.x, Screen.height-pixelsFromEdge.y, cameraDistance ) );
				break;
			case ScreenPosition.Left:
				// The middle row subtracts the y offset, moving below centre.
				newPosition = renderingCamera.ScreenToWorldPoint( new Vector3(pixelsFromEdge.x, Screen.height/2-pixelsFromEdge.y, cameraDistance ) );
				break;
			case ScreenPosition.Middle:
				newPosition = renderingCamera.ScreenToWorldPoint( new Vector3(Screen.width/2 + pixelsFromEdge.x, Screen.height/2-pixelsFromEdge.y, cameraDistance ) );
				break;
			case ScreenPosition.Right:
				newPosition = renderingCamera.ScreenToWorldPoint( new Vector3(Screen.width-pixelsFromEdge.x, Screen.height/2-pixelsFromEdge.y, cameraDistance ) );
				break;
			case ScreenPosition.LowerLeft:
				// Bottom anchors use the y offset directly, moving up from the bottom edge.
				newPosition = renderingCamera.ScreenToWorldPoint( new Vector3(pixelsFromEdge.x, pixelsFromEdge.y, cameraDistance ) );
				break;
			case ScreenPosition.LowerMiddle:
				newPosition = renderingCamera.ScreenToWorldPoint( new Vector3(Screen.width/2 + pixelsFromEdge.x, pixelsFromEdge.y, cameraDistance ) );
				break;
			case ScreenPosition.LowerRight:
				newPosition = renderingCamera.ScreenToWorldPoint( new Vector3(Screen.width-pixelsFromEdge.x, pixelsFromEdge.y, cameraDistance ) );
				break;			
		}
		// All three coordinates are overwritten, and z lands at the depth worked out above.
		target.transform.position = newPosition;
	}
	
	
}
